/*
 * Protobuf-net contract for the kinds of balance transaction the protocol carries, giving each one
 * its schema name and number. The numbers are sparse and mostly spaced by fives or tens. A number
 * read from the wire that is not listed still converts to this enum but matches no named member.
 * Each attribute's Value repeats the member's C# value, so the two must be changed together.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	[ProtoContract(Name="TransactionType")]
	public enum TransactionType
	{
		/// <summary>
		/// The first seven members have no initializer, so their position gives them 0 to 6.
		/// Inserting or reordering a member among them shifts those numbers and breaks their
		/// agreement with the attribute Values. Zero is also the value a field of this type holds
		/// when left unassigned in C#.
		/// </summary>
		[ProtoEnum(Name="Transaction_UnknownTransactionType", Value=0)]
		Transaction_UnknownTransactionType,
		[ProtoEnum(Name="Transaction_OrderPlaced", Value=1)]
		Transaction_OrderPlaced,
		[ProtoEnum(Name="Transaction_OrderSettled", Value=2)]
		Transaction_OrderSettled,
		[ProtoEnum(Name="Transaction_TournamentBuyIn", Value=3)]
		Transaction_TournamentBuyIn,
		[ProtoEnum(Name="Transaction_TournamentFee", Value=4)]
		Transaction_TournamentFee,
		/// <summary>
		/// The prefix of this member differs from its neighbours. The attribute Name repeats the
		/// identifier exactly, so the schema name also reads TransactionType_Deposit.
		/// </summary>
		[ProtoEnum(Name="TransactionType_Deposit", Value=5)]
		TransactionType_Deposit,
		[ProtoEnum(Name="Transaction_Withdrawal", Value=6)]
		Transaction_Withdrawal,
		/// <summary>
		/// From here on, initializers are explicit. Number 7 is skipped at this point and appears
		/// below for Transaction_TournamentSettled.
		/// </summary>
		[ProtoEnum(Name="Transaction_Incentive", Value=8)]
		Transaction_Incentive = 8,
		[ProtoEnum(Name="Transaction_SlotMachine", Value=9)]
		Transaction_SlotMachine = 9,
		/// <summary>
		/// Declared after 8 and 9, but its explicit initializer fixes it at 7. With explicit
		/// values, declaration order has no effect on numbering.
		/// </summary>
		[ProtoEnum(Name="Transaction_TournamentSettled", Value=7)]
		Transaction_TournamentSettled = 7,
		[ProtoEnum(Name="Transaction_RewardTournamentBuyIn", Value=15)]
		Transaction_RewardTournamentBuyIn = 15,
		[ProtoEnum(Name="Transaction_NewUserBonus", Value=20)]
		Transaction_NewUserBonus = 20,
		[ProtoEnum(Name="Transaction_LoginBonus", Value=25)]
		Transaction_LoginBonus = 25,
		[ProtoEnum(Name="Transaction_Recharge", Value=30)]
		Transaction_Recharge = 30,
		[ProtoEnum(Name="Transaction_Redeem", Value=35)]
		Transaction_Redeem = 35,
		[ProtoEnum(Name="Transaction_SlotBet", Value=40)]
		Transaction_SlotBet = 40,
		[ProtoEnum(Name="Transaction_SlotBonus", Value=45)]
		Transaction_SlotBonus = 45,
		[ProtoEnum(Name="Transaction_ShareBonus", Value=50)]
		Transaction_ShareBonus = 50,
		[ProtoEnum(Name="Transaction_ActivityBonus", Value=55)]
		Transaction_ActivityBonus = 55,
		[ProtoEnum(Name="Transaction_AchieveBonus", Value=60)]
		Transaction_AchieveBonus = 60,
		[ProtoEnum(Name="Transaction_Jackpot", Value=65)]
		Transaction_Jackpot = 65,
		[ProtoEnum(Name="Transaction_MarketBonus", Value=70)]
		Transaction_MarketBonus = 70,
		[ProtoEnum(Name="Transaction_TournamentCancelled", Value=80)]
		Transaction_TournamentCancelled = 80,
		[ProtoEnum(Name="Transaction_ReliefFund", Value=85)]
		Transaction_ReliefFund = 85,
		[ProtoEnum(Name="Transaction_BuyTickets", Value=90)]
		Transaction_BuyTickets = 90,
		[ProtoEnum(Name="Transaction_ExchangeCoupon", Value=95)]
		Transaction_ExchangeCoupon = 95,
		[ProtoEnum(Name="Transaction_RankingBonus", Value=100)]
		Transaction_RankingBonus = 100,
		[ProtoEnum(Name="Transaction_MissionBonus", Value=110)]
		Transaction_MissionBonus = 110,
		[ProtoEnum(Name="Transaction_ActivityDegreeBonus", Value=120)]
		Transaction_ActivityDegreeBonus = 120,
		[ProtoEnum(Name="Transaction_RouletteBonus", Value=130)]
		Transaction_RouletteBonus = 130,
		[ProtoEnum(Name="Transaction_FortuneRouletteSpin", Value=135)]
		Transaction_FortuneRouletteSpin = 135,
		[ProtoEnum(Name="Transaction_FortuneRouletteBonus", Value=136)]
		Transaction_FortuneRouletteBonus = 136,
		[ProtoEnum(Name="Transaction_LetterClaimed", Value=140)]
		Transaction_LetterClaimed = 140,
		/// <summary>
		/// The numbers from 200 to 240 come in tight runs, such as 210 to 215 and 230 to 233, with
		/// gaps between the runs.
		/// </summary>
		[ProtoEnum(Name="Transaction_MaintainCompensation", Value=200)]
		Transaction_MaintainCompensation = 200,
		[ProtoEnum(Name="Transaction_OtherCompensation", Value=209)]
		Transaction_OtherCompensation = 209,
		[ProtoEnum(Name="Transaction_PromptionSignInReward", Value=210)]
		Transaction_PromptionSignInReward = 210,
		[ProtoEnum(Name="Transaction_PromotionMatchMissionReward", Value=211)]
		Transaction_PromotionMatchMissionReward = 211,
		[ProtoEnum(Name="Transaction_PromotionRechargeReward", Value=212)]
		Transaction_PromotionRechargeReward = 212,
		[ProtoEnum(Name="Transaction_PromotionConsumReward", Value=213)]
		Transaction_PromotionConsumReward = 213,
		[ProtoEnum(Name="Transaction_PromotionExchangeReward", Value=214)]
		Transaction_PromotionExchangeReward = 214,
		[ProtoEnum(Name="Transaction_PromotionExchangeConsume", Value=215)]
		Transaction_PromotionExchangeConsume = 215,
		[ProtoEnum(Name="Transaction_OtherPromotionReward", Value=219)]
		Transaction_OtherPromotionReward = 219,
		[ProtoEnum(Name="Transaction_MiniGameReward", Value=220)]
		Transaction_MiniGameReward = 220,
		[ProtoEnum(Name="Transaction_MiniGameConsum", Value=221)]
		Transaction_MiniGameConsum = 221,
		[ProtoEnum(Name="Transaction_VipBenefitRechargeReward", Value=230)]
		Transaction_VipBenefitRechargeReward = 230,
		[ProtoEnum(Name="Transaction_VipRebateRechargeReward", Value=231)]
		Transaction_VipRebateRechargeReward = 231,
		[ProtoEnum(Name="Transaction_SlotWonVipBenefitReward", Value=232)]
		Transaction_SlotWonVipBenefitReward = 232,
		[ProtoEnum(Name="Transaction_VipActivityRechargeReward", Value=233)]
		Transaction_VipActivityRechargeReward = 233,
		[ProtoEnum(Name="Transaction_RechargeActivityReward", Value=239)]
		Transaction_RechargeActivityReward = 239,
		[ProtoEnum(Name="Transaction_UserLevelReward", Value=240)]
		Transaction_UserLevelReward = 240,
		/// <summary>
		/// A new member needs an explicit initializer and a matching attribute Value. Its number
		/// must not repeat an existing one, because two names with one number decode to the same
		/// value.
		/// </summary>
		[ProtoEnum(Name="Transaction_Reward", Value=300)]
		Transaction_Reward = 300
	}
}
