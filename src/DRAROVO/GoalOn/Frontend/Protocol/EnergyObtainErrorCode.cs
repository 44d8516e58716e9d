/*
 * Protobuf-net result codes for obtaining energy: 0 for no error and 10101 for a system error.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"EnergyObtainErrorCode")]
    public enum EnergyObtainErrorCode
    {
        [ProtoEnum(Name = @"EnergyObtainErrorCode_None", Value = 0)]
        EnergyObtainErrorCode_None = 0,

        [ProtoEnum(Name = @"EnergyObtainErrorCode_SystemError", Value = 10101)]
        EnergyObtainErrorCode_SystemError = 10101,
    }
}
