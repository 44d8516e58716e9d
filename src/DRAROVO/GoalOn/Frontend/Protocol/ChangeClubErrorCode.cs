/*
 * Protobuf-net result codes for changing a club. 0 means success, named failures sit at 70002001
 * to 70002003, and 70002099 covers any other error.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ChangeClubErrorCode")]
    public enum ChangeClubErrorCode
    {
        /// <summary>
        /// Because 0 is the default value, an unset code reads as SuccessChanged.
        /// </summary>
        [ProtoEnum(Name = @"SuccessChanged", Value = 0)]
        SuccessChanged = 0,

        [ProtoEnum(Name = @"PermissionDenied", Value = 70002001)]
        PermissionDenied = 70002001,

        [ProtoEnum(Name = @"CanNotUpgradeLevel", Value = 70002002)]
        CanNotUpgradeLevel = 70002002,

        [ProtoEnum(Name = @"ClubCoinNotEnough", Value = 70002003)]
        ClubCoinNotEnough = 70002003,

        [ProtoEnum(Name = @"OtherChangeError", Value = 70002099)]
        OtherChangeError = 70002099,
    }
}
