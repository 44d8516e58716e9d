#pragma warning disable CS1591, CS0612
#region Designer generated code

namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Enums

  /// <summary>
  ///比赛统计数据（非开盘）的类型
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FootballStatsType")]
  public enum FootballStatsType : int {
    /// <summary>
    /// The counting statistics take one consecutive run from 90000 to 90023, one number per kind,
    /// so they sit in a separate range from the score members that follow.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "STATS_GOAL", Value = 90000)] STATS_GOAL = 90000,
    [ProtoBuf.ProtoEnum(Name = "STATS_CORNER", Value = 90001)] STATS_CORNER = 90001,
    [ProtoBuf.ProtoEnum(Name = "STATS_YELLOW_CARD", Value = 90002)] STATS_YELLOW_CARD = 90002,
    [ProtoBuf.ProtoEnum(Name = "STATS_RED_CARD", Value = 90003)] STATS_RED_CARD = 90003,
    [ProtoBuf.ProtoEnum(Name = "STATS_PENALTY", Value = 90004)] STATS_PENALTY = 90004,
    [ProtoBuf.ProtoEnum(Name = "STATS_FREE_KICK", Value = 90005)] STATS_FREE_KICK = 90005,
    [ProtoBuf.ProtoEnum(Name = "STATS_DANGEROUS_FREE_KICK", Value = 90006)] STATS_DANGEROUS_FREE_KICK = 90006,
    [ProtoBuf.ProtoEnum(Name = "STATS_SHOT_ON_TARGET", Value = 90007)] STATS_SHOT_ON_TARGET = 90007,
    [ProtoBuf.ProtoEnum(Name = "STATS_ATTACK", Value = 90008)] STATS_ATTACK = 90008,
    [ProtoBuf.ProtoEnum(Name = "STATS_DANGEROUS_ATTACK", Value = 90009)] STATS_DANGEROUS_ATTACK = 90009,
    [ProtoBuf.ProtoEnum(Name = "STATS_FOUL", Value = 90010)] STATS_FOUL = 90010,
    [ProtoBuf.ProtoEnum(Name = "STATS_OFFSIDE", Value = 90011)] STATS_OFFSIDE = 90011,
    [ProtoBuf.ProtoEnum(Name = "STATS_SHOT_OFF_TARGET", Value = 90012)] STATS_SHOT_OFF_TARGET = 90012,
    [ProtoBuf.ProtoEnum(Name = "STATS_SHOT_WOODWORK", Value = 90013)] STATS_SHOT_WOODWORK = 90013,
    [ProtoBuf.ProtoEnum(Name = "STATS_STRENGTH", Value = 90014)] STATS_STRENGTH = 90014,
    [ProtoBuf.ProtoEnum(Name = "STATS_YC_RC", Value = 90015)] STATS_YC_RC = 90015,
    [ProtoBuf.ProtoEnum(Name = "STATS_THROW_IN", Value = 90016)] STATS_THROW_IN = 90016,
    [ProtoBuf.ProtoEnum(Name = "STATS_GOAL_KICK", Value = 90017)] STATS_GOAL_KICK = 90017,
    [ProtoBuf.ProtoEnum(Name = "STATS_SHOT", Value = 90018)] STATS_SHOT = 90018,
    [ProtoBuf.ProtoEnum(Name = "STATS_SUBSTITUTION", Value = 90019)] STATS_SUBSTITUTION = 90019,
    [ProtoBuf.ProtoEnum(Name = "STATS_DANGEROUS_SHOT", Value = 90020)] STATS_DANGEROUS_SHOT = 90020,
    [ProtoBuf.ProtoEnum(Name = "STATS_SAVE", Value = 90021)] STATS_SAVE = 90021,
    [ProtoBuf.ProtoEnum(Name = "STATS_BLOCKED", Value = 90022)] STATS_BLOCKED = 90022,
    /// <summary>
    /// STATS_BREAKAWAY is the top of the counting run, so a counting kind added after it would take
    /// 90024 without moving any existing code.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "STATS_BREAKAWAY", Value = 90023)] STATS_BREAKAWAY = 90023,
    /// <summary>
    ///每环节进度比分
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "STATS_CurrentScore", Value = 10000)] STATS_CurrentScore = 10000,
    /// <summary>
    /// Score members use the ten-thousands digit for the stage (2 for regular time, 3 for over
    /// time, 4 for the penalty shoot) and the last digit for the part (1 for first half, 2 for
    /// second half, 5 for the whole stage), as in 20005 for the regular-time final score.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "STATS_RegularTimeFirstHalfFinalScore", Value = 20001)] STATS_RegularTimeFirstHalfFinalScore = 20001,
    [ProtoBuf.ProtoEnum(Name = "STATS_RegularTimeSecondHalfFinalScore", Value = 20002)] STATS_RegularTimeSecondHalfFinalScore = 20002,
    [ProtoBuf.ProtoEnum(Name = "STATS_RegularTimeFinalScore", Value = 20005)] STATS_RegularTimeFinalScore = 20005,
    /// <summary>
    /// Over time repeats the regular-time pattern one block up, giving 30001, 30002 and 30005.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "STATS_OverTimeFirstHalfFinalScore", Value = 30001)] STATS_OverTimeFirstHalfFinalScore = 30001,
    [ProtoBuf.ProtoEnum(Name = "STATS_OverTimeSecondHalfFinalScore", Value = 30002)] STATS_OverTimeSecondHalfFinalScore = 30002,
    [ProtoBuf.ProtoEnum(Name = "STATS_OverTimeFinalScore", Value = 30005)] STATS_OverTimeFinalScore = 30005,
    /// <summary>
    /// The penalty shoot has a single member, 40001, with no half codes and no 40005 whole-stage
    /// code.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "STATS_PenaltyShootFinalScore", Value = 40001)] STATS_PenaltyShootFinalScore = 40001,
    /// <summary>
    ///最终比分
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "STATS_FinalScore", Value = 50000)] STATS_FinalScore = 50000,
  }

  /// <summary>
  /// 好友状态变化类型
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FriendStatusChangeType")]
  public enum FriendStatusChangeType : int {
    /// <summary>
    /// Values step by ten, 10, 20 and 30; no member is 0, so default(FriendStatusChangeType)
    /// matches none of them.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "NewApply", Value = 10)] NewApply = 10,
    [ProtoBuf.ProtoEnum(Name = "ApprovalStatusChanged", Value = 20)] ApprovalStatusChanged = 20,
    [ProtoBuf.ProtoEnum(Name = "Deleted", Value = 30)] Deleted = 30,
  }

  /// <summary>
  /// 游戏奖励方式
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "GameMachineIncentiveMode")]
  public enum GameMachineIncentiveMode : int {
    /// <summary>
    /// The Unkown member, spelled as declared, is 0 and therefore the default value; the other two
    /// modes are 1 and 2.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "Gamemachine_IncentiveMode_Unkown", Value = 0)] Gamemachine_IncentiveMode_Unkown = 0,
    /// <summary>
    ///累积计算模式
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "GameMachine_IncentiveMode_Accumulated", Value = 1)] GameMachine_IncentiveMode_Accumulated = 1,
    /// <summary>
    ///固定值模式
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "GameMachine_IncentiveMode_Fixed", Value = 2)] GameMachine_IncentiveMode_Fixed = 2,
  }

  /// <summary>
  /// 游戏机类型
  /// 必须与API相应的enum定义中的名字和值要相同
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "GameMachineType")]
  public enum GameMachineType : int {
    /// <summary>
    /// 0 is the Unkown member and the default; the four rule types are numbered 1 to 4 in
    /// declaration order, and their summaries name the {value} or {value1} placeholder each type
    /// uses.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "GameMachine_Type_Unkown", Value = 0)] GameMachine_Type_Unkown = 0,
    /// <summary>
    ///首次投注后继续玩{value}次 (Demo：首次投注后继续跳{value}次)
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "GameMachine_Type_KeepJump", Value = 1)] GameMachine_Type_KeepJump = 1,
    /// <summary>
    ///{value1}秒内 坚持不眨眼睛 (Demo初始值 10秒)
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "GameMachine_Type_DonnotWink", Value = 2)] GameMachine_Type_DonnotWink = 2,
    /// <summary>
    ///每天{value}次 玩游戏，外圈碗改为空碗 (Demo初始值 2次)
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "GameMachine_Type_GoIntoBowl", Value = 3)] GameMachine_Type_GoIntoBowl = 3,
    /// <summary>
    ///{value1}口之内进碗 ( Demo初始值 3口)
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "GameMachine_Type_Dune", Value = 4)] GameMachine_Type_Dune = 4,
  }

  /// <summary>
  /// 市场状态, 目前可用
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "GameMarketState")]
  public enum GameMarketState : int {
    /// <summary>
    /// New is 0, so an uninitialised state holds MarketState_New; the numbers run from 0 to 4 and
    /// then from 7 to 11, and no member uses 5 or 6, so those values have no name.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "MarketState_New", Value = 0)] MarketState_New = 0,
    [ProtoBuf.ProtoEnum(Name = "MarketState_Open", Value = 1)] MarketState_Open = 1,
    [ProtoBuf.ProtoEnum(Name = "MarketState_Suspended", Value = 2)] MarketState_Suspended = 2,
    [ProtoBuf.ProtoEnum(Name = "MarketState_Closed", Value = 3)] MarketState_Closed = 3,
    [ProtoBuf.ProtoEnum(Name = "MarketState_Settled", Value = 4)] MarketState_Settled = 4,
    [ProtoBuf.ProtoEnum(Name = "MarketState_Stopped", Value = 7)] MarketState_Stopped = 7,
    [ProtoBuf.ProtoEnum(Name = "MarketState_ManulSuspended", Value = 8)] MarketState_ManulSuspended = 8,
    [ProtoBuf.ProtoEnum(Name = "MarketState_OnlySellAvailable", Value = 9)] MarketState_OnlySellAvailable = 9,
    [ProtoBuf.ProtoEnum(Name = "MarketState_OnlyBuyAvailable", Value = 10)] MarketState_OnlyBuyAvailable = 10,
    [ProtoBuf.ProtoEnum(Name = "MarketState_Forbidden", Value = 11)] MarketState_Forbidden = 11,
  }

  /// <summary>
  /// 比赛环节类型
  /// 比赛类型上下限  100 <= 类型 < 500
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "GamePeriodType")]
  public enum GamePeriodType : int {
    /// <summary>
    /// The four period types are the hundreds 100 to 400, all inside the documented range of at
    /// least 100 and below 500; no member is 0, so default(GamePeriodType) falls outside that
    /// range.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "PeriodType_FullTime", Value = 100)] PeriodType_FullTime = 100,
    [ProtoBuf.ProtoEnum(Name = "PeriodType_HalfTime", Value = 200)] PeriodType_HalfTime = 200,
    [ProtoBuf.ProtoEnum(Name = "PeriodType_Period", Value = 300)] PeriodType_Period = 300,
    [ProtoBuf.ProtoEnum(Name = "PeriodType_Dynamic", Value = 400)] PeriodType_Dynamic = 400,
  }
  #endregion

}

#endregion Designer generated code
