/*
 * Protobuf-net enum of attendance conditions, from small through medium to full, or without fans.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"AttendanceConditionType")]
    public enum AttendanceConditionType
    {
        /// <summary>
        /// This -1 sentinel is not the default, because default(AttendanceConditionType) is 0,
        /// which is Attendance_Small. Protobuf encodes a negative enum value as a ten-byte varint.
        /// </summary>
        [ProtoEnum(Name = @"Attendance_Not_Defined", Value = -1)]
        Attendance_Not_Defined = -1,

        [ProtoEnum(Name = @"Attendance_Small", Value = 0)]
        Attendance_Small = 0,

        [ProtoEnum(Name = @"Attendance_Medium", Value = 1)]
        Attendance_Medium = 1,

        [ProtoEnum(Name = @"Attendance_Full", Value = 2)]
        Attendance_Full = 2,

        [ProtoEnum(Name = @"Attendance_Without_Fans", Value = 3)]
        Attendance_Without_Fans = 3,
    }
}
