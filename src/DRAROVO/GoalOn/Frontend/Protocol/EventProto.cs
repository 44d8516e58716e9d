/*
 * Three protobuf-net enums that describe a match event: the reason behind a recorded case, the
 * stage of play, and the event's overall state. All three travel as integers, so each ProtoEnum
 * Value must keep matching its C# value and the peer's schema. Their numbering differs: reasons
 * use a -1 sentinel and runs with gaps, stages use powers of two, and states run 0 to 5.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"EventCaseReasonType")]
    public enum EventCaseReasonType
    {
        /// <summary>
        /// default(EventCaseReasonType) is 0, which is CaseReason_Shot, not this -1 sentinel, so a
        /// zero-initialised reason looks like a shot. A negative value also takes ten bytes as a
        /// protobuf varint.
        /// </summary>
        [ProtoEnum(Name = @"CaseReason_None", Value = -1)]
        CaseReason_None = -1,

        [ProtoEnum(Name = @"CaseReason_Shot", Value = 0)]
        CaseReason_Shot = 0,

        [ProtoEnum(Name = @"CaseReason_FreeKick", Value = 1)]
        CaseReason_FreeKick = 1,

        [ProtoEnum(Name = @"CaseReason_Header", Value = 2)]
        CaseReason_Header = 2,

        [ProtoEnum(Name = @"CaseReason_OwnGoal", Value = 3)]
        CaseReason_OwnGoal = 3,

        [ProtoEnum(Name = @"CaseReason_Penalty", Value = 4)]
        CaseReason_Penalty = 4,

        [ProtoEnum(Name = @"CaseReason_PenaltyShootout", Value = 5)]
        CaseReason_PenaltyShootout = 5,

        /// <summary>
        /// Values 6 to 9 and 20 to 37 have no member, so a received 7 or 25 becomes an unnamed
        /// value.
        /// </summary>
        [ProtoEnum(Name = @"CaseReason_Foul", Value = 10)]
        CaseReason_Foul = 10,

        [ProtoEnum(Name = @"CaseReason_Hand", Value = 11)]
        CaseReason_Hand = 11,

        [ProtoEnum(Name = @"CaseReason_Criticism", Value = 12)]
        CaseReason_Criticism = 12,

        [ProtoEnum(Name = @"CaseReason_LackofSportsmanship", Value = 13)]
        CaseReason_LackofSportsmanship = 13,

        [ProtoEnum(Name = @"CaseReason_Assault", Value = 14)]
        CaseReason_Assault = 14,

        [ProtoEnum(Name = @"CaseReason_Dive", Value = 15)]
        CaseReason_Dive = 15,

        [ProtoEnum(Name = @"CaseReason_PlayerOnSubBench", Value = 16)]
        CaseReason_PlayerOnSubBench = 16,

        [ProtoEnum(Name = @"CaseReason_Trainer", Value = 17)]
        CaseReason_Trainer = 17,

        [ProtoEnum(Name = @"CaseReason_Violence", Value = 18)]
        CaseReason_Violence = 18,

        [ProtoEnum(Name = @"CaseReason_Insult", Value = 19)]
        CaseReason_Insult = 19,

        [ProtoEnum(Name = @"CaseReason_Corner", Value = 38)]
        CaseReason_Corner = 38,

        [ProtoEnum(Name = @"CaseReason_Other", Value = 99)]
        CaseReason_Other = 99,
    }

    [ProtoContract(Name = @"EventStage")]
    public enum EventStage
    {
        /// <summary>
        /// Each value after None is a distinct power of two, so each stage has its own bit. For
        /// example, FirstHalf 2 OR SecondHalf 8 gives 10, which equals no single member. The enum
        /// carries no Flags attribute.
        /// </summary>
        [ProtoEnum(Name = @"EventStage_None", Value = 0)]
        EventStage_None = 0,

        [ProtoEnum(Name = @"EventStage_NotStarted", Value = 1)]
        EventStage_NotStarted = 1,

        [ProtoEnum(Name = @"EventStage_RegularTimeFirstHalf", Value = 2)]
        EventStage_RegularTimeFirstHalf = 2,

        [ProtoEnum(Name = @"EventStage_RegularTimeHalfTime", Value = 4)]
        EventStage_RegularTimeHalfTime = 4,

        [ProtoEnum(Name = @"EventStage_RegularTimeSecondHalf", Value = 8)]
        EventStage_RegularTimeSecondHalf = 8,

        /// <summary>
        /// Numeric order does not follow match order here. Finished is 16, below
        /// RegularTimeFinished 32 and every overtime stage, so a test such as stage &gt;= Finished
        /// also accepts those stages.
        /// </summary>
        [ProtoEnum(Name = @"EventStage_Finished", Value = 16)]
        EventStage_Finished = 16,

        [ProtoEnum(Name = @"EventStage_RegularTimeFinished", Value = 32)]
        EventStage_RegularTimeFinished = 32,

        [ProtoEnum(Name = @"EventStage_OverTimeFirstHalf", Value = 64)]
        EventStage_OverTimeFirstHalf = 64,

        [ProtoEnum(Name = @"EventStage_OverTimeHalfTime", Value = 128)]
        EventStage_OverTimeHalfTime = 128,

        [ProtoEnum(Name = @"EventStage_OverTimeSecondHalf", Value = 256)]
        EventStage_OverTimeSecondHalf = 256,

        [ProtoEnum(Name = @"EventStage_OverTimeFinished", Value = 512)]
        EventStage_OverTimeFinished = 512,

        [ProtoEnum(Name = @"EventStage_PenaltyShootout", Value = 1024)]
        EventStage_PenaltyShootout = 1024,
    }

    [ProtoContract(Name = @"EventState")]
    public enum EventState
    {
        /// <summary>
        /// Running is 3, which comes after Finished 1 and Cancelled 2, so comparing EventState
        /// values by size says nothing about how far an event has progressed.
        /// </summary>
        [ProtoEnum(Name = @"EventState_Open", Value = 0)]
        EventState_Open = 0,

        [ProtoEnum(Name = @"EventState_Finished", Value = 1)]
        EventState_Finished = 1,

        [ProtoEnum(Name = @"EventState_Cancelled", Value = 2)]
        EventState_Cancelled = 2,

        [ProtoEnum(Name = @"EventState_Running", Value = 3)]
        EventState_Running = 3,

        [ProtoEnum(Name = @"EventState_Suspended", Value = 4)]
        EventState_Suspended = 4,

        [ProtoEnum(Name = @"EventState_Abandoned", Value = 5)]
        EventState_Abandoned = 5,
    }
}
