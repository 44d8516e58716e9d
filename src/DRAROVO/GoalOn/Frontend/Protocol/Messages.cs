/*
 * Declares two protobuf-net enums whose numbers are the integers written on the wire, so any
 * message field of these types exchanges exactly these values with the other side.
 * FootballCaseType puts its members in sparse groups above 100000, and the members ending in 1 and
 * in 2 form two parallel blocks exactly 1024 apart. FootballPlayerPositionType is a dense range
 * from 0 to 6. Every ProtoEnum attribute repeats its member's C# value and identifier, so a change
 * to one must be made to the other as well. Nothing here holds state or runs logic.
 */
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol {
	/// <summary>
	/// The contract name given here is the one protobuf-net uses for this enum in its schema, so
	/// renaming only the C# type leaves that name as it is.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"FootballCaseType")]
	public enum FootballCaseType
	{
			
		/// <summary>
		/// The first ten members pair up by period: the start of each period is even and its stop
		/// is the next odd number. The period index is (value - 100000) / 2. For example,
		/// CASE_Start_OT1 is 100004, so its index is 2, and CASE_Stop_OT1 is 100005.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_RT1", Value=100000)]
		CASE_Start_RT1 = 100000,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Stop_RT1", Value=100001)]
		CASE_Stop_RT1 = 100001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_RT2", Value=100002)]
		CASE_Start_RT2 = 100002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Stop_RT2", Value=100003)]
		CASE_Stop_RT2 = 100003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_OT1", Value=100004)]
		CASE_Start_OT1 = 100004,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Stop_OT1", Value=100005)]
		CASE_Stop_OT1 = 100005,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_OT2", Value=100006)]
		CASE_Start_OT2 = 100006,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Stop_OT2", Value=100007)]
		CASE_Stop_OT2 = 100007,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_PEN", Value=100008)]
		CASE_Start_PEN = 100008,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Stop_PEN", Value=100009)]
		CASE_Stop_PEN = 100009,
			
		/// <summary>
		/// The team-suffixed starts follow the value 100010 + 2 * period index + (team - 1), using
		/// the same period order as above. Worked example: OT1 has index 2, so for Team_2 the value
		/// is 100010 + 4 + 1 = 100015, which is CASE_Start_OT1_Team_2.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_RT1_Team_1", Value=100010)]
		CASE_Start_RT1_Team_1 = 100010,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_RT1_Team_2", Value=100011)]
		CASE_Start_RT1_Team_2 = 100011,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_RT2_Team_1", Value=100012)]
		CASE_Start_RT2_Team_1 = 100012,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_RT2_Team_2", Value=100013)]
		CASE_Start_RT2_Team_2 = 100013,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_OT1_Team_1", Value=100014)]
		CASE_Start_OT1_Team_1 = 100014,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_OT1_Team_2", Value=100015)]
		CASE_Start_OT1_Team_2 = 100015,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_OT2_Team_1", Value=100016)]
		CASE_Start_OT2_Team_1 = 100016,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_OT2_Team_2", Value=100017)]
		CASE_Start_OT2_Team_2 = 100017,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_PEN_Team_1", Value=100018)]
		CASE_Start_PEN_Team_1 = 100018,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_PEN_Team_2", Value=100019)]
		CASE_Start_PEN_Team_2 = 100019,
			
		/// <summary>
		/// After 100020 the numbering jumps to 100035. Casting an int from the gap yields a value
		/// with no name, and Enum.IsDefined returns false for it, so code that loops or counts over
		/// this enum by arithmetic cannot assume every number is a member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_StopGame", Value=100020)]
		CASE_StopGame = 100020,
			
		/// <summary>
		/// This is a member of its own, distinct from CASE_Start_OT1, CASE_Start_OT2 and their team
		/// variants. A switch on the period starts does not cover it unless it is listed
		/// separately.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_StartOT", Value=100035)]
		CASE_StartOT = 100035,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_StopOvertime", Value=100037)]
		CASE_StopOvertime = 100037,
			
		/// <summary>
		/// The set starts follow 100040 + set number: set 3 is 100043 and set 5 is 100045. A single
		/// CASE_Stop_Set value follows them instead of one stop per set, so a stop does not tell
		/// which set ended.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_Set_1", Value=100041)]
		CASE_Start_Set_1 = 100041,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_Set_2", Value=100042)]
		CASE_Start_Set_2 = 100042,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_Set_3", Value=100043)]
		CASE_Start_Set_3 = 100043,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_Set_4", Value=100044)]
		CASE_Start_Set_4 = 100044,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Start_Set_5", Value=100045)]
		CASE_Start_Set_5 = 100045,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Stop_Set", Value=100046)]
		CASE_Stop_Set = 100046,
			
		/// <summary>
		/// These two are adjacent values, 100047 and 100048, differing only in the trailing player
		/// number. The group that starts at 100000 ends here.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_W_O_Player_1", Value=100047)]
		CASE_W_O_Player_1 = 100047,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_W_O_Player_2", Value=100048)]
		CASE_W_O_Player_2 = 100048,
			
		/// <summary>
		/// A new group starts at 100128, which is 100000 + 128. Its members are not contiguous: for
		/// example, 100151 through 100156 have no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Safe", Value=100128)]
		CASE_Safe = 100128,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Danger", Value=100129)]
		CASE_Danger = 100129,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_MFP", Value=100130)]
		CASE_MFP = 100130,
			
		/// <summary>
		/// This value, 100131, is distinct from CASE_Safe (100128), so code matching on CASE_Safe
		/// does not also match this case.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SafeAfterDangerSituation", Value=100131)]
		CASE_SafeAfterDangerSituation = 100131,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_InjuryBreak", Value=100132)]
		CASE_InjuryBreak = 100132,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PlayersAreComingOut", Value=100133)]
		CASE_PlayersAreComingOut = 100133,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PlayersLinedUp", Value=100134)]
		CASE_PlayersLinedUp = 100134,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_NationalAnthemSinging", Value=100135)]
		CASE_NationalAnthemSinging = 100135,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ShakeHands", Value=100136)]
		CASE_ShakeHands = 100136,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_FlipCoin", Value=100137)]
		CASE_FlipCoin = 100137,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_MinuteOfSilent", Value=100138)]
		CASE_MinuteOfSilent = 100138,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PrizeGivingCeremony", Value=100139)]
		CASE_PrizeGivingCeremony = 100139,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PhotoTaking", Value=100140)]
		CASE_PhotoTaking = 100140,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GameAboutToStart", Value=100141)]
		CASE_GameAboutToStart = 100141,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Missed", Value=100142)]
		CASE_Missed = 100142,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PRC", Value=100143)]
		CASE_PRC = 100143,
			
		/// <summary>
		/// CASE_PPEN, at 100144, has no team suffix and is a separate value from CASE_PPEN1
		/// (101062) and CASE_PPEN2 (102086) in the suffixed blocks below.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PPEN", Value=100144)]
		CASE_PPEN = 100144,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_NoRC", Value=100145)]
		CASE_NoRC = 100145,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_NoPEN", Value=100146)]
		CASE_NoPEN = 100146,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_RetakePEN", Value=100147)]
		CASE_RetakePEN = 100147,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Restart", Value=100148)]
		CASE_Restart = 100148,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GameSuspended", Value=100149)]
		CASE_GameSuspended = 100149,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_NextPenaltyScorer", Value=100150)]
		CASE_NextPenaltyScorer = 100150,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Timeout", Value=100157)]
		CASE_Timeout = 100157,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PlayersWarmingUp", Value=100160)]
		CASE_PlayersWarmingUp = 100160,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_FinalCallToTheCourtByReferees", Value=100161)]
		CASE_FinalCallToTheCourtByReferees = 100161,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PlayersIntroduction", Value=100171)]
		CASE_PlayersIntroduction = 100171,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PointUnderInvestigation", Value=100187)]
		CASE_PointUnderInvestigation = 100187,
			
		/// <summary>
		/// The start and finish of a score update are consecutive numbers, 100197 and 100198.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_StartScoreUpdate", Value=100197)]
		CASE_StartScoreUpdate = 100197,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ScoreUpdateFinished", Value=100198)]
		CASE_ScoreUpdateFinished = 100198,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PossibleFreeKick", Value=100207)]
		CASE_PossibleFreeKick = 100207,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_NoFreeKick", Value=100208)]
		CASE_NoFreeKick = 100208,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_RefereeBall", Value=100209)]
		CASE_RefereeBall = 100209,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_StatisticConfirmation", Value=100216)]
		CASE_StatisticConfirmation = 100216,
			
		/// <summary>
		/// The next group starts at 100256, which is 100000 + 256, and runs to 100285 with gaps.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CLS", Value=100256)]
		CASE_CLS = 100256,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CLR", Value=100257)]
		CASE_CLR = 100257,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GCC", Value=100258)]
		CASE_GCC = 100258,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GST", Value=100259)]
		CASE_GST = 100259,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ExtraTime", Value=100260)]
		CASE_ExtraTime = 100260,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Scorer", Value=100261)]
		CASE_Scorer = 100261,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_BallPosition", Value=100262)]
		CASE_BallPosition = 100262,
			
		/// <summary>
		/// 100263 is skipped, so CASE_Odds and CASE_BallPosition are not adjacent numbers.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Odds", Value=100264)]
		CASE_Odds = 100264,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ScorerPreview", Value=100265)]
		CASE_ScorerPreview = 100265,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_TimeCorrection", Value=100266)]
		CASE_TimeCorrection = 100266,
			
		/// <summary>
		/// The game-clock start, stop and adjust members are the consecutive values 100276, 100277
		/// and 100278.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_StartGameClock", Value=100276)]
		CASE_StartGameClock = 100276,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_StopGameClock", Value=100277)]
		CASE_StopGameClock = 100277,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_AdjustGameClock", Value=100278)]
		CASE_AdjustGameClock = 100278,
			
		/// <summary>
		/// The remaining members of this group run from 100280 to 100285 without a break, after
		/// 100279 is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CONF_PERIOD_SCORE", Value=100280)]
		CASE_CONF_PERIOD_SCORE = 100280,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DELAY_INDICATION", Value=100281)]
		CASE_DELAY_INDICATION = 100281,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_TIME_ADAPTION", Value=100282)]
		CASE_TIME_ADAPTION = 100282,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SUB_UPDATE", Value=100283)]
		CASE_SUB_UPDATE = 100283,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SUB_UPDATE_PREVIEW", Value=100284)]
		CASE_SUB_UPDATE_PREVIEW = 100284,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Player_DATA_CONFIRMED", Value=100285)]
		CASE_Player_DATA_CONFIRMED = 100285,
			
		/// <summary>
		/// The next group starts at 100512, which is 100000 + 512. CASE_ScoutOffline (100512) and
		/// CASE_Scout_Offline (100515) are two separate members that differ only by an underscore,
		/// so choose between them by value.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ScoutOffline", Value=100512)]
		CASE_ScoutOffline = 100512,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SystemMessage", Value=100513)]
		CASE_SystemMessage = 100513,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ScoutInStadion", Value=100514)]
		CASE_ScoutInStadion = 100514,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Scout_Offline", Value=100515)]
		CASE_Scout_Offline = 100515,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ConnectionProblems", Value=100516)]
		CASE_ConnectionProblems = 100516,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_TransmissionOnline", Value=100517)]
		CASE_TransmissionOnline = 100517,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ScoutOnline", Value=100518)]
		CASE_ScoutOnline = 100518,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_EnhancedSystemMessage", Value=100519)]
		CASE_EnhancedSystemMessage = 100519,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_LineupChanged", Value=100520)]
		CASE_LineupChanged = 100520,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ScoutConnected", Value=100521)]
		CASE_ScoutConnected = 100521,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_ScoutDisconnected", Value=100522)]
		CASE_ScoutDisconnected = 100522,
			
		/// <summary>
		/// 100523 has no member, so this group's numbers are not contiguous.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_JerseyChanged", Value=100524)]
		CASE_JerseyChanged = 100524,
			
		/// <summary>
		/// The next group starts at 100768, which is 100000 + 768. After the three consecutive
		/// values 100768 to 100770, the next member is 100782.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CallMe", Value=100768)]
		CASE_CallMe = 100768,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Scout_Answer_Yes", Value=100769)]
		CASE_Scout_Answer_Yes = 100769,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_Scout_Answer_No", Value=100770)]
		CASE_Scout_Answer_No = 100770,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GameCancelled", Value=100782)]
		CASE_GameCancelled = 100782,
			
		/// <summary>
		/// The block of members ending in 1 starts at 101024, which is 100000 + 1024. Each member's
		/// offset from that base is matched by the member with the same stem in the block ending in
		/// 2. For example, CASE_AT1 at offset 0 pairs with CASE_AT2 at offset 0.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_AT1", Value=101024)]
		CASE_AT1 = 101024,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CR1", Value=101025)]
		CASE_CR1 = 101025,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DAT1", Value=101026)]
		CASE_DAT1 = 101026,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DFK1", Value=101027)]
		CASE_DFK1 = 101027,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_FK1", Value=101028)]
		CASE_FK1 = 101028,
			
		/// <summary>
		/// This member sits at offset 5 in its block: 101029 - 101024 = 5. CASE_GOAL2 uses the same
		/// offset, 102048 + 5 = 102053, so the paired value is always 1024 higher, as every member
		/// in the two blocks confirms.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GOAL1", Value=101029)]
		CASE_GOAL1 = 101029,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CGOAL1", Value=101030)]
		CASE_CGOAL1 = 101030,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PEN1", Value=101031)]
		CASE_PEN1 = 101031,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_RC1", Value=101032)]
		CASE_RC1 = 101032,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SH1", Value=101033)]
		CASE_SH1 = 101033,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_YC1", Value=101034)]
		CASE_YC1 = 101034,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_FKF1", Value=101035)]
		CASE_FKF1 = 101035,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DFKF1", Value=101036)]
		CASE_DFKF1 = 101036,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_FKOS1", Value=101037)]
		CASE_FKOS1 = 101037,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DFKOS1", Value=101038)]
		CASE_DFKOS1 = 101038,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SHG1", Value=101039)]
		CASE_SHG1 = 101039,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SHB1", Value=101040)]
		CASE_SHB1 = 101040,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SHW1", Value=101041)]
		CASE_SHW1 = 101041,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_F1", Value=101042)]
		CASE_F1 = 101042,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_O1", Value=101043)]
		CASE_O1 = 101043,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_KO1", Value=101044)]
		CASE_KO1 = 101044,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_YRC1", Value=101045)]
		CASE_YRC1 = 101045,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CYC_RC1", Value=101046)]
		CASE_CYC_RC1 = 101046,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CRC1", Value=101047)]
		CASE_CRC1 = 101047,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CYC1", Value=101048)]
		CASE_CYC1 = 101048,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CPEN1", Value=101049)]
		CASE_CPEN1 = 101049,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CCR1", Value=101050)]
		CASE_CCR1 = 101050,
			
		/// <summary>
		/// The suffixed SAFE and DANGER members are distinct from the unsuffixed CASE_Safe and
		/// CASE_Danger at 100128 and 100129.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SAFE1", Value=101051)]
		CASE_SAFE1 = 101051,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DANGER1", Value=101052)]
		CASE_DANGER1 = 101052,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GK1", Value=101053)]
		CASE_GK1 = 101053,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_TI1", Value=101054)]
		CASE_TI1 = 101054,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SUB1", Value=101055)]
		CASE_SUB1 = 101055,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DSH1", Value=101056)]
		CASE_DSH1 = 101056,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SAVE1", Value=101057)]
		CASE_SAVE1 = 101057,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_BLOCKED1", Value=101058)]
		CASE_BLOCKED1 = 101058,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_RPEN1", Value=101059)]
		CASE_RPEN1 = 101059,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_MPEN1", Value=101060)]
		CASE_MPEN1 = 101060,
			
		/// <summary>
		/// CASE_SUB1_Preview is at offset 37 and CASE_SUB2_Preview is at 102085. Both are separate
		/// values from CASE_SUB_UPDATE_PREVIEW at 100284.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SUB1_Preview", Value=101061)]
		CASE_SUB1_Preview = 101061,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PPEN1", Value=101062)]
		CASE_PPEN1 = 101062,
			
		/// <summary>
		/// Offset 39 (101063) is skipped, so this member is at offset 40. The same number is
		/// skipped in the second block (102087), which keeps the two blocks aligned.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_BREAKAWAY1", Value=101064)]
		CASE_BREAKAWAY1 = 101064,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CONF_GOAL1", Value=101065)]
		CASE_CONF_GOAL1 = 101065,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PCR1", Value=101066)]
		CASE_PCR1 = 101066,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_NCR1", Value=101067)]
		CASE_NCR1 = 101067,
			
		/// <summary>
		/// The block of members ending in 2 starts at 102048, which is 100000 + 2 * 1024. It lists
		/// the same stems in the same order and at the same offsets as the block ending in 1, so
		/// adding to one block without the other breaks the 1024 pairing.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_AT2", Value=102048)]
		CASE_AT2 = 102048,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CR2", Value=102049)]
		CASE_CR2 = 102049,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DAT2", Value=102050)]
		CASE_DAT2 = 102050,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DFK2", Value=102051)]
		CASE_DFK2 = 102051,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_FK2", Value=102052)]
		CASE_FK2 = 102052,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GOAL2", Value=102053)]
		CASE_GOAL2 = 102053,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CGOAL2", Value=102054)]
		CASE_CGOAL2 = 102054,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PEN2", Value=102055)]
		CASE_PEN2 = 102055,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_RC2", Value=102056)]
		CASE_RC2 = 102056,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SH2", Value=102057)]
		CASE_SH2 = 102057,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_YC2", Value=102058)]
		CASE_YC2 = 102058,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_FKF2", Value=102059)]
		CASE_FKF2 = 102059,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DFKF2", Value=102060)]
		CASE_DFKF2 = 102060,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_FKOS2", Value=102061)]
		CASE_FKOS2 = 102061,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DFKOS2", Value=102062)]
		CASE_DFKOS2 = 102062,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SHG2", Value=102063)]
		CASE_SHG2 = 102063,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SHB2", Value=102064)]
		CASE_SHB2 = 102064,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SHW2", Value=102065)]
		CASE_SHW2 = 102065,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_F2", Value=102066)]
		CASE_F2 = 102066,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_O2", Value=102067)]
		CASE_O2 = 102067,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_KO2", Value=102068)]
		CASE_KO2 = 102068,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_YRC2", Value=102069)]
		CASE_YRC2 = 102069,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CYC_RC2", Value=102070)]
		CASE_CYC_RC2 = 102070,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CRC2", Value=102071)]
		CASE_CRC2 = 102071,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CYC2", Value=102072)]
		CASE_CYC2 = 102072,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CPEN2", Value=102073)]
		CASE_CPEN2 = 102073,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CCR2", Value=102074)]
		CASE_CCR2 = 102074,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SAFE2", Value=102075)]
		CASE_SAFE2 = 102075,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DANGER2", Value=102076)]
		CASE_DANGER2 = 102076,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_GK2", Value=102077)]
		CASE_GK2 = 102077,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_TI2", Value=102078)]
		CASE_TI2 = 102078,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SUB2", Value=102079)]
		CASE_SUB2 = 102079,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_DSH2", Value=102080)]
		CASE_DSH2 = 102080,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SAVE2", Value=102081)]
		CASE_SAVE2 = 102081,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_BLOCKED2", Value=102082)]
		CASE_BLOCKED2 = 102082,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_RPEN2", Value=102083)]
		CASE_RPEN2 = 102083,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_MPEN2", Value=102084)]
		CASE_MPEN2 = 102084,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_SUB2_Preview", Value=102085)]
		CASE_SUB2_Preview = 102085,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PPEN2", Value=102086)]
		CASE_PPEN2 = 102086,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_BREAKAWAY2", Value=102088)]
		CASE_BREAKAWAY2 = 102088,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_CONF_GOAL2", Value=102089)]
		CASE_CONF_GOAL2 = 102089,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_PCR2", Value=102090)]
		CASE_PCR2 = 102090,
			
		/// <summary>
		/// This is the last and highest member, and it pairs with CASE_NCR1 (101067 + 1024 =
		/// 102091). A new paired case would need the same free offset in both blocks, for example
		/// offset 44, which gives 101068 and 102092. A comma is then needed after this line.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CASE_NCR2", Value=102091)]
		CASE_NCR2 = 102091
	}
	
	/// <summary>
	/// This contract is separate from FootballCaseType. Its numbers are small and dense, from 0 to
	/// 6, with no gaps.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"FootballPlayerPositionType")]
	public enum FootballPlayerPositionType
	{
			
		/// <summary>
		/// Zero is this member, so default(FootballPlayerPositionType), and any field of this type
		/// that is never assigned, reads as PlayerPosition_Unkown.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerPosition_Unkown", Value=0)]
		PlayerPosition_Unkown = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerPosition_Goalkeeper", Value=1)]
		PlayerPosition_Goalkeeper = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerPosition_Defender", Value=2)]
		PlayerPosition_Defender = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerPosition_Midfielder", Value=3)]
		PlayerPosition_Midfielder = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerPosition_Attacker", Value=4)]
		PlayerPosition_Attacker = 4,
			
		/// <summary>
		/// The values 5 and 6 are distinct members, so code that reads positions 1 to 4 as field
		/// roles has to handle 5 and 6 on its own.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerPosition_Substituter", Value=5)]
		PlayerPosition_Substituter = 5,
			
		/// <summary>
		/// This is the last and highest value. A new position would take 7 and need a comma after
		/// this line.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerPosition_Player", Value=6)]
		PlayerPosition_Player = 6
	}
	
}
