/*
 * Protobuf-net result codes for creating a club. ClubCreated is 0, each named failure takes the
 * next number from 70004001 to 70004008, and 70004099 covers any other error.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"CreateErrorCode")]
    public enum CreateErrorCode
    {
        /// <summary>
        /// Because 0 is both success and default(CreateErrorCode), a response whose code was never
        /// set reads as ClubCreated.
        /// </summary>
        [ProtoEnum(Name = @"ClubCreated", Value = 0)]
        ClubCreated = 0,

        [ProtoEnum(Name = @"InvaliadCreateInfo", Value = 70004001)]
        InvaliadCreateInfo = 70004001,

        [ProtoEnum(Name = @"ClubNameAlreadyExist", Value = 70004002)]
        ClubNameAlreadyExist = 70004002,

        [ProtoEnum(Name = @"ClientIDNotExists", Value = 70004003)]
        ClientIDNotExists = 70004003,

        [ProtoEnum(Name = @"VisitorCanNotCreateClub", Value = 70004004)]
        VisitorCanNotCreateClub = 70004004,

        [ProtoEnum(Name = @"UserLevelNotAllowCreate", Value = 70004005)]
        UserLevelNotAllowCreate = 70004005,

        [ProtoEnum(Name = @"CreatorMaxClub", Value = 70004006)]
        CreatorMaxClub = 70004006,

        [ProtoEnum(Name = @"BalanceIsNotEnough", Value = 70004007)]
        BalanceIsNotEnough = 70004007,

        /// <summary>
        /// The next named failure would take 70004009, which keeps it apart from the 70004099
        /// catch-all.
        /// </summary>
        [ProtoEnum(Name = @"CreateCoolDownNotAvailable", Value = 70004008)]
        CreateCoolDownNotAvailable = 70004008,

        [ProtoEnum(Name = @"OtherCreateError", Value = 70004099)]
        OtherCreateError = 70004099,
    }
}
