/*
 * Declares protobuf-net message contracts: plain property bags with no logic, each written to and
 * read from the protobuf wire format by protobuf-net according to its ProtoMember tags. One group
 * nests promotion data: a PromotionConsumeCollection holds PromotionConsume entries, each holds
 * PromotionConsumeItem entries, those hold PromotionConsumeItemMission entries, and those hold
 * PromotionProp lists. PromotionInfo carries two required kind fields plus optional detail
 * objects. The remaining classes are slot-machine message shapes, and several of them reuse the
 * same tag numbers for matching fields. No class shares state with another, and none requires any
 * order of calls beyond setting values before writing.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {

    #region Messages

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionInfo")]
    public partial class PromotionInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor to create the object before it fills
        /// properties from the stream, so each field starts at its initializer or type default. The
        /// class keeps no rule tying PromotionType to which of the optional detail objects (tags 3
        /// to 9) is set.
        /// </summary>
        public PromotionInfo() {}

        private DRAROVO.GoalOn.Frontend.Protocol.PromotionProperty _PromotionProperty;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this member even when it holds its default
        /// value. TwosComplement selects plain varint encoding, so a value of 0 still costs two
        /// bytes: a one-byte key of 8 ((1 &lt;&lt; 3) | 0) and then a zero byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PromotionProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionProperty PromotionProperty
        {
            get { return _PromotionProperty; }
            set { _PromotionProperty = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.PromotionType _PromotionType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PromotionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionType PromotionType
        {
            get { return _PromotionType; }
            set { _PromotionType = value; }
        }

        /// <summary>
        /// This optional detail object starts null, and DefaultValue(null) matches that start, so
        /// protobuf-net writes nothing for it while it is null. A reader that finds no tag 3 leaves
        /// it null. Tags 4 to 9 below follow the same pattern, so code reading a PromotionInfo must
        /// null-check each detail object rather than rely on PromotionType.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionSignIn _SignInPromotion = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SignInPromotion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionSignIn SignInPromotion
        {
            get { return _SignInPromotion; }
            set { _SignInPromotion = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.PromotionMatch _MatchPromotion = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MatchPromotion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionMatch MatchPromotion
        {
            get { return _MatchPromotion; }
            set { _MatchPromotion = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.PromotionRecharge _RechargePromotion = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"RechargePromotion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionRecharge RechargePromotion
        {
            get { return _RechargePromotion; }
            set { _RechargePromotion = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.PromotionRechargeFirst _RechargeFirstPromotion = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"RechargeFirstPromotion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionRechargeFirst RechargeFirstPromotion
        {
            get { return _RechargeFirstPromotion; }
            set { _RechargeFirstPromotion = value; }
        }

        /// <summary>
        /// Notice uses the same optional, null-when-absent pattern as the promotion detail objects
        /// around it, but it holds a different nested type.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.NoticeItem _Notice = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.NoticeItem Notice
        {
            get { return _Notice; }
            set { _Notice = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.PromotionExchange _ExchangePromotion = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ExchangePromotion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionExchange ExchangePromotion
        {
            get { return _ExchangePromotion; }
            set { _ExchangePromotion = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.PromotionConsume _ConsumePromotion = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ConsumePromotion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionConsume ConsumePromotion
        {
            get { return _ConsumePromotion; }
            set { _ConsumePromotion = value; }
        }

        private string _MessageID;
        /// <summary>
        /// A string uses wire type 2 (length-delimited), so tag 10 gives the key (10 &lt;&lt; 3) |
        /// 2 = 82. That fits in one byte, and the UTF-8 bytes follow a varint length prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MessageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MessageID
        {
            get { return _MessageID; }
            set { _MessageID = value; }
        }

        /// <summary>
        /// Weight is a required int in varint form. A small positive value such as 5 encodes as the
        /// single byte 0x05. A negative value is sign-extended to 64 bits on the wire and always
        /// takes 10 bytes.
        /// </summary>
        private int _Weight;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        private bool _HideRedPoint;
        /// <summary>
        /// Because the member is required, false is still written: key 96 ((12 &lt;&lt; 3) | 0)
        /// followed by a 0 byte. A receiver therefore always sees an explicit value for this flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"HideRedPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool HideRedPoint
        {
            get { return _HideRedPoint; }
            set { _HideRedPoint = value; }
        }

        private bool _HasClaimableReward;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"HasClaimableReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool HasClaimableReward
        {
            get { return _HasClaimableReward; }
            set { _HasClaimableReward = value; }
        }

        private long _PromotionID;
        /// <summary>
        /// Tags identify fields; declaration order does not. The jump from 13 to 21 leaves 14 to 20
        /// unused. Tags above 15 need a two-byte key, so this one encodes as (21 &lt;&lt; 3) | 0 =
        /// 168, written as the varint 0xA8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        /// <summary>
        /// Holds fields from the stream whose tags match no member of this class, so an object that
        /// is read and then written again keeps them. It stays null until protobuf-net asks for it
        /// with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. It passes the field by ref to
        /// Extensible.GetExtensionObject, which creates and stores a buffer when createIfMissing is
        /// true and the field is null, and otherwise returns the current value, which may be null.
        /// Every class below repeats this member unchanged.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionConsumeItem")]
    public partial class PromotionConsumeItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One entry inside PromotionConsume.Items. It carries its own PromotionID at tag 3,
        /// distinct from PromotionInfo's tag 21, and the class does nothing to keep the two in
        /// step.
        /// </summary>
        public PromotionConsumeItem() {}


        private long _ConsumeItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ConsumeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ConsumeItemID
        {
            get { return _ConsumeItemID; }
            set { _ConsumeItemID = value; }
        }

        private string _ConsumeItemDescription;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ConsumeItemDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ConsumeItemDescription
        {
            get { return _ConsumeItemDescription; }
            set { _ConsumeItemDescription = value; }
        }

        private long _PromotionID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        /// <summary>
        /// This read-only list has no setter. protobuf-net appends decoded elements to the existing
        /// instance through the getter, and callers change contents with Clear and Add rather than
        /// assignment. The list starts empty, so Missions is never null through this property. An
        /// empty list writes no bytes. It is declared before tags 4 and 5, but the wire order
        /// follows the tag numbers, not the source order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsumeItemMission> _Missions = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsumeItemMission>();
        [global::ProtoBuf.ProtoMember(6, Name=@"Missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsumeItemMission> Missions
        {
            get { return _Missions; }
        }

        private string _RedirectionPath;
        /// <summary>
        /// A required string at tag 4. The key (4 &lt;&lt; 3) | 2 = 34 takes one byte, followed by
        /// the length-prefixed text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RedirectionPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RedirectionPath
        {
            get { return _RedirectionPath; }
            set { _RedirectionPath = value; }
        }

        private int _Weight;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionConsumeItemMission")]
    public partial class PromotionConsumeItemMission : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One mission inside PromotionConsumeItem.Missions. It holds identity and text fields, a
        /// nested Props list, a Status value, and progress, time and limit numbers. It performs no
        /// checks among any of them.
        /// </summary>
        public PromotionConsumeItemMission() {}


        private long _MissionID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MissionID
        {
            get { return _MissionID; }
            set { _MissionID = value; }
        }

        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Description;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Same read-only, starts-empty list pattern as Missions: decoded PromotionProp entries are
        /// appended to this instance, and a mission with no props writes nothing for tag 4.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionProp> _Props = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionProp>();
        [global::ProtoBuf.ProtoMember(4, Name=@"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionProp> Props
        {
            get { return _Props; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.PromotionMissionStatus _Status;
        /// <summary>
        /// Status is required, so its value is always written, even the enum member numbered 0 that
        /// a new instance starts with.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionMissionStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private int _ConsumePropType;
        /// <summary>
        /// ConsumePropType is a plain int, not an enum, so no set of allowed values is checked
        /// here. Any int, including a negative one, round-trips as written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ConsumePropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ConsumePropType
        {
            get { return _ConsumePropType; }
            set { _ConsumePropType = value; }
        }

        private double _CurrentProgress;
        /// <summary>
        /// CurrentProgress, MaxProgress (tag 8) and TotalProgress (tag 14) are three independent
        /// doubles. The class computes no ratio and enforces no bound such as current not exceeding
        /// max, so any such rule belongs to the code that fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"CurrentProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double CurrentProgress
        {
            get { return _CurrentProgress; }
            set { _CurrentProgress = value; }
        }

        private double _MaxProgress;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"MaxProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MaxProgress
        {
            get { return _MaxProgress; }
            set { _MaxProgress = value; }
        }

        private long _PerformedTime;
        /// <summary>
        /// PerformedTime and ClaimedTime (tag 10) are required longs, so a value of 0 on a new
        /// instance is written explicitly. Nothing here defines their unit or epoch.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"PerformedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PerformedTime
        {
            get { return _PerformedTime; }
            set { _PerformedTime = value; }
        }

        private long _ClaimedTime;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClaimedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClaimedTime
        {
            get { return _ClaimedTime; }
            set { _ClaimedTime = value; }
        }

        private int _MaxTimesPerUser;
        /// <summary>
        /// A required int limit. Its meaning for 0 or negative values is not decided by this class,
        /// which only carries the number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"MaxTimesPerUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxTimesPerUser
        {
            get { return _MaxTimesPerUser; }
            set { _MaxTimesPerUser = value; }
        }

        private int _Weight;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        private string _MissionIconID;
        /// <summary>
        /// MissionIconID is a string even though its name suggests an identifier, unlike the long
        /// MissionID at tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"MissionIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MissionIconID
        {
            get { return _MissionIconID; }
            set { _MissionIconID = value; }
        }

        private double _TotalProgress;
        /// <summary>
        /// TotalProgress has tag 14, the second-to-last tag whose key still fits in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"TotalProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double TotalProgress
        {
            get { return _TotalProgress; }
            set { _TotalProgress = value; }
        }
        /// <summary>
        /// Same per-instance store for unrecognised tags as in PromotionInfo, so a mission
        /// round-trips fields it does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionConsume")]
    public partial class PromotionConsume : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One promotion of the consume kind. It pairs a single common-info object with a list of
        /// PromotionConsumeItem entries. PromotionInfo.ConsumePromotion and
        /// PromotionConsumeCollection.Promotions both hold this type.
        /// </summary>
        public PromotionConsume() {}

        /// <summary>
        /// This member is marked required but starts null and has no DefaultValue attribute. It
        /// stays null until a caller assigns it or a reader meets tag 1, so code reading it must
        /// null-check.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionCommonInfo _PromotionCommonInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PromotionCommonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionCommonInfo PromotionCommonInfo
        {
            get { return _PromotionCommonInfo; }
            set { _PromotionCommonInfo = value; }
        }
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsumeItem> _Items = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsumeItem>();
        /// <summary>
        /// Items follows the read-only list pattern: decoding appends PromotionConsumeItem entries
        /// to this instance, which is never replaced.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsumeItem> Items
        {
            get { return _Items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionConsumeCollection")]
    public partial class PromotionConsumeCollection : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A wrapper whose only content is a repeated list of PromotionConsume. It lets a whole set
        /// of consume promotions travel as one message.
        /// </summary>
        public PromotionConsumeCollection() {}

        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsume> _Promotions = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsume>();
        /// <summary>
        /// Repeated tag 1. Each element is written as its own length-delimited entry, so an empty
        /// collection encodes as zero bytes. On read, entries are appended in stream order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"Promotions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionConsume> Promotions
        {
            get { return _Promotions; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSlotMachineRequest")]
    public partial class GetSlotMachineRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Its three fields use tags 10, 20 and 30. Only tag 10 has a one-byte key; 20 and 30 need
        /// two-byte keys.
        /// </summary>
        public GetSlotMachineRequest() {}

        private string _Version;
        /// <summary>
        /// A string at tag 10: key (10 &lt;&lt; 3) | 2 = 82, one byte, then the length-prefixed
        /// text. GetSlotMachineResponse uses the same tag for its Version.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.SlotMachineType _MachineType;
        /// <summary>
        /// MachineType is required, so the enum value is always written as a varint, including the
        /// zero member a new request starts with.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MachineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.SlotMachineType MachineType
        {
            get { return _MachineType; }
            set { _MachineType = value; }
        }

        private long _UserID;
        /// <summary>
        /// Key (30 &lt;&lt; 3) | 0 = 240 is above 127, so it takes two bytes: 0xF0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSlotMachineResponse")]
    public partial class GetSlotMachineResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Version (10) and MachineType (20) use the same tags as in GetSlotMachineRequest, but
        /// UserID moves from 30 to 40 and tag 30 here holds the SlotMachines list. Request bytes
        /// read as this type would therefore fail to fill UserID and would meet a varint where a
        /// length-delimited list entry is expected.
        /// </summary>
        public GetSlotMachineResponse() {}

        private long _UserID;
        /// <summary>
        /// Tag 40 gives the key (40 &lt;&lt; 3) | 0 = 320, a two-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private string _Version;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.SlotMachineType _MachineType;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MachineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.SlotMachineType MachineType
        {
            get { return _MachineType; }
            set { _MachineType = value; }
        }
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachine> _SlotMachines = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachine>();
        /// <summary>
        /// Tag 30 is repeated and length-delimited. Each SlotMachine entry is appended to this
        /// read-only list in stream order, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, Name=@"SlotMachines", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachine> SlotMachines
        {
            get { return _SlotMachines; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSlotCoinRequest")]
    public partial class GetSlotCoinRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// UserID, MachineID and CoinType use tags 10, 20 and 30. GetSlotCoinResponse declares the
        /// same three tags with the same types.
        /// </summary>
        public GetSlotCoinRequest() {}

        private long _UserID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MachineID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType _CoinType;
        /// <summary>
        /// CoinType is typed as IncentiveRewardType and always written because it is required. The
        /// class does not limit which members of that enum may appear.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"CoinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType CoinType
        {
            get { return _CoinType; }
            set { _CoinType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSlotCoinResponse")]
    public partial class GetSlotCoinResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Because tags 10, 20 and 30 match GetSlotCoinRequest field for field, bytes written from
        /// a request and read as this type fill UserID, MachineID and CoinType and leave Coins
        /// empty.
        /// </summary>
        public GetSlotCoinResponse() {}

        private long _UserID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MachineID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType _CoinType;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"CoinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType CoinType
        {
            get { return _CoinType; }
            set { _CoinType = value; }
        }
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachineCoin> _Coins = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachineCoin>();
        /// <summary>
        /// Coins uses the read-only list pattern at tag 40, with two-byte keys.
        /// UpgradeSlotMachineCoinResponse carries a list of the same element type under tag 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, Name=@"Coins", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachineCoin> Coins
        {
            get { return _Coins; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpinSlotMachineRequest")]
    public partial class SpinSlotMachineRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 10, 20 and 30 are required. Tag 50 is optional and is left out of the stream while
        /// it holds 0.
        /// </summary>
        public SpinSlotMachineRequest() {}

        private long _UserID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MachineID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }

        private double _BetAmount;
        /// <summary>
        /// BetAmount is a double. The class places no sign or range check on it, so 0 or a negative
        /// amount passes through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"BetAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double BetAmount
        {
            get { return _BetAmount; }
            set { _BetAmount = value; }
        }

        /// <summary>
        /// Optional with DefaultValue 0, so protobuf-net omits it when it is 0. A reader that finds
        /// no tag 50 keeps the initializer value 0, so a receiver cannot tell an explicit 0 from an
        /// absent value. When written, its key (50 &lt;&lt; 3) | 0 = 400 takes two bytes.
        /// </summary>
        private long _SlotMachineCoinID = default(long);
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"SlotMachineCoinID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long SlotMachineCoinID
        {
            get { return _SlotMachineCoinID; }
            set { _SlotMachineCoinID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpinSlotMachineResponse")]
    public partial class SpinSlotMachineResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries UserID and MachineID under the same tags as SpinSlotMachineRequest, then two
        /// tables, a payout amount, an optional Account, an error code and an optional win flag.
        /// </summary>
        public SpinSlotMachineResponse() {}

        private long _UserID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MachineID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachinePaytableItem> _Paytable = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachinePaytableItem>();
        /// <summary>
        /// Paytable (tag 30) and PayoutTable (tag 40) are separate read-only lists of different
        /// element types. The class keeps no link between positions in one and positions in the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, Name=@"Paytable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachinePaytableItem> Paytable
        {
            get { return _Paytable; }
        }
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachinePayoutItem> _PayoutTable = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachinePayoutItem>();
        [global::ProtoBuf.ProtoMember(40, Name=@"PayoutTable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachinePayoutItem> PayoutTable
        {
            get { return _PayoutTable; }
        }

        private double _Payout;
        /// <summary>
        /// Payout is a single double stored apart from the PayoutTable entries. Nothing here checks
        /// that it equals any sum of them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"Payout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Payout
        {
            get { return _Payout; }
            set { _Payout = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.Account _Account = null;
        /// <summary>
        /// Optional reference at tag 60. It is omitted while null, and a reader that finds no tag
        /// 60 leaves it null, so callers must null-check Account.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        private DRAROVO.GoalOn.Frontend.Protocol.SlotMachineErrorCode _ErrorCode;
        /// <summary>
        /// ErrorCode is required, so a response always carries an explicit code, including the
        /// enum's zero member that a new instance holds until it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.SlotMachineErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        private int _IsBigWin = default(int);
        /// <summary>
        /// An int rather than a bool, with DefaultValue 0. It is omitted when 0, and any nonzero
        /// value, such as 1 or 2, is written as a varint and read back unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"IsBigWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int IsBigWin
        {
            get { return _IsBigWin; }
            set { _IsBigWin = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpgradeSlotMachineCoinRequest")]
    public partial class UpgradeSlotMachineCoinRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Its fields use tags 1, 2, 5, 6 and 7, leaving 3 and 4 unused.
        /// UpgradeSlotMachineCoinResponse repeats these five tags with the same types.
        /// </summary>
        public UpgradeSlotMachineCoinRequest() {}

        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MachineID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }

        private int _SourcePropType;
        /// <summary>
        /// SourcePropType and TargetPropType (tag 7) are plain ints, not enums. Any values,
        /// including equal source and target, pass through without checks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SourcePropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SourcePropType
        {
            get { return _SourcePropType; }
            set { _SourcePropType = value; }
        }

        private long _SourcePropAmount;
        /// <summary>
        /// SourcePropAmount is a required long. A negative amount would encode as a 10-byte varint,
        /// and the class does not reject it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"SourcePropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SourcePropAmount
        {
            get { return _SourcePropAmount; }
            set { _SourcePropAmount = value; }
        }

        private int _TargetPropType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"TargetPropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TargetPropType
        {
            get { return _TargetPropType; }
            set { _TargetPropType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpgradeSlotMachineCoinResponse")]
    public partial class UpgradeSlotMachineCoinResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Because tags 1, 2, 5, 6 and 7 match UpgradeSlotMachineCoinRequest, request bytes read as
        /// this type fill those five fields. The response-only amounts at tags 11 and 12 then stay
        /// 0, and Coins stays empty.
        /// </summary>
        public UpgradeSlotMachineCoinResponse() {}

        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _MachineID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }

        private int _SourcePropType;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SourcePropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SourcePropType
        {
            get { return _SourcePropType; }
            set { _SourcePropType = value; }
        }

        private long _SourcePropAmount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"SourcePropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SourcePropAmount
        {
            get { return _SourcePropAmount; }
            set { _SourcePropAmount = value; }
        }

        private int _TargetPropType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"TargetPropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TargetPropType
        {
            get { return _TargetPropType; }
            set { _TargetPropType = value; }
        }

        private long _SourcePropConsumeAmount;
        /// <summary>
        /// SourcePropConsumeAmount sits beside the echoed SourcePropAmount at tag 6. The class
        /// computes neither amount from the other and does not compare them with TargetPropAmount.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"SourcePropConsumeAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SourcePropConsumeAmount
        {
            get { return _SourcePropConsumeAmount; }
            set { _SourcePropConsumeAmount = value; }
        }

        private long _TargetPropAmount;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"TargetPropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long TargetPropAmount
        {
            get { return _TargetPropAmount; }
            set { _TargetPropAmount = value; }
        }
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachineCoin> _Coins = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachineCoin>();
        /// <summary>
        /// Tag 15 is the highest tag whose key, (15 &lt;&lt; 3) | 2 = 122, fits in one byte. Coins
        /// otherwise follows the read-only, starts-empty list pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"Coins", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.SlotMachineCoin> Coins
        {
            get { return _Coins; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same unknown-field passthrough as every other class here. A null extensionObject is
        /// returned as null unless createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

}
