/*
 * Protobuf-net result codes for claiming user-level props: 0 for none, 700301 when already
 * claimed, and 700399 for other errors.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ClaimUserLevelPropsErrorCode")]
    public enum ClaimUserLevelPropsErrorCode
    {
        [ProtoEnum(Name = @"UserLevel_Claim_None", Value = 0)]
        UserLevel_Claim_None = 0,

        [ProtoEnum(Name = @"UserLevel_Claim_AlreadyClaimd", Value = 700301)]
        UserLevel_Claim_AlreadyClaimd = 700301,

        [ProtoEnum(Name = @"UserLevel_Claim_OtherError", Value = 700399)]
        UserLevel_Claim_OtherError = 700399,
    }
}
