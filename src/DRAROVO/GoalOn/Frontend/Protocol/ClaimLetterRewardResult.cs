/*
 * Protobuf-net results of claiming a letter's reward. Both members sit at 810001 and 810002, so
 * the default value 0 matches neither.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ClaimLetterRewardResult")]
    public enum ClaimLetterRewardResult
    {
        [ProtoEnum(Name = @"ClaimLetterRewardResult_None", Value = 810001)]
        ClaimLetterRewardResult_None = 810001,

        [ProtoEnum(Name = @"ClaimLetterRewardResult_UnExpectedException", Value = 810002)]
        ClaimLetterRewardResult_UnExpectedException = 810002,
    }
}
