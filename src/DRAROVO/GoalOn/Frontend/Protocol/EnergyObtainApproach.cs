/*
 * Protobuf-net enum of ways to obtain energy: buying with jewels, watching ads or a share bonus.
 * Unknown takes 0, so an unset approach names none of these.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"EnergyObtainApproach")]
    public enum EnergyObtainApproach
    {
        [ProtoEnum(Name = @"EnergyObtainApproach_Unknown", Value = 0)]
        EnergyObtainApproach_Unknown = 0,

        [ProtoEnum(Name = @"EnergyObtainApproach_BuyWithJewels", Value = 1)]
        EnergyObtainApproach_BuyWithJewels = 1,

        [ProtoEnum(Name = @"EnergyObtainApproach_WatchAds", Value = 2)]
        EnergyObtainApproach_WatchAds = 2,

        [ProtoEnum(Name = @"EnergyObtainApproach_ShareBonus", Value = 3)]
        EnergyObtainApproach_ShareBonus = 3,
    }
}
