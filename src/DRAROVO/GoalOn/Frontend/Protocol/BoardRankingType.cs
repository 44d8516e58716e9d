/*
 * Protobuf-net enum that picks a kind of leaderboard ranking, numbered 0 to 7 with no gaps.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"BoardRankingType")]
    public enum BoardRankingType
    {
        /// <summary>
        /// Board_Unknown takes 0, so an unset ranking type falls back to it instead of to a real
        /// board. New kinds go at 8 and up.
        /// </summary>
        [ProtoEnum(Name = @"Board_Unknown", Value = 0)]
        Board_Unknown = 0,

        [ProtoEnum(Name = @"Board_WinningRanking", Value = 1)]
        Board_WinningRanking = 1,

        [ProtoEnum(Name = @"Board_PnlRanking", Value = 2)]
        Board_PnlRanking = 2,

        [ProtoEnum(Name = @"Board_TournamentRanking", Value = 3)]
        Board_TournamentRanking = 3,

        [ProtoEnum(Name = @"Board_Slot_WinningRanking", Value = 4)]
        Board_Slot_WinningRanking = 4,

        [ProtoEnum(Name = @"Board_Game_GradeRanking", Value = 5)]
        Board_Game_GradeRanking = 5,

        [ProtoEnum(Name = @"Board_Game_WinningRanking", Value = 6)]
        Board_Game_WinningRanking = 6,

        [ProtoEnum(Name = @"Board_WonCountRanking", Value = 7)]
        Board_WonCountRanking = 7,
    }
}
