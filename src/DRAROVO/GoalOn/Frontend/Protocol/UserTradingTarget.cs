/*
 * Protobuf-net enum of trade targets. No member is zero, so default(UserTradingTarget) is unnamed.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	[ProtoContract(Name="UserTradingTarget")]
	public enum UserTradingTarget
	{
		[ProtoEnum(Name="Match", Value=10)]
		Match = 10,
		[ProtoEnum(Name="Tournament", Value=20)]
		Tournament = 20,
		[ProtoEnum(Name="RewardTournament", Value=30)]
		RewardTournament = 30
	}
}
