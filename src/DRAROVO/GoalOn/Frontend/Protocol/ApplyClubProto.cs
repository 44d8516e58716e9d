/*
 * Two protobuf-net enums for club applications: the result codes of an apply request and the
 * approval state of an application. Failures run from 70005001 to 70005008, and 70005099 catches
 * everything else. The other club result enums use the 70001xxx to 70004xxx blocks.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ApplyErrorCode")]
    public enum ApplyErrorCode
    {
        /// <summary>
        /// Success is 0, which is also default(ApplyErrorCode), so a code that was never set reads
        /// as SuccessApply.
        /// </summary>
        [ProtoEnum(Name = @"SuccessApply", Value = 0)]
        SuccessApply = 0,

        [ProtoEnum(Name = @"UserTypeNotAllowApply", Value = 70005001)]
        UserTypeNotAllowApply = 70005001,

        [ProtoEnum(Name = @"ClubIsNotExists", Value = 70005002)]
        ClubIsNotExists = 70005002,

        [ProtoEnum(Name = @"ClubMemberReachMax", Value = 70005003)]
        ClubMemberReachMax = 70005003,

        [ProtoEnum(Name = @"AlreadyJoinClub", Value = 70005004)]
        AlreadyJoinClub = 70005004,

        [ProtoEnum(Name = @"AlreadyApplyClub", Value = 70005005)]
        AlreadyApplyClub = 70005005,

        [ProtoEnum(Name = @"PermissionNotAllow", Value = 70005006)]
        PermissionNotAllow = 70005006,

        [ProtoEnum(Name = @"ApplyCoolDownNotAvailable", Value = 70005007)]
        ApplyCoolDownNotAvailable = 70005007,

        [ProtoEnum(Name = @"UserLevelNotAllow", Value = 70005008)]
        UserLevelNotAllow = 70005008,

        [ProtoEnum(Name = @"OtherApplyError", Value = 70005099)]
        OtherApplyError = 70005099,
    }

    [ProtoContract(Name = @"ApprovalStatus")]
    public enum ApprovalStatus
    {
        /// <summary>
        /// Applyed is 0, so it is the default state of any new ApprovalStatus value.
        /// </summary>
        [ProtoEnum(Name = @"Applyed", Value = 0)]
        Applyed = 0,

        [ProtoEnum(Name = @"Recepted", Value = 1)]
        Recepted = 1,

        [ProtoEnum(Name = @"Rejected", Value = 2)]
        Rejected = 2,
    }
}
