/*
 * Protobuf-net enum of app modules, numbered 0 to 12 with no gaps. On the wire only these numbers
 * travel, so each ProtoEnum Value must stay equal to its C# value and to the peer's schema.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"AppModule")]
    public enum AppModule
    {
        /// <summary>
        /// Zero is also default(AppModule), so an unassigned module reads as AppModule_Unkown
        /// rather than as a real module.
        /// </summary>
        [ProtoEnum(Name = @"AppModule_Unkown", Value = 0)]
        AppModule_Unkown = 0,

        [ProtoEnum(Name = @"AppModule_SinglePlay", Value = 1)]
        AppModule_SinglePlay = 1,

        [ProtoEnum(Name = @"AppModule_CoinTournament", Value = 2)]
        AppModule_CoinTournament = 2,

        [ProtoEnum(Name = @"AppModule_RewardTournament", Value = 3)]
        AppModule_RewardTournament = 3,

        [ProtoEnum(Name = @"AppModule_Special", Value = 4)]
        AppModule_Special = 4,

        [ProtoEnum(Name = @"AppModule_SlotMachine", Value = 5)]
        AppModule_SlotMachine = 5,

        [ProtoEnum(Name = @"AppModule_RunNow", Value = 6)]
        AppModule_RunNow = 6,

        [ProtoEnum(Name = @"AppModule_CupShuffle", Value = 7)]
        AppModule_CupShuffle = 7,

        [ProtoEnum(Name = @"AppModule_Super18", Value = 8)]
        AppModule_Super18 = 8,

        [ProtoEnum(Name = @"AppModule_Dune", Value = 9)]
        AppModule_Dune = 9,

        [ProtoEnum(Name = @"AppModule_Vip", Value = 10)]
        AppModule_Vip = 10,

        [ProtoEnum(Name = @"AppModule_NormalTournament", Value = 11)]
        AppModule_NormalTournament = 11,

        /// <summary>
        /// A new module takes the next free number, 13, in both the attribute and the C# value.
        /// </summary>
        [ProtoEnum(Name = @"AppModule_Redeem", Value = 12)]
        AppModule_Redeem = 12,
    }
}
