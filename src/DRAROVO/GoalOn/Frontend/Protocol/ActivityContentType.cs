/*
 * Protobuf-net enum that tells whether an activity's content is a URL, plain text or HTML, with
 * values spaced by ten.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ActivityContentType")]
    public enum ActivityContentType
    {
        [ProtoEnum(Name = @"URL", Value = 10)]
        URL = 10,

        [ProtoEnum(Name = @"Text", Value = 20)]
        Text = 20,

        [ProtoEnum(Name = @"HTML", Value = 30)]
        HTML = 30,
    }
}
