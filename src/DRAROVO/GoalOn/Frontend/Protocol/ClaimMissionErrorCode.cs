/*
 * Protobuf-net result codes for claiming a mission reward. 0 means no error, and failures sit in
 * the 7001xx block.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ClaimMissionErrorCode")]
    public enum ClaimMissionErrorCode
    {
        [ProtoEnum(Name = @"Mission_Claim_None", Value = 0)]
        Mission_Claim_None = 0,

        [ProtoEnum(Name = @"Mission_Claim_AlreadyClaimedTheReward", Value = 700101)]
        Mission_Claim_AlreadyClaimedTheReward = 700101,

        [ProtoEnum(Name = @"Mission_Claim_UnPerformedMission", Value = 700102)]
        Mission_Claim_UnPerformedMission = 700102,

        /// <summary>
        /// InvalidMission jumps to 700110, so 700103 to 700109 have no member. 700199 is the
        /// catch-all.
        /// </summary>
        [ProtoEnum(Name = @"Mission_Claim_InvalidMission", Value = 700110)]
        Mission_Claim_InvalidMission = 700110,

        [ProtoEnum(Name = @"Mission_Claim_OtherError", Value = 700199)]
        Mission_Claim_OtherError = 700199,
    }
}
