/*
 * Protobuf-net result codes for claiming an achievement: 0 for no error, 700401 and 700402 for
 * named failures, and 700499 for anything else. The 7004xx block sits beside the mission, degree
 * and user-level blocks, 7001xx to 7003xx.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ClaimAchievementErrorCode")]
    public enum ClaimAchievementErrorCode
    {
        [ProtoEnum(Name = @"Achievement_Claim_None", Value = 0)]
        Achievement_Claim_None = 0,

        [ProtoEnum(Name = @"Achievement_Claim_AlreadyClaimed", Value = 700401)]
        Achievement_Claim_AlreadyClaimed = 700401,

        [ProtoEnum(Name = @"Achievement_Claim_InvalidAchievement", Value = 700402)]
        Achievement_Claim_InvalidAchievement = 700402,

        [ProtoEnum(Name = @"Achievement_Claim_OtherError", Value = 700499)]
        Achievement_Claim_OtherError = 700499,
    }
}
