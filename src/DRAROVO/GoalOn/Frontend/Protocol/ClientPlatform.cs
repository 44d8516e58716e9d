/*
 * Protobuf-net enum of client platforms. Apple is 0, so an unset platform reads as Apple.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ClientPlatform")]
    public enum ClientPlatform
    {
        [ProtoEnum(Name = @"ClientPlatform_Apple", Value = 0)]
        ClientPlatform_Apple = 0,

        [ProtoEnum(Name = @"ClientPlatform_Google", Value = 1)]
        ClientPlatform_Google = 1,
    }
}
