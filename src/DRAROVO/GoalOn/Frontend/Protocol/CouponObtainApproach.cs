/*
 * Protobuf-net enum recording how a coupon was obtained: tournament reward, ranking reward or
 * jewel exchange. ObtainApproach_UnKnown at 0 catches unset values.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"CouponObtainApproach")]
    public enum CouponObtainApproach
    {
        [ProtoEnum(Name = @"ObtainApproach_UnKnown", Value = 0)]
        ObtainApproach_UnKnown = 0,

        [ProtoEnum(Name = @"ObtainApproach_TournamentReward", Value = 1)]
        ObtainApproach_TournamentReward = 1,

        [ProtoEnum(Name = @"ObtainApproach_RankingReward", Value = 2)]
        ObtainApproach_RankingReward = 2,

        [ProtoEnum(Name = @"ObtainApproach_JewelExchange", Value = 3)]
        ObtainApproach_JewelExchange = 3,
    }
}
