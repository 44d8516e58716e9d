/*
 * Protobuf-net enum for a module's status. Open is 0, so a zero-initialised status reads as open.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"AppModuleStatus")]
    public enum AppModuleStatus
    {
        [ProtoEnum(Name = @"AppModule_Status_Open", Value = 0)]
        AppModule_Status_Open = 0,

        [ProtoEnum(Name = @"AppModule_Status_Close", Value = 1)]
        AppModule_Status_Close = 1,

        [ProtoEnum(Name = @"AppModule_Status_Developing", Value = 2)]
        AppModule_Status_Developing = 2,
    }
}
