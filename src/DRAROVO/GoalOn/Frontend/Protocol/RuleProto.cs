#pragma warning disable CS1591, CS0612
#region Designer generated code

namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Enums

  /// <summary>
  /// Each score value is (second number in the name + 1) * 10000 + (first number + 1), so every
  /// score from 0 to 6 on either side gets its own code; for example CorrectScore_Score_3_2 is (2 +
  /// 1) * 10000 + (3 + 1) = 30004. The catch-all members use 1 to 4, below the smallest score code
  /// 10001, so they cannot collide with it. No member is 0, so
  /// default(FootballRuleCorrectScoreSelection) is not a named selection.
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FootballRuleCorrectScoreSelection")]
  public enum FootballRuleCorrectScoreSelection : int {
    /// <summary>
    /// Each block of seven members shares one ten-thousands digit, set by the second number in the
    /// name, and within the block the last digit climbs from 1 to 7 as the first number goes from 0
    /// to 6.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_0_0", Value = 10001)] CorrectScore_Score_0_0 = 10001,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_1_0", Value = 10002)] CorrectScore_Score_1_0 = 10002,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_2_0", Value = 10003)] CorrectScore_Score_2_0 = 10003,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_3_0", Value = 10004)] CorrectScore_Score_3_0 = 10004,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_4_0", Value = 10005)] CorrectScore_Score_4_0 = 10005,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_5_0", Value = 10006)] CorrectScore_Score_5_0 = 10006,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_6_0", Value = 10007)] CorrectScore_Score_6_0 = 10007,
    /// <summary>
    /// A second number of 1 moves the block up to 20001, while the first number still adds its
    /// value plus one, so 0_1 is 20001 and 6_1 is 20007.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_0_1", Value = 20001)] CorrectScore_Score_0_1 = 20001,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_1_1", Value = 20002)] CorrectScore_Score_1_1 = 20002,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_2_1", Value = 20003)] CorrectScore_Score_2_1 = 20003,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_3_1", Value = 20004)] CorrectScore_Score_3_1 = 20004,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_4_1", Value = 20005)] CorrectScore_Score_4_1 = 20005,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_5_1", Value = 20006)] CorrectScore_Score_5_1 = 20006,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_6_1", Value = 20007)] CorrectScore_Score_6_1 = 20007,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_0_2", Value = 30001)] CorrectScore_Score_0_2 = 30001,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_1_2", Value = 30002)] CorrectScore_Score_1_2 = 30002,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_2_2", Value = 30003)] CorrectScore_Score_2_2 = 30003,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_3_2", Value = 30004)] CorrectScore_Score_3_2 = 30004,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_4_2", Value = 30005)] CorrectScore_Score_4_2 = 30005,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_5_2", Value = 30006)] CorrectScore_Score_5_2 = 30006,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_6_2", Value = 30007)] CorrectScore_Score_6_2 = 30007,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_0_3", Value = 40001)] CorrectScore_Score_0_3 = 40001,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_1_3", Value = 40002)] CorrectScore_Score_1_3 = 40002,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_2_3", Value = 40003)] CorrectScore_Score_2_3 = 40003,
    /// <summary>
    /// The block from 40001 to 40007 holds every score whose second number is 3, with the level
    /// score 3_3 in the middle at 40004.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_3_3", Value = 40004)] CorrectScore_Score_3_3 = 40004,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_4_3", Value = 40005)] CorrectScore_Score_4_3 = 40005,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_5_3", Value = 40006)] CorrectScore_Score_5_3 = 40006,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_6_3", Value = 40007)] CorrectScore_Score_6_3 = 40007,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_0_4", Value = 50001)] CorrectScore_Score_0_4 = 50001,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_1_4", Value = 50002)] CorrectScore_Score_1_4 = 50002,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_2_4", Value = 50003)] CorrectScore_Score_2_4 = 50003,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_3_4", Value = 50004)] CorrectScore_Score_3_4 = 50004,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_4_4", Value = 50005)] CorrectScore_Score_4_4 = 50005,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_5_4", Value = 50006)] CorrectScore_Score_5_4 = 50006,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_6_4", Value = 50007)] CorrectScore_Score_6_4 = 50007,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_0_5", Value = 60001)] CorrectScore_Score_0_5 = 60001,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_1_5", Value = 60002)] CorrectScore_Score_1_5 = 60002,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_2_5", Value = 60003)] CorrectScore_Score_2_5 = 60003,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_3_5", Value = 60004)] CorrectScore_Score_3_5 = 60004,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_4_5", Value = 60005)] CorrectScore_Score_4_5 = 60005,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_5_5", Value = 60006)] CorrectScore_Score_5_5 = 60006,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_6_5", Value = 60007)] CorrectScore_Score_6_5 = 60007,
    /// <summary>
    /// The last block, 70001 to 70007, tops the 0 to 6 range; a score with either number above 6
    /// has no code of its own and can only be expressed by one of the catch-all members below.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_0_6", Value = 70001)] CorrectScore_Score_0_6 = 70001,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_1_6", Value = 70002)] CorrectScore_Score_1_6 = 70002,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_2_6", Value = 70003)] CorrectScore_Score_2_6 = 70003,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_3_6", Value = 70004)] CorrectScore_Score_3_6 = 70004,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_4_6", Value = 70005)] CorrectScore_Score_4_6 = 70005,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_5_6", Value = 70006)] CorrectScore_Score_5_6 = 70006,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_6_6", Value = 70007)] CorrectScore_Score_6_6 = 70007,
    /// <summary>
    /// Codes 1 to 4 are the catch-all members and lie outside the 10001 to 70007 grid; code 1 has
    /// no win side in its name, while codes 2 to 4 carry HomeWin, DrawWin and AwayWin, and nothing
    /// in this enum links them to each other.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_Other", Value = 1)] CorrectScore_Score_Other = 1,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_Other_HomeWin", Value = 2)] CorrectScore_Score_Other_HomeWin = 2,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_Other_DrawWin", Value = 3)] CorrectScore_Score_Other_DrawWin = 3,
    [ProtoBuf.ProtoEnum(Name = "CorrectScore_Score_Other_AwayWin", Value = 4)] CorrectScore_Score_Other_AwayWin = 4,
  }

  /// <summary>
  ///完整投注选项
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FootballRuleExactGoalsSelection")]
  public enum FootballRuleExactGoalsSelection : int {
    /// <summary>
    /// The value is the goal count in the name plus one, so ExactGoals_Goals_0 is 1 and
    /// ExactGoals_Goals_6 is 7; with this offset no member has value 0, so
    /// default(FootballRuleExactGoalsSelection) matches none of them.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "ExactGoals_Goals_0", Value = 1)] ExactGoals_Goals_0 = 1,
    [ProtoBuf.ProtoEnum(Name = "ExactGoals_Goals_1", Value = 2)] ExactGoals_Goals_1 = 2,
    [ProtoBuf.ProtoEnum(Name = "ExactGoals_Goals_2", Value = 3)] ExactGoals_Goals_2 = 3,
    [ProtoBuf.ProtoEnum(Name = "ExactGoals_Goals_3", Value = 4)] ExactGoals_Goals_3 = 4,
    [ProtoBuf.ProtoEnum(Name = "ExactGoals_Goals_4", Value = 5)] ExactGoals_Goals_4 = 5,
    [ProtoBuf.ProtoEnum(Name = "ExactGoals_Goals_5", Value = 6)] ExactGoals_Goals_5 = 6,
    [ProtoBuf.ProtoEnum(Name = "ExactGoals_Goals_6", Value = 7)] ExactGoals_Goals_6 = 7,
    /// <summary>
    /// The catch-all uses -1, outside the 1 to 7 run; under the protobuf wire format a negative
    /// int32 enum value is written as a ten-byte varint rather than a single byte.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "ExactGoals_Goals_Other", Value = -1)] ExactGoals_Goals_Other = -1,
  }

  /// <summary>
  ///完整投注选项
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FootballRuleMatchOddsSelection")]
  public enum FootballRuleMatchOddsSelection : int {
    /// <summary>
    /// The sign of the value gives the outcome: 1 for home, 0 for draw and -1 for away. Draw is 0,
    /// so an uninitialised variable of this type holds MatchOdds_Draw.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "MatchOdds_Home", Value = 1)] MatchOdds_Home = 1,
    [ProtoBuf.ProtoEnum(Name = "MatchOdds_Draw", Value = 0)] MatchOdds_Draw = 0,
    [ProtoBuf.ProtoEnum(Name = "MatchOdds_Away", Value = -1)] MatchOdds_Away = -1,
  }

  /// <summary>
  ///下一事件玩法
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FootballRuleNextEventToHappenSelection")]
  public enum FootballRuleNextEventToHappenSelection : int {
    /// <summary>
    /// Unhappen is 0, so default(FootballRuleNextEventToHappenSelection) equals Unhappen, and
    /// Happen is the only other value.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "Unhappen", Value = 0)] Unhappen = 0,
    [ProtoBuf.ProtoEnum(Name = "Happen", Value = 1)] Happen = 1,
  }

  /// <summary>
  ///下一进球玩法
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FootballRuleNextTeamToHappenSelection")]
  public enum FootballRuleNextTeamToHappenSelection : int {
    /// <summary>
    /// Uses the same 1 / 0 / -1 layout as FootballRuleMatchOddsSelection, so NextTeamToHappen_None
    /// is both the zero and the default member.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "NextTeamToHappen_Home", Value = 1)] NextTeamToHappen_Home = 1,
    [ProtoBuf.ProtoEnum(Name = "NextTeamToHappen_None", Value = 0)] NextTeamToHappen_None = 0,
    [ProtoBuf.ProtoEnum(Name = "NextTeamToHappen_Away", Value = -1)] NextTeamToHappen_Away = -1,
  }

  /// <summary>
  /// Odd and even use 1 and -1 with nothing at 0, so default(FootballRuleOddEvenSelection) is an
  /// unnamed value that is neither odd nor even here.
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FootballRuleOddEvenSelection")]
  public enum FootballRuleOddEvenSelection : int {
    [ProtoBuf.ProtoEnum(Name = "OddEven_Odd", Value = 1)] OddEven_Odd = 1,
    [ProtoBuf.ProtoEnum(Name = "OddEven_Even", Value = -1)] OddEven_Even = -1,
  }

  /// <summary>
  ///完整投注选项
  /// </summary>
  [ProtoBuf.ProtoContract(Name = "FootballRuleOverUnderSelection")]
  public enum FootballRuleOverUnderSelection : int {
    /// <summary>
    /// Each value packs the line from the member name as (whole part + 1) * 10000, plus the tenths
    /// digit of the fraction times 100, plus 11 for OVER or 13 for UNDER; for example
    /// OverUnder_UNDER_2_75 is 3 * 10000 + 7 * 100 + 13 = 30713. The OVER and UNDER codes for the
    /// same line therefore always differ by exactly 2.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_0_5", Value = 10511)] OverUnder_OVER_0_5 = 10511,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_0_5", Value = 10513)] OverUnder_UNDER_0_5 = 10513,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_0_75", Value = 10711)] OverUnder_OVER_0_75 = 10711,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_0_75", Value = 10713)] OverUnder_UNDER_0_75 = 10713,
    /// <summary>
    /// A line with no fraction puts 00 in the hundreds, so OVER_1_0 is 2 * 10000 + 0 + 11 = 20011;
    /// the list has no 0.0 or 0.25 lines, so 0.5 is the lowest line.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_1_0", Value = 20011)] OverUnder_OVER_1_0 = 20011,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_1_0", Value = 20013)] OverUnder_UNDER_1_0 = 20013,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_1_25", Value = 20211)] OverUnder_OVER_1_25 = 20211,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_1_25", Value = 20213)] OverUnder_UNDER_1_25 = 20213,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_1_5", Value = 20511)] OverUnder_OVER_1_5 = 20511,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_1_5", Value = 20513)] OverUnder_UNDER_1_5 = 20513,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_1_75", Value = 20711)] OverUnder_OVER_1_75 = 20711,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_1_75", Value = 20713)] OverUnder_UNDER_1_75 = 20713,
    /// <summary>
    /// Each whole-number block from 1 to 5 holds eight members, lines at .0, .25, .5 and .75, each
    /// as an OVER then UNDER pair, so the codes rise in step with the line.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_2_0", Value = 30011)] OverUnder_OVER_2_0 = 30011,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_2_0", Value = 30013)] OverUnder_UNDER_2_0 = 30013,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_2_25", Value = 30211)] OverUnder_OVER_2_25 = 30211,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_2_25", Value = 30213)] OverUnder_UNDER_2_25 = 30213,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_2_5", Value = 30511)] OverUnder_OVER_2_5 = 30511,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_2_5", Value = 30513)] OverUnder_UNDER_2_5 = 30513,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_2_75", Value = 30711)] OverUnder_OVER_2_75 = 30711,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_2_75", Value = 30713)] OverUnder_UNDER_2_75 = 30713,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_3_0", Value = 40011)] OverUnder_OVER_3_0 = 40011,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_3_0", Value = 40013)] OverUnder_UNDER_3_0 = 40013,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_3_25", Value = 40211)] OverUnder_OVER_3_25 = 40211,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_3_25", Value = 40213)] OverUnder_UNDER_3_25 = 40213,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_3_5", Value = 40511)] OverUnder_OVER_3_5 = 40511,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_3_5", Value = 40513)] OverUnder_UNDER_3_5 = 40513,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_3_75", Value = 40711)] OverUnder_OVER_3_75 = 40711,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_3_75", Value = 40713)] OverUnder_UNDER_3_75 = 40713,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_4_0", Value = 50011)] OverUnder_OVER_4_0 = 50011,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_4_0", Value = 50013)] OverUnder_UNDER_4_0 = 50013,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_4_25", Value = 50211)] OverUnder_OVER_4_25 = 50211,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_4_25", Value = 50213)] OverUnder_UNDER_4_25 = 50213,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_4_5", Value = 50511)] OverUnder_OVER_4_5 = 50511,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_4_5", Value = 50513)] OverUnder_UNDER_4_5 = 50513,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_4_75", Value = 50711)] OverUnder_OVER_4_75 = 50711,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_4_75", Value = 50713)] OverUnder_UNDER_4_75 = 50713,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_5_0", Value = 60011)] OverUnder_OVER_5_0 = 60011,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_5_0", Value = 60013)] OverUnder_UNDER_5_0 = 60013,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_5_25", Value = 60211)] OverUnder_OVER_5_25 = 60211,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_5_25", Value = 60213)] OverUnder_UNDER_5_25 = 60213,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_5_5", Value = 60511)] OverUnder_OVER_5_5 = 60511,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_5_5", Value = 60513)] OverUnder_UNDER_5_5 = 60513,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_5_75", Value = 60711)] OverUnder_OVER_5_75 = 60711,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_5_75", Value = 60713)] OverUnder_UNDER_5_75 = 60713,
    /// <summary>
    /// The 6 block ends at 6.5 with no 6.75 pair, which makes OverUnder_UNDER_6_5 (70513) the
    /// largest code in the enum.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_6_0", Value = 70011)] OverUnder_OVER_6_0 = 70011,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_6_0", Value = 70013)] OverUnder_UNDER_6_0 = 70013,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_6_25", Value = 70211)] OverUnder_OVER_6_25 = 70211,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_6_25", Value = 70213)] OverUnder_UNDER_6_25 = 70213,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_OVER_6_5", Value = 70511)] OverUnder_OVER_6_5 = 70511,
    [ProtoBuf.ProtoEnum(Name = "OverUnder_UNDER_6_5", Value = 70513)] OverUnder_UNDER_6_5 = 70513,
  }
  #endregion

}

#endregion Designer generated code
