/*
 * Protobuf-net enum of deployment environments numbered 1 to 3, so default(Environment) is 0,
 * which names none of them.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"Environment")]
    public enum Environment
    {
        [ProtoEnum(Name = @"Dev", Value = 1)]
        Dev = 1,

        [ProtoEnum(Name = @"Test", Value = 2)]
        Test = 2,

        [ProtoEnum(Name = @"Prod", Value = 3)]
        Prod = 3,
    }
}
