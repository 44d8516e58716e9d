/*
 * Protobuf-net enum for a left or right corner position, with Unkown at 0 as the default.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"CornerPosition")]
    public enum CornerPosition
    {
        [ProtoEnum(Name = @"Unkown", Value = 0)]
        Unkown = 0,

        [ProtoEnum(Name = @"Left", Value = 1)]
        Left = 1,

        [ProtoEnum(Name = @"Right", Value = 2)]
        Right = 2,
    }
}
