/*
 * Protobuf-net result codes for claiming an activity degree reward. 0 means no error, and failures
 * sit in the 7002xx block.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ClaimActivityDegreeErrorCode")]
    public enum ClaimActivityDegreeErrorCode
    {
        [ProtoEnum(Name = @"Degree_Claim_None", Value = 0)]
        Degree_Claim_None = 0,

        [ProtoEnum(Name = @"Degree_Claim_AlreadyClaimedTheReward", Value = 700201)]
        Degree_Claim_AlreadyClaimedTheReward = 700201,

        [ProtoEnum(Name = @"Degree_Claim_UnPerformedDegree", Value = 700202)]
        Degree_Claim_UnPerformedDegree = 700202,

        /// <summary>
        /// InvalidDegree jumps to 700220, so 700203 to 700219 have no member. 700299 is the
        /// catch-all.
        /// </summary>
        [ProtoEnum(Name = @"Degree_Claim_InvalidDegree", Value = 700220)]
        Degree_Claim_InvalidDegree = 700220,

        [ProtoEnum(Name = @"Degree_Claim_OtherError", Value = 700299)]
        Degree_Claim_OtherError = 700299,
    }
}
