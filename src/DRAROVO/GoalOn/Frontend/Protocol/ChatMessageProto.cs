/*
 * Protobuf-net enums for chat and broadcast messages: how long a broadcast lasts, where it goes,
 * which way a history query pages, which scope a chat message belongs to, and the kind of chat.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"BroadcastDuration")]
    public enum BroadcastDuration
    {
        /// <summary>
        /// Permanent is 0, so it is the default duration.
        /// </summary>
        [ProtoEnum(Name = @"Permanent", Value = 0)]
        Permanent = 0,

        [ProtoEnum(Name = @"Instant", Value = 1)]
        Instant = 1,
    }

    [ProtoContract(Name = @"BroadcastScope")]
    public enum BroadcastScope
    {
        /// <summary>
        /// Match, Tournament, Club and Global carry the same numbers here as in ChatMessageScope,
        /// so a cast between the two enums keeps them. FortuneBag 40 exists only here, and Peer 10
        /// exists only there.
        /// </summary>
        [ProtoEnum(Name = @"Match", Value = 20)]
        Match = 20,

        [ProtoEnum(Name = @"Tournament", Value = 30)]
        Tournament = 30,

        [ProtoEnum(Name = @"FortuneBag", Value = 40)]
        FortuneBag = 40,

        [ProtoEnum(Name = @"Club", Value = 50)]
        Club = 50,

        [ProtoEnum(Name = @"Global", Value = 90)]
        Global = 90,
    }

    [ProtoContract(Name = @"ChatMessageQueryDirection")]
    public enum ChatMessageQueryDirection
    {
        /// <summary>
        /// No member is 0, so default(ChatMessageQueryDirection) is neither Before nor After.
        /// </summary>
        [ProtoEnum(Name = @"Before", Value = 1)]
        Before = 1,

        [ProtoEnum(Name = @"After", Value = 2)]
        After = 2,
    }

    [ProtoContract(Name = @"ChatMessageScope")]
    public enum ChatMessageScope
    {
        [ProtoEnum(Name = @"Peer", Value = 10)]
        Peer = 10,

        [ProtoEnum(Name = @"Match", Value = 20)]
        Match = 20,

        [ProtoEnum(Name = @"Tournament", Value = 30)]
        Tournament = 30,

        [ProtoEnum(Name = @"Club", Value = 50)]
        Club = 50,

        [ProtoEnum(Name = @"Global", Value = 90)]
        Global = 90,
    }

    [ProtoContract(Name = @"ChatType")]
    public enum ChatType
    {
        [ProtoEnum(Name = @"ChatType_Unknown", Value = 0)]
        ChatType_Unknown = 0,

        [ProtoEnum(Name = @"ChatType_UserChat", Value = 1)]
        ChatType_UserChat = 1,

        [ProtoEnum(Name = @"ChatType_CaseChat", Value = 2)]
        ChatType_CaseChat = 2,
    }
}
