/*
 * Protobuf-net enum of ball-position zones, numbered 0 to 7 with no gaps. The FK3 and CR zones
 * each have separate left and right members.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"FootballBallPositionZoneType")]
    public enum FootballBallPositionZoneType
    {
        /// <summary>
        /// FK1 is 0, so an unset zone reads as BallPosition_Zone_FK1 rather than as a missing
        /// value.
        /// </summary>
        [ProtoEnum(Name = @"BallPosition_Zone_FK1", Value = 0)]
        BallPosition_Zone_FK1 = 0,

        [ProtoEnum(Name = @"BallPosition_Zone_FK2", Value = 1)]
        BallPosition_Zone_FK2 = 1,

        [ProtoEnum(Name = @"BallPosition_Zone_FK3L", Value = 2)]
        BallPosition_Zone_FK3L = 2,

        [ProtoEnum(Name = @"BallPosition_Zone_FK3R", Value = 3)]
        BallPosition_Zone_FK3R = 3,

        [ProtoEnum(Name = @"BallPosition_Zone_FK4", Value = 4)]
        BallPosition_Zone_FK4 = 4,

        [ProtoEnum(Name = @"BallPosition_Zone_FK5", Value = 5)]
        BallPosition_Zone_FK5 = 5,

        [ProtoEnum(Name = @"BallPosition_Zone_CR_L", Value = 6)]
        BallPosition_Zone_CR_L = 6,

        [ProtoEnum(Name = @"BallPosition_Zone_CR_R", Value = 7)]
        BallPosition_Zone_CR_R = 7,
    }
}
