/*
 * Declares the enumerations that protobuf-net uses when it writes and reads sport, position,
 * sharing, tournament, pitch, ranking, selection, slot machine, platform and promotion fields,
 * plus the error codes returned for tournaments, relief funds, coupon redemption, slot machines
 * and promotion claims. Each enum carries ProtoContract with its schema name, and each member
 * carries ProtoEnum with a name and a Value equal to its own C# number. The binary protobuf format
 * carries that number, not the name, so changing a number changes what is written and read for
 * that member. The file holds no methods and no state.
 */
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// Sport_None is zero, so a SportType field that is never assigned reads as Sport_None;
    /// Football is the only other member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SportType")]
    public enum SportType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Sport_None", Value=0)]
        Sport_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Football", Value=1)]
        Football = 1
    }
    
    /// <summary>
    /// PositionInvalid is zero and is therefore what a new, unassigned PositionStatus field holds;
    /// Active (1) and Settled (2) are the only other states.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PositionStatus")]
    public enum PositionStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"PositionInvalid", Value=0)]
        PositionInvalid = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PositionActive", Value=1)]
        PositionActive = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PositionSettled", Value=2)]
        PositionSettled = 2
    }
    
    /// <summary>
    /// ShareType numbers run without gaps from 0 to 12. Zero is SoloWonSharing, a real sharing
    /// kind, so an unassigned field reads as that kind rather than as a "none" value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ShareType")]
    public enum ShareType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"SoloWonSharing", Value=0)]
        SoloWonSharing = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SoloBetSharing", Value=1)]
        SoloBetSharing = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentBetSharing", Value=2)]
        TournamentBetSharing = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentJoinedSharing", Value=3)]
        TournamentJoinedSharing = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentWonSharing", Value=4)]
        TournamentWonSharing = 4,
            
        /// <summary>
        /// The four ranking families each have an Update and a Won member. Pnl is 5 and 8, Won is 6
        /// and 9, and Tournament is 7 and 10. WonCount takes 11 for Won and 12 for Update, so
        /// within that pair the order is reversed compared with the other three.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PnlRankingUpdateSharing", Value=5)]
        PnlRankingUpdateSharing = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"WonRankingUpdateSharing", Value=6)]
        WonRankingUpdateSharing = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentRankingUpdateSharing", Value=7)]
        TournamentRankingUpdateSharing = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PnlRankingWonSharing", Value=8)]
        PnlRankingWonSharing = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"WonRankingWonSharing", Value=9)]
        WonRankingWonSharing = 9,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentRankingWonSharing", Value=10)]
        TournamentRankingWonSharing = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"WonCountRankingWonSharing", Value=11)]
        WonCountRankingWonSharing = 11,
            
        [global::ProtoBuf.ProtoEnum(Name=@"WonCountRankingUpdateSharing", Value=12)]
        WonCountRankingUpdateSharing = 12
    }
    
    /// <summary>
    /// TournamentState has a negative member, and declaration order is not numeric order.
    /// Tournament_Opening (-1) sorts below Tournament_Unknown (0), while MemberFull, Settled,
    /// Cancelled and Valid follow at 1 to 4. Any ordering comparison on this enum follows those
    /// numbers, not the listed order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TournamentState")]
    public enum TournamentState
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Tournament_Unknown", Value=0)]
        Tournament_Unknown = 0,
            
        /// <summary>
        /// Protobuf writes a negative enum value as a ten-byte varint, so -1 costs more on the wire
        /// than any of the other states here, which each fit in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Tournament_Opening", Value=-1)]
        Tournament_Opening = -1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Tournament_MemberFull", Value=1)]
        Tournament_MemberFull = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Tournament_Settled", Value=2)]
        Tournament_Settled = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Tournament_Cancelled", Value=3)]
        Tournament_Cancelled = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Tournament_Valid", Value=4)]
        Tournament_Valid = 4
    }
    
    /// <summary>
    /// TournamentLevel has no zero member, yet default(TournamentLevel) is 0, so an unassigned
    /// field holds a value that matches no name here. The levels come in groups of three that line
    /// up with TournamentType: level = 3 × type + 1, 2 or 3. For example, Coin (0) gives Copper,
    /// Silver and Gold at 1 to 3, and Super18 (2) gives Five, Ten and Infinite at 7 to 9.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TournamentLevel")]
    public enum TournamentLevel
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Copper", Value=1)]
        TournamentLevel_Copper = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Silver", Value=2)]
        TournamentLevel_Silver = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Gold", Value=3)]
        TournamentLevel_Gold = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Reward_Five", Value=4)]
        TournamentLevel_Reward_Five = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Reward_Ten", Value=5)]
        TournamentLevel_Reward_Ten = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Reward_Infinite", Value=6)]
        TournamentLevel_Reward_Infinite = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Super18_Five", Value=7)]
        TournamentLevel_Super18_Five = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Super18_Ten", Value=8)]
        TournamentLevel_Super18_Ten = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Super18_Infinite", Value=9)]
        TournamentLevel_Super18_Infinite = 9,
            
        /// <summary>
        /// Super7 is TournamentType 3, so by the 3 × type pattern its Five, Ten and Infinite levels
        /// are 10, 11 and 12.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Super7_Five", Value=10)]
        TournamentLevel_Super7_Five = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Super7_Ten", Value=11)]
        TournamentLevel_Super7_Ten = 11,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentLevel_Super7_Infinite", Value=12)]
        TournamentLevel_Super7_Infinite = 12
    }
    
    /// <summary>
    /// TournamentType_Unkown is -1, while zero belongs to TournamentType_Coin. An unassigned
    /// TournamentType field therefore reads as Coin, not as Unkown.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TournamentType")]
    public enum TournamentType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentType_Unkown", Value=-1)]
        TournamentType_Unkown = -1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentType_Coin", Value=0)]
        TournamentType_Coin = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentType_Reward", Value=1)]
        TournamentType_Reward = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentType_Super18", Value=2)]
        TournamentType_Super18 = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentType_Super7", Value=3)]
        TournamentType_Super7 = 3
    }
    
    /// <summary>
    /// TournamentErrorCode keeps None at zero, and every other code lies in the 300xxx range. Codes
    /// 300101 to 300110 are grouped under joining a tournament; 300201 to 300206 are grouped under
    /// the tournament reward. SystemError here is 300101 and is a separate value from
    /// SlotMachineErrorCode.SystemError (450101), even though the names match.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TournamentErrorCode")]
    public enum TournamentErrorCode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"None", Value=0)]
        None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SystemError", Value=300101)]
        SystemError = 300101,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AlreadyJoinedTournament", Value=300102)]
        AlreadyJoinedTournament = 300102,
            
        [global::ProtoBuf.ProtoEnum(Name=@"OnlyRegisteredUserCanJoinTournament", Value=300103)]
        OnlyRegisteredUserCanJoinTournament = 300103,
            
        [global::ProtoBuf.ProtoEnum(Name=@"InsufficientFunds", Value=300104)]
        InsufficientFunds = 300104,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentIsFull", Value=300105)]
        TournamentIsFull = 300105,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentIsClosed", Value=300106)]
        TournamentIsClosed = 300106,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UserDoNotHaveEnoughTicket", Value=300107)]
        UserDoNotHaveEnoughTicket = 300107,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentAcceptCoinOnly", Value=300108)]
        TournamentAcceptCoinOnly = 300108,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentAcceptTicketOnly", Value=300109)]
        TournamentAcceptTicketOnly = 300109,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentJoinTypeNotCorrect", Value=300110)]
        TournamentJoinTypeNotCorrect = 300110,
            
        /// <summary>
        /// The reward-related codes start a second block at 300201. A check for "any join error"
        /// can test 300101 to 300110 without catching these.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"AlreadyApplyTournamentReward", Value=300201)]
        AlreadyApplyTournamentReward = 300201,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AlreadyGrantedTournamentReward", Value=300202)]
        AlreadyGrantedTournamentReward = 300202,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TournamentIsNotRewardMatch", Value=300203)]
        TournamentIsNotRewardMatch = 300203,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UserDoNotWinTournamentReward", Value=300204)]
        UserDoNotWinTournamentReward = 300204,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UserHasNotApplyTournamentReward", Value=300205)]
        UserHasNotApplyTournamentReward = 300205,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UserEmailNotBound", Value=300206)]
        UserEmailNotBound = 300206
    }
    
    /// <summary>
    /// ReliefFundClaimErrorCode has no zero member. Success is 600100 and the only failure is
    /// 600101, so a result has to be compared with ReliefFund_Success; testing it against zero or
    /// default(ReliefFundClaimErrorCode) never matches success.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ReliefFundClaimErrorCode")]
    public enum ReliefFundClaimErrorCode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"ReliefFund_Success", Value=600100)]
        ReliefFund_Success = 600100,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ReliefFund_SystemError", Value=600101)]
        ReliefFund_SystemError = 600101
    }
        
    /// <summary>
    /// RedeemCouponErrorCode puts success at the base of its own range, 890000, with failures at
    /// 890001 to 890008. As with relief funds, zero is not a member, so an unassigned field is
    /// neither success nor any named failure.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RedeemCouponErrorCode")]
    public enum RedeemCouponErrorCode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_Success", Value=890000)]
        Redeemed_Success = 890000,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_UserNoFound", Value=890001)]
        Redeemed_UserNoFound = 890001,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_PriceNotCorrect", Value=890002)]
        Redeemed_PriceNotCorrect = 890002,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_InsufficientBalance", Value=890003)]
        Redeemed_InsufficientBalance = 890003,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_ConponNoFound", Value=890004)]
        Redeemed_ConponNoFound = 890004,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_DenominationNotCorrect", Value=890005)]
        Redeemed_DenominationNotCorrect = 890005,
            
        /// <summary>
        /// Redeemed_UnExpectedException (890006) sits between the specific failures, not at the end
        /// of the range. Codes added after it, such as 890007 and 890008, carry higher numbers than
        /// this catch-all.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_UnExpectedException", Value=890006)]
        Redeemed_UnExpectedException = 890006,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_EmailNotBound", Value=890007)]
        Redeemed_EmailNotBound = 890007,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Redeemed_SellOut", Value=890008)]
        Redeemed_SellOut = 890008
    }
    
    /// <summary>
    /// Pitch_Not_Defined is -1, and zero is Pitch_Good. A pitch condition that was never assigned
    /// therefore reads as Pitch_Good, not as Not_Defined. The -1 value is written as a ten-byte
    /// varint on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PitchConditionType")]
    public enum PitchConditionType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Not_Defined", Value=-1)]
        Pitch_Not_Defined = -1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Good", Value=0)]
        Pitch_Good = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Wet", Value=1)]
        Pitch_Wet = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Snowy", Value=2)]
        Pitch_Snowy = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Excellent", Value=3)]
        Pitch_Excellent = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Regular", Value=4)]
        Pitch_Regular = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Wet_And_Fast", Value=5)]
        Pitch_Wet_And_Fast = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Slow_DueToWater", Value=6)]
        Pitch_Slow_DueToWater = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Uneven_CuttingUp", Value=7)]
        Pitch_Uneven_CuttingUp = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Goalmouths_Affected", Value=8)]
        Pitch_Goalmouths_Affected = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Hard_OR_Frozen", Value=9)]
        Pitch_Hard_OR_Frozen = 9,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Pitch_Arthificial_Turf", Value=10)]
        Pitch_Arthificial_Turf = 10
    }
    
    /// <summary>
    /// RankingType_PnLInMatch is zero and is what an unassigned field holds. The in-match rankings
    /// (0, 1) come before the daily ones (2, 3) and the tournament one (4).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RankingType")]
    public enum RankingType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"RankingType_PnLInMatch", Value=0)]
        RankingType_PnLInMatch = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"RankingType_StakesInMatch", Value=1)]
        RankingType_StakesInMatch = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"RankingType_DailyPnL", Value=2)]
        RankingType_DailyPnL = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"RankingType_DailyWinning", Value=3)]
        RankingType_DailyWinning = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"RankingType_TournamentWon", Value=4)]
        RankingType_TournamentWon = 4
    }
    
    /// <summary>
    /// SelectionState_OK is zero, so a new SelectionStatus reads as OK until it is set. The
    /// one-sided states OnlySellAvailable (4) and OnlyBuyAvailable (5) are separate values from
    /// Suspended (1) and ManualSuspended (6).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SelectionStatus")]
    public enum SelectionStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"SelectionState_OK", Value=0)]
        SelectionState_OK = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SelectionState_Suspended", Value=1)]
        SelectionState_Suspended = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SelectionState_Closed", Value=2)]
        SelectionState_Closed = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SelectionState_Error", Value=3)]
        SelectionState_Error = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SelectionState_OnlySellAvailable", Value=4)]
        SelectionState_OnlySellAvailable = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SelectionState_OnlyBuyAvailable", Value=5)]
        SelectionState_OnlyBuyAvailable = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SelectionState_ManualSuspended", Value=6)]
        SelectionState_ManualSuspended = 6
    }
    
    /// <summary>
    /// SlotMachineErrorCode keeps None at zero and uses the 4501xx range for failures. SystemError
    /// is at the start of the range (450101) and UnspecifiedError at its end (450199), which leaves
    /// 450102 to 450198 free.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SlotMachineErrorCode")]
    public enum SlotMachineErrorCode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"None", Value=0)]
        None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SystemError", Value=450101)]
        SystemError = 450101,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UnspecifiedError", Value=450199)]
        UnspecifiedError = 450199
    }
    
    /// <summary>
    /// SlotMachineType starts at 1 and has no zero member, so default(SlotMachineType) is 0, a
    /// value with no name here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SlotMachineType")]
    public enum SlotMachineType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=1)]
        Normal = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Other", Value=2)]
        Other = 2
    }
    
    /// <summary>
    /// IOS is zero, so an unassigned Platform field reads as IOS.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Platform")]
    public enum Platform
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"IOS", Value=0)]
        IOS = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Android", Value=1)]
        Android = 1
    }
    
    /// <summary>
    /// PromotionType groups its members by tens. The sign-in kinds are 1 to 3, match recommendation
    /// is 11, recharge is 21 to 24, consume is 31 and 32, exchange is 41 and 42, and notice is 51.
    /// Zero is Promotion_Type_Unkown and is what an unassigned field holds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionType")]
    public enum PromotionType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Unkown", Value=0)]
        Promotion_Type_Unkown = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_SignIn_Fixed", Value=1)]
        Promotion_Type_SignIn_Fixed = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_SignIn_Continuous", Value=2)]
        Promotion_Type_SignIn_Continuous = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_SignIn_Accumulated", Value=3)]
        Promotion_Type_SignIn_Accumulated = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Match_Recommend", Value=11)]
        Promotion_Type_Match_Recommend = 11,
            
        /// <summary>
        /// The last digit of the recharge kinds is Fixed 1, Single 2, Accumulated 3 and First 4.
        /// PromotionMissionType repeats this at 201 to 204.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Recharge_Fixed", Value=21)]
        Promotion_Type_Recharge_Fixed = 21,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Recharge_Single", Value=22)]
        Promotion_Type_Recharge_Single = 22,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Recharge_Accumulated", Value=23)]
        Promotion_Type_Recharge_Accumulated = 23,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Recharge_First", Value=24)]
        Promotion_Type_Recharge_First = 24,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Consume_Single", Value=31)]
        Promotion_Type_Consume_Single = 31,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Consume_Accumulated", Value=32)]
        Promotion_Type_Consume_Accumulated = 32,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Exchange_Coin", Value=41)]
        Promotion_Type_Exchange_Coin = 41,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Exchange_Prop", Value=42)]
        Promotion_Type_Exchange_Prop = 42,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Type_Notice", Value=51)]
        Promotion_Type_Notice = 51
    }
    
    /// <summary>
    /// Promotion_Property_Unkown is zero. The other properties run from 1 to 3 with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionProperty")]
    public enum PromotionProperty
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Property_Unkown", Value=0)]
        Promotion_Property_Unkown = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Property_Daliy", Value=1)]
        Promotion_Property_Daliy = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Property_TimeLimit", Value=2)]
        Promotion_Property_TimeLimit = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Property_Notice", Value=3)]
        Promotion_Property_Notice = 3
    }
    
    /// <summary>
    /// Promotion_UserPeriod_All is zero, so an unassigned period reads as All rather than as
    /// OnlyNew or OnlyOld.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionUserPeriod")]
    public enum PromotionUserPeriod
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_UserPeriod_All", Value=0)]
        Promotion_UserPeriod_All = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_UserPeriod_OnlyNew", Value=1)]
        Promotion_UserPeriod_OnlyNew = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_UserPeriod_OnlyOld", Value=2)]
        Promotion_UserPeriod_OnlyOld = 2
    }
    
    /// <summary>
    /// Promotion_CornerColor_None is zero and is what a new field holds. The twelve colours take 1
    /// to 12 with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionCornerColor")]
    public enum PromotionCornerColor
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_None", Value=0)]
        Promotion_CornerColor_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Red", Value=1)]
        Promotion_CornerColor_Red = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Green", Value=2)]
        Promotion_CornerColor_Green = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Yellow", Value=3)]
        Promotion_CornerColor_Yellow = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Orange", Value=4)]
        Promotion_CornerColor_Orange = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Cyan", Value=5)]
        Promotion_CornerColor_Cyan = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Blue", Value=6)]
        Promotion_CornerColor_Blue = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Purple", Value=7)]
        Promotion_CornerColor_Purple = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Pink", Value=8)]
        Promotion_CornerColor_Pink = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_White", Value=9)]
        Promotion_CornerColor_White = 9,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Black", Value=10)]
        Promotion_CornerColor_Black = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Gray", Value=11)]
        Promotion_CornerColor_Gray = 11,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_CornerColor_Brown", Value=12)]
        Promotion_CornerColor_Brown = 12
    }
    
    /// <summary>
    /// PromotionMissionType groups by hundreds: match missions at 101 to 106, recharge missions at
    /// 201 to 204, and consume missions at 301. Zero is Promotion_MissionType_Unkown.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionMissionType")]
    public enum PromotionMissionType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Unkown", Value=0)]
        Promotion_MissionType_Unkown = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Match_Join", Value=101)]
        Promotion_MissionType_Match_Join = 101,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Match_Ranking", Value=102)]
        Promotion_MissionType_Match_Ranking = 102,
            
        /// <summary>
        /// The match coin missions alternate between single and accumulated for betting (103, 104)
        /// and for winning (105, 106).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Match_CoinsBetSingle", Value=103)]
        Promotion_MissionType_Match_CoinsBetSingle = 103,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Match_CoinsBetAccumulated", Value=104)]
        Promotion_MissionType_Match_CoinsBetAccumulated = 104,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Match_CoinsWinSingle", Value=105)]
        Promotion_MissionType_Match_CoinsWinSingle = 105,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Match_CoinsWinAccumulated", Value=106)]
        Promotion_MissionType_Match_CoinsWinAccumulated = 106,
            
        /// <summary>
        /// The recharge missions reuse the last digits of the PromotionType recharge members. For
        /// example, PromotionType 24 (Recharge_First) corresponds to mission type 204.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Recharge_Fixed", Value=201)]
        Promotion_MissionType_Recharge_Fixed = 201,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Recharge_Single", Value=202)]
        Promotion_MissionType_Recharge_Single = 202,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Recharge_Accumulated", Value=203)]
        Promotion_MissionType_Recharge_Accumulated = 203,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Recharge_First", Value=204)]
        Promotion_MissionType_Recharge_First = 204,
            
        /// <summary>
        /// The only consume mission is Consume_Accumulated at 301. Its last digit is 1, while
        /// PromotionType Consume_Accumulated is 32, so the last-digit match holds for recharge but
        /// not for consume.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionType_Consume_Accumulated", Value=301)]
        Promotion_MissionType_Consume_Accumulated = 301
    }
    
    /// <summary>
    /// PromotionMissionStatus has Disabled at -1 and Claimed at zero. As a result, a status field
    /// that is never assigned reads as Claimed, not as UnPerformed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionMissionStatus")]
    public enum PromotionMissionStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionStatus_Disabled", Value=-1)]
        Promotion_MissionStatus_Disabled = -1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionStatus_Claimed", Value=0)]
        Promotion_MissionStatus_Claimed = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionStatus_UnPerformed", Value=1)]
        Promotion_MissionStatus_UnPerformed = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_MissionStatus_Performed", Value=2)]
        Promotion_MissionStatus_Performed = 2
    }
    
    /// <summary>
    /// PromotionSignInItemStatus runs from 1 to 4 with no zero member, so
    /// default(PromotionSignInItemStatus) matches none of Claimable, Claimed, Expired or Unreached.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionSignInItemStatus")]
    public enum PromotionSignInItemStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_SignIn_ItemStatus_Claimable", Value=1)]
        Promotion_SignIn_ItemStatus_Claimable = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_SignIn_ItemStatus_Claimed", Value=2)]
        Promotion_SignIn_ItemStatus_Claimed = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_SignIn_ItemStatus_Expired", Value=3)]
        Promotion_SignIn_ItemStatus_Expired = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_SignIn_ItemStatus_Unreached", Value=4)]
        Promotion_SignIn_ItemStatus_Unreached = 4
    }
    
    /// <summary>
    /// PromotionExchangeMode has only Private (1) and Public (2), and zero is not a member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionExchangeMode")]
    public enum PromotionExchangeMode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Exchange_Mode_Private", Value=1)]
        Promotion_Exchange_Mode_Private = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Exchange_Mode_Public", Value=2)]
        Promotion_Exchange_Mode_Public = 2
    }
    
    /// <summary>
    /// PromotionExchangeItemStatus also starts at 1. A zero value decoded or defaulted into this
    /// type has no name here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionExchangeItemStatus")]
    public enum PromotionExchangeItemStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Exchange_ItemStatus_Claimable", Value=1)]
        Promotion_Exchange_ItemStatus_Claimable = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Exchange_ItemStatus_TimesOut", Value=2)]
        Promotion_Exchange_ItemStatus_TimesOut = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Exchange_ItemStatus_Disabled", Value=3)]
        Promotion_Exchange_ItemStatus_Disabled = 3
    }
    
    /// <summary>
    /// The sign-in claim errors use the 8001xx range, with None at zero and SystemError at the end
    /// of the range (800199). The specific failures sit at 800101 to 800104.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionClaimSignInErrorCode")]
    public enum PromotionClaimSignInErrorCode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_SignIn_None", Value=0)]
        Promotion_Claim_SignIn_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_SignIn_InvalidUser", Value=800101)]
        Promotion_Claim_SignIn_InvalidUser = 800101,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_SignIn_InvalidPromotion", Value=800102)]
        Promotion_Claim_SignIn_InvalidPromotion = 800102,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_SignIn_InvalidItem", Value=800103)]
        Promotion_Claim_SignIn_InvalidItem = 800103,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_SignIn_AlreadyClaimedItem", Value=800104)]
        Promotion_Claim_SignIn_AlreadyClaimedItem = 800104,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_SignIn_SystemError", Value=800199)]
        Promotion_Claim_SignIn_SystemError = 800199
    }
    
    /// <summary>
    /// The mission claim errors follow the same layout in the 8002xx range. Specific failures sit
    /// at 800201 to 800204, and OtherError takes 800299 as the catch-all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionClaimMissionErrorCode")]
    public enum PromotionClaimMissionErrorCode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Mission_None", Value=0)]
        Promotion_Claim_Mission_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Mission_AlreadyClaimedTheReward", Value=800201)]
        Promotion_Claim_Mission_AlreadyClaimedTheReward = 800201,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Mission_UnPerformedMission", Value=800202)]
        Promotion_Claim_Mission_UnPerformedMission = 800202,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Mission_InvalidMission", Value=800203)]
        Promotion_Claim_Mission_InvalidMission = 800203,
            
        /// <summary>
        /// Promotion_Claim_Mission_PreMissionUnperformed (800204) is a separate code from
        /// UnPerformedMission (800202), so callers that handle one do not handle the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Mission_PreMissionUnperformed", Value=800204)]
        Promotion_Claim_Mission_PreMissionUnperformed = 800204,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Mission_OtherError", Value=800299)]
        Promotion_Claim_Mission_OtherError = 800299
    }
    
    /// <summary>
    /// The exchange claim errors use the 8003xx range, with None at zero, specific failures at
    /// 800301 to 800304 and SystemError at 800399. The middle digit of the promotion claim codes
    /// therefore identifies the claim kind: 1 for sign-in, 2 for mission and 3 for exchange.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PromotionClaimExchangeErrorCode")]
    public enum PromotionClaimExchangeErrorCode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Exchange_None", Value=0)]
        Promotion_Claim_Exchange_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Exchange_InvalidPromotion", Value=800301)]
        Promotion_Claim_Exchange_InvalidPromotion = 800301,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Exchange_InvalidItem", Value=800302)]
        Promotion_Claim_Exchange_InvalidItem = 800302,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Exchange_TimesOut", Value=800303)]
        Promotion_Claim_Exchange_TimesOut = 800303,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Exchange_InsufficientPropAmount", Value=800304)]
        Promotion_Claim_Exchange_InsufficientPropAmount = 800304,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Promotion_Claim_Exchange_SystemError", Value=800399)]
        Promotion_Claim_Exchange_SystemError = 800399
    }
}
