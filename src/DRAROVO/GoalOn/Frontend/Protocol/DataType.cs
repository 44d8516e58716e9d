/*
 * Defines the protobuf-net message classes that a frontend protocol sends and receives: requests
 * and responses for claiming user-level props, upgrading a tutorial level, and getting or
 * completing a tutorial mission, a request for an experience log, and the nested records those
 * messages carry. Each class is a plain property bag with no logic. ProtoMember tag numbers fix
 * each field's place on the wire. Responses embed the shared Mission, Account, Achievement and
 * UserLevelSetting records by reference, and lists of prop records describe rewards. Every class
 * also keeps a protobuf extension slot so that fields it does not declare survive a read and a
 * later write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// Response to a level-props claim. Tags 1–2 are always written; tags 3–5 are optional nested
    /// messages that a sender can leave null to omit.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ClaimUserLevelPropsResponse")]
    public class ClaimUserLevelPropsResponse : IExtensible
    {
        /// <summary>
        /// protobuf-net builds an instance through this parameterless constructor and then assigns
        /// each field it reads, so any field absent from the bytes keeps the initializer value
        /// declared below.
        /// </summary>
        public ClaimUserLevelPropsResponse() { }

        private long _UserID;
        /// <summary>
        /// TwosComplement writes the long as a plain varint, not zigzag. A negative ID therefore
        /// takes ten bytes, and IsRequired means the field is written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private ClaimUserLevelPropsErrorCode _ErrorCode;
        /// <summary>
        /// The enum travels as the varint of its underlying value. If tag 2 is missing from the
        /// input, the field keeps the enum's zero value, which may not be a named member.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public ClaimUserLevelPropsErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// The null initializer matches DefaultValue(null), so a null reference writes nothing and
        /// a message without tag 3 leaves this property null. Readers must check for null before
        /// they use it.
        /// </summary>
        private UserLevelSetting _ClaimedLevelProps = null;
        [ProtoMember(3, IsRequired = false, Name = @"ClaimedLevelProps", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UserLevelSetting ClaimedLevelProps
        {
            get { return _ClaimedLevelProps; }
            set { _ClaimedLevelProps = value; }
        }

        /// <summary>
        /// This is another optional nested message under tag 4. Like tag 3, it is absent from the
        /// bytes whenever the sender leaves it null.
        /// </summary>
        private Account _Account = null;
        [ProtoMember(4, IsRequired = false, Name = @"Account", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        private Achievement _Achievement = null;
        [ProtoMember(5, IsRequired = false, Name = @"Achievement", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Achievement Achievement
        {
            get { return _Achievement; }
            set { _Achievement = value; }
        }

        /// <summary>
        /// Holds tags this class does not declare, as protobuf-net reads them. Keeping them here
        /// lets a message built with more fields pass through this type and be written back out
        /// without losing those fields.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net, which creates the backing store only when createIfMissing is
        /// true and the field is still null. Otherwise it returns the existing store, or null if
        /// none exists yet.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request to upgrade a tutorial level. All three tags are required, so each is written even
    /// when it holds 0 or the enum's zero value.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TutorialLevelUpgradeRequest")]
    public class TutorialLevelUpgradeRequest : IExtensible
    {
        public TutorialLevelUpgradeRequest() { }

        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _UserLevel;
        /// <summary>
        /// The level is a signed int in a plain varint. A value such as 3 costs one byte, but a
        /// negative level would cost ten.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"UserLevel", DataFormat = DataFormat.TwosComplement)]
        public int UserLevel
        {
            get { return _UserLevel; }
            set { _UserLevel = value; }
        }

        private LanguageType _Language;
        /// <summary>
        /// The language enum is sent as its numeric value. Both sides must agree on the
        /// LanguageType numbering, because reordering its members changes what a given number
        /// means.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The tag layout matches ClaimUserLevelPropsResponse: 1 and 2 are required, and 3 to 5 are
    /// optional nested messages. One decoder shape therefore reads both responses, apart from the
    /// enum type of tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TutorialLevelUpgradeResponse")]
    public class TutorialLevelUpgradeResponse : IExtensible
    {
        public TutorialLevelUpgradeResponse() { }

        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private ClaimAchievementErrorCode _ErrorCode;
        [ProtoMember(2, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public ClaimAchievementErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        private UserLevelSetting _ClaimedLevelProps = null;
        /// <summary>
        /// This is optional and null by default. A reply without tag 3 leaves it null instead of
        /// holding an empty UserLevelSetting.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"ClaimedLevelProps", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UserLevelSetting ClaimedLevelProps
        {
            get { return _ClaimedLevelProps; }
            set { _ClaimedLevelProps = value; }
        }

        private Account _Account = null;
        [ProtoMember(4, IsRequired = false, Name = @"Account", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        private Achievement _Achievement = null;
        [ProtoMember(5, IsRequired = false, Name = @"Achievement", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Achievement Achievement
        {
            get { return _Achievement; }
            set { _Achievement = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request for a tutorial mission for one user. The three required scalars are always present
    /// in the encoded bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetTutorialMissionRequest")]
    public class GetTutorialMissionRequest : IExtensible
    {
        public GetTutorialMissionRequest() { }

        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MissionType;
        /// <summary>
        /// MissionType is a bare int, not an enum, so any number decodes without a range check. It
        /// uses the same int type as Mission.MissionType at tag 5.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"MissionType", DataFormat = DataFormat.TwosComplement)]
        public int MissionType
        {
            get { return _MissionType; }
            set { _MissionType = value; }
        }

        private LanguageType _Language;
        [ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response that carries a single mission. Unlike the optional nested fields in the claim
    /// responses, this one is marked required and has no null initializer.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetTutorialMissionResponse")]
    public class GetTutorialMissionResponse : IExtensible
    {
        public GetTutorialMissionResponse() { }

        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private Mission _Mission;
        /// <summary>
        /// DataFormat.Default for a class member means protobuf-net writes the nested Mission as a
        /// length-prefixed submessage. A new response holds null here until a Mission is assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"Mission", DataFormat = DataFormat.Default)]
        public Mission Mission
        {
            get { return _Mission; }
            set { _Mission = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request to complete one tutorial mission, named by MissionID at tag 2. All three tags are
    /// required.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CompleteTutorialMissionRequest")]
    public class CompleteTutorialMissionRequest : IExtensible
    {
        public CompleteTutorialMissionRequest() { }

        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MissionID;
        [ProtoMember(2, IsRequired = true, Name = @"MissionID", DataFormat = DataFormat.TwosComplement)]
        public int MissionID
        {
            get { return _MissionID; }
            set { _MissionID = value; }
        }

        private LanguageType _Language;
        [ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response to completing a mission. It echoes the MissionID, reports an error code, and may
    /// attach the updated mission, account, achievement and the list of claimed props.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CompleteTutorialMissionResponse")]
    public class CompleteTutorialMissionResponse : IExtensible
    {
        public CompleteTutorialMissionResponse() { }

        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MissionID;
        /// <summary>
        /// The completed mission's ID is sent back at tag 2, so the reply can be matched to its
        /// request without relying on message order.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"MissionID", DataFormat = DataFormat.TwosComplement)]
        public int MissionID
        {
            get { return _MissionID; }
            set { _MissionID = value; }
        }

        private ClaimMissionErrorCode _ErrorCode;
        [ProtoMember(3, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public ClaimMissionErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// The list is readonly and created up front. protobuf-net fills it through the getter by
        /// appending, so no setter is needed and a reply with no tag-4 entries reads back as an
        /// empty list, not null.
        /// </summary>
        private readonly List<MissionProp> _ClaimedProps = new List<MissionProp>();
        [ProtoMember(4, Name = @"ClaimedProps", DataFormat = DataFormat.Default)]
        public List<MissionProp> ClaimedProps
        {
            // Callers add items to the returned list instead of replacing it. Each item is written
            // as its own tag-4 entry, in list order.
            get { return _ClaimedProps; }
        }

        private Mission _Mission = null;
        /// <summary>
        /// This is optional and null by default, so an omitted tag 5 leaves no Mission rather than
        /// an empty one.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"Mission", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Mission Mission
        {
            get { return _Mission; }
            set { _Mission = value; }
        }

        private Account _Account = null;
        [ProtoMember(6, IsRequired = false, Name = @"Account", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        private Achievement _Achievement = null;
        [ProtoMember(7, IsRequired = false, Name = @"Achievement", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Achievement Achievement
        {
            get { return _Achievement; }
            set { _Achievement = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request for a user's experience log. Unlike the tutorial requests, it carries no Language
    /// field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetExperienceLogRequest")]
    public class GetExperienceLogRequest : IExtensible
    {
        public GetExperienceLogRequest() { }

        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _OperationType;
        /// <summary>
        /// OperationType is an unchecked int, so any value, including negatives, reaches the
        /// receiver unchanged.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"OperationType", DataFormat = DataFormat.TwosComplement)]
        public int OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }

        private long _AccountDate;
        /// <summary>
        /// AccountDate is a long sent as a plain varint. Nothing here fixes its unit or range, so
        /// both ends must agree on how it is encoded.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"AccountDate", DataFormat = DataFormat.TwosComplement)]
        public long AccountDate
        {
            get { return _AccountDate; }
            set { _AccountDate = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One reward line of a mission, keyed by MissionID. Tags 2–5 use the same layout as
    /// ActivityDegreeProp and UserLevelProp; only the tag-1 field differs.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MissionProp")]
    public class MissionProp : IExtensible
    {
        public MissionProp() { }

        private int _MissionID;
        [ProtoMember(1, IsRequired = true, Name = @"MissionID", DataFormat = DataFormat.TwosComplement)]
        public int MissionID
        {
            get { return _MissionID; }
            set { _MissionID = value; }
        }

        private int _PropType;
        [ProtoMember(2, IsRequired = true, Name = @"PropType", DataFormat = DataFormat.TwosComplement)]
        public int PropType
        {
            get { return _PropType; }
            set { _PropType = value; }
        }

        private double _PropAmount;
        /// <summary>
        /// The amount is a double, so fractional amounts can be carried. Because the field is
        /// required, an amount of 0.0 is still written.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"PropAmount", DataFormat = DataFormat.TwosComplement)]
        public double PropAmount
        {
            get { return _PropAmount; }
            set { _PropAmount = value; }
        }

        /// <summary>
        /// The field starts as "" to match DefaultValue(""). A value equal to that default is left
        /// off the wire, and a record without tag 4 reads back the same as a newly built one.
        /// </summary>
        private string _PropIconID = "";
        [ProtoMember(4, IsRequired = false, Name = @"PropIconID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string PropIconID
        {
            get { return _PropIconID; }
            set { _PropIconID = value; }
        }

        private string _PropName;
        /// <summary>
        /// PropName is required but has no initializer. A new instance holds null here until the
        /// sender assigns a name.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"PropName", DataFormat = DataFormat.Default)]
        public string PropName
        {
            get { return _PropName; }
            set { _PropName = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A mission record that includes per-user fields. Tags 1–10, 20–26 and 30 are grouped with
    /// gaps between them, and a tag number must never be reused for a different field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Mission")]
    public class Mission : IExtensible
    {
        public Mission() { }

        private int _MissionID;
        [ProtoMember(1, IsRequired = true, Name = @"MissionID", DataFormat = DataFormat.TwosComplement)]
        public int MissionID
        {
            get { return _MissionID; }
            set { _MissionID = value; }
        }

        private string _Name;
        [ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Description;
        [ProtoMember(3, IsRequired = true, Name = @"Description", DataFormat = DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private int _MinLevel;
        /// <summary>
        /// MinLevel is a plain int. Nothing in this class compares it with a user level; any such
        /// check happens wherever the record is produced or read.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"MinLevel", DataFormat = DataFormat.TwosComplement)]
        public int MinLevel
        {
            get { return _MinLevel; }
            set { _MinLevel = value; }
        }

        private int _MissionType;
        [ProtoMember(5, IsRequired = true, Name = @"MissionType", DataFormat = DataFormat.TwosComplement)]
        public int MissionType
        {
            get { return _MissionType; }
            set { _MissionType = value; }
        }

        private int _MaxProgress;
        /// <summary>
        /// MaxProgress and CurrentProgress (tag 21) are independent ints. A state such as 3 of 5 is
        /// left for readers to compute, and nothing here keeps CurrentProgress at or below
        /// MaxProgress.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"MaxProgress", DataFormat = DataFormat.TwosComplement)]
        public int MaxProgress
        {
            get { return _MaxProgress; }
            set { _MaxProgress = value; }
        }

        private int _IsTimeLimit;
        /// <summary>
        /// This is an int, not a bool, so values other than 0 and 1 decode unchanged. Readers must
        /// decide how to treat them.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name = @"IsTimeLimit", DataFormat = DataFormat.TwosComplement)]
        public int IsTimeLimit
        {
            get { return _IsTimeLimit; }
            set { _IsTimeLimit = value; }
        }

        private long _StartTime;
        /// <summary>
        /// StartTime and EndTime are longs with no unit fixed here, and nothing checks that EndTime
        /// comes after StartTime.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"StartTime", DataFormat = DataFormat.TwosComplement)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        private long _EndTime;
        [ProtoMember(9, IsRequired = true, Name = @"EndTime", DataFormat = DataFormat.TwosComplement)]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }

        private string _MissionIconID;
        /// <summary>
        /// The icon ID is a required string with no initializer, so it stays null until set, unlike
        /// PropIconID in the prop records.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"MissionIconID", DataFormat = DataFormat.Default)]
        public string MissionIconID
        {
            get { return _MissionIconID; }
            set { _MissionIconID = value; }
        }

        private long _UserID;
        /// <summary>
        /// Numbering jumps from 10 to 20 here. New fields must take unused tags, because changing
        /// an existing tag breaks peers that still read the old number.
        /// </summary>
        [ProtoMember(20, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _CurrentProgress;
        [ProtoMember(21, IsRequired = true, Name = @"CurrentProgress", DataFormat = DataFormat.TwosComplement)]
        public int CurrentProgress
        {
            get { return _CurrentProgress; }
            set { _CurrentProgress = value; }
        }

        private int _Status;
        /// <summary>
        /// Status is a bare int with no enum, so both ends must share the meaning of each value.
        /// </summary>
        [ProtoMember(22, IsRequired = true, Name = @"Status", DataFormat = DataFormat.TwosComplement)]
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private long _PerformedTime;
        [ProtoMember(23, IsRequired = true, Name = @"PerformedTime", DataFormat = DataFormat.TwosComplement)]
        public long PerformedTime
        {
            get { return _PerformedTime; }
            set { _PerformedTime = value; }
        }

        private long _ClaimedTime;
        [ProtoMember(24, IsRequired = true, Name = @"ClaimedTime", DataFormat = DataFormat.TwosComplement)]
        public long ClaimedTime
        {
            get { return _ClaimedTime; }
            set { _ClaimedTime = value; }
        }

        private int _Weight;
        /// <summary>
        /// Weight is carried as an int. Nothing in this class shows how it is used in ordering or
        /// selection.
        /// </summary>
        [ProtoMember(25, IsRequired = true, Name = @"Weight", DataFormat = DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        private string _RedirectPath;
        /// <summary>
        /// The required string has no initializer, so it stays null until assigned.
        /// </summary>
        [ProtoMember(26, IsRequired = true, Name = @"RedirectPath", DataFormat = DataFormat.Default)]
        public string RedirectPath
        {
            get { return _RedirectPath; }
            set { _RedirectPath = value; }
        }

        /// <summary>
        /// Tag 30 holds the reward list. It follows the same readonly-list pattern as ClaimedProps,
        /// so it appends on read and is never null.
        /// </summary>
        private readonly List<MissionProp> _Props = new List<MissionProp>();
        [ProtoMember(30, Name = @"Props", DataFormat = DataFormat.Default)]
        public List<MissionProp> Props
        {
            get { return _Props; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One reward line of an activity degree, keyed by DegreeID. Apart from that tag-1 field, the
    /// layout matches MissionProp.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ActivityDegreeProp")]
    public class ActivityDegreeProp : IExtensible
    {
        public ActivityDegreeProp() { }

        private int _DegreeID;
        [ProtoMember(1, IsRequired = true, Name = @"DegreeID", DataFormat = DataFormat.TwosComplement)]
        public int DegreeID
        {
            get { return _DegreeID; }
            set { _DegreeID = value; }
        }

        private int _PropType;
        [ProtoMember(2, IsRequired = true, Name = @"PropType", DataFormat = DataFormat.TwosComplement)]
        public int PropType
        {
            get { return _PropType; }
            set { _PropType = value; }
        }

        private double _PropAmount;
        /// <summary>
        /// The double amount is always written because the field is required, including 0.0.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"PropAmount", DataFormat = DataFormat.TwosComplement)]
        public double PropAmount
        {
            get { return _PropAmount; }
            set { _PropAmount = value; }
        }

        private string _PropIconID = "";
        /// <summary>
        /// As in MissionProp, the "" initializer matches DefaultValue(""), so an unset icon ID adds
        /// no bytes to the message.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"PropIconID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string PropIconID
        {
            get { return _PropIconID; }
            set { _PropIconID = value; }
        }

        private string _PropName;
        [ProtoMember(5, IsRequired = true, Name = @"PropName", DataFormat = DataFormat.Default)]
        public string PropName
        {
            get { return _PropName; }
            set { _PropName = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An activity degree record. Tags 1–6 are followed by 20–22 and a repeated tag 30, the same
    /// grouping Mission uses.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ActivityDegree")]
    public class ActivityDegree : IExtensible
    {
        public ActivityDegree() { }

        private int _DegreeID;
        [ProtoMember(1, IsRequired = true, Name = @"DegreeID", DataFormat = DataFormat.TwosComplement)]
        public int DegreeID
        {
            get { return _DegreeID; }
            set { _DegreeID = value; }
        }

        private int _PropType;
        [ProtoMember(2, IsRequired = true, Name = @"PropType", DataFormat = DataFormat.TwosComplement)]
        public int PropType
        {
            get { return _PropType; }
            set { _PropType = value; }
        }

        private string _DegreeName;
        [ProtoMember(3, IsRequired = true, Name = @"DegreeName", DataFormat = DataFormat.Default)]
        public string DegreeName
        {
            get { return _DegreeName; }
            set { _DegreeName = value; }
        }

        private string _Description;
        [ProtoMember(4, IsRequired = true, Name = @"Description", DataFormat = DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private string _DegreeIconID;
        [ProtoMember(5, IsRequired = true, Name = @"DegreeIconID", DataFormat = DataFormat.Default)]
        public string DegreeIconID
        {
            get { return _DegreeIconID; }
            set { _DegreeIconID = value; }
        }

        private int _DegreeStep;
        /// <summary>
        /// DegreeStep is an unchecked int with no bound against CurrentDegree at tag 21.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"DegreeStep", DataFormat = DataFormat.TwosComplement)]
        public int DegreeStep
        {
            get { return _DegreeStep; }
            set { _DegreeStep = value; }
        }

        private long _UserID;
        /// <summary>
        /// The tag number jumps from 6 to 20. Any field added later must avoid every tag already in
        /// use.
        /// </summary>
        [ProtoMember(20, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _CurrentDegree;
        /// <summary>
        /// CurrentDegree and Status are plain ints, so any value decodes unchanged.
        /// </summary>
        [ProtoMember(21, IsRequired = true, Name = @"CurrentDegree", DataFormat = DataFormat.TwosComplement)]
        public int CurrentDegree
        {
            get { return _CurrentDegree; }
            set { _CurrentDegree = value; }
        }

        private int _Status;
        [ProtoMember(22, IsRequired = true, Name = @"Status", DataFormat = DataFormat.TwosComplement)]
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private readonly List<ActivityDegreeProp> _Props = new List<ActivityDegreeProp>();
        /// <summary>
        /// The Props list is readonly and appended to during deserialization, so an empty tag-30
        /// section yields an empty list.
        /// </summary>
        [ProtoMember(30, Name = @"Props", DataFormat = DataFormat.Default)]
        public List<ActivityDegreeProp> Props
        {
            get { return _Props; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one amount for one user and prop type, tied to an AccountDate. All four tags are
    /// required scalars, so zeros are still written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ActivityDegreeAccount")]
    public class ActivityDegreeAccount : IExtensible
    {
        public ActivityDegreeAccount() { }

        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _PropType;
        [ProtoMember(2, IsRequired = true, Name = @"PropType", DataFormat = DataFormat.TwosComplement)]
        public int PropType
        {
            get { return _PropType; }
            set { _PropType = value; }
        }

        private double _PropAmount;
        /// <summary>
        /// The double amount is always encoded, including zero.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"PropAmount", DataFormat = DataFormat.TwosComplement)]
        public double PropAmount
        {
            get { return _PropAmount; }
            set { _PropAmount = value; }
        }

        private long _AccountDate;
        /// <summary>
        /// AccountDate is a long with the same varint encoding as
        /// GetExperienceLogRequest.AccountDate; no unit is fixed here.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"AccountDate", DataFormat = DataFormat.TwosComplement)]
        public long AccountDate
        {
            get { return _AccountDate; }
            set { _AccountDate = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One reward line tied to a user level. Apart from the tag-1 field, it has the same five-field
    /// layout as MissionProp and ActivityDegreeProp.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UserLevelProp")]
    public class UserLevelProp : IExtensible
    {
        public UserLevelProp() { }

        private int _UserLevel;
        /// <summary>
        /// UserLevel uses the same signed int type as TutorialLevelUpgradeRequest.UserLevel.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"UserLevel", DataFormat = DataFormat.TwosComplement)]
        public int UserLevel
        {
            get { return _UserLevel; }
            set { _UserLevel = value; }
        }

        private int _PropType;
        [ProtoMember(2, IsRequired = true, Name = @"PropType", DataFormat = DataFormat.TwosComplement)]
        public int PropType
        {
            get { return _PropType; }
            set { _PropType = value; }
        }

        private double _PropAmount;
        /// <summary>
        /// The double amount is required and is always written.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"PropAmount", DataFormat = DataFormat.TwosComplement)]
        public double PropAmount
        {
            get { return _PropAmount; }
            set { _PropAmount = value; }
        }

        private string _PropIconID = "";
        /// <summary>
        /// The empty-string initializer matches DefaultValue, so an unset icon ID is omitted when
        /// written and restored as "" when read.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"PropIconID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string PropIconID
        {
            get { return _PropIconID; }
            set { _PropIconID = value; }
        }

        private string _PropName;
        /// <summary>
        /// PropName is required and has no initializer, so it stays null until set.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"PropName", DataFormat = DataFormat.Default)]
        public string PropName
        {
            get { return _PropName; }
            set { _PropName = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
