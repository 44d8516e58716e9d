/*
 * Defines the protobuf-net wire contracts for four kinds of promotion data: match, recharge,
 * first-recharge and exchange. Each collection type wraps a list of promotions. Each promotion
 * pairs a PromotionCommonInfo with its own item list, and items carry missions or props in turn,
 * so one serializer call on the outer type reads or writes the whole tree. The classes only hold
 * values behind plain properties and perform no checks. Each one implements IExtensible, so fields
 * it does not map survive a read-then-write round trip. Wire identity rests on the ProtoMember tag
 * numbers, not on property names.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionMatchItem")]
    public partial class PromotionMatchItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One entry of a match promotion. A fresh instance has zero numbers, false flags, and null
        /// ItemDescription and MatchItem. Deserialization fills these by tag number, and this class
        /// does not check that the references are set before it is written.
        /// </summary>
        public PromotionMatchItem() {}
        
        private long _PromotionID;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is 0, so a reader
        /// always sees an explicit value. TwosComplement sends it as a plain varint: 300 takes two
        /// bytes, while any negative ID takes ten because the sign bits run through all 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        private long _MatchID;
        /// <summary>
        /// Only the number 2 goes on the wire, so renaming the property keeps compatibility.
        /// Renumbering the tag breaks decoding against peers that still use the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchID
        {
            get { return _MatchID; }
            set { _MatchID = value; }
        }
        private string _ItemDescription;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ItemDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ItemDescription
        {
            get { return _ItemDescription; }
            set { _ItemDescription = value; }
        }
        /// <summary>
        /// This is a 32-bit value with the same varint encoding, so a negative index is
        /// sign-extended and also costs ten bytes on the wire.
        /// </summary>
        private int _MatchItemIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MatchItemIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MatchItemIndex
        {
            get { return _MatchItemIndex; }
            set { _MatchItemIndex = value; }
        }
        /// <summary>
        /// Because the field is required, false is still written, as a one-byte varint 0, rather
        /// than being left off the wire.
        /// </summary>
        private bool _IsTournament;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"IsTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsTournament
        {
            get { return _IsTournament; }
            set { _IsTournament = value; }
        }
        /// <summary>
        /// This is a nested message written length-prefixed under tag 6. Its inner fields follow
        /// the Tournament contract, not this class.
        /// </summary>
        private Tournament _MatchItem;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MatchItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Tournament MatchItem
        {
            get { return _MatchItem; }
            set { _MatchItem = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not map, such as ones added by a newer peer. It
        /// stays null until protobuf-net asks for it with createIfMissing true, so a message with
        /// no unknown fields allocates nothing here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so the accessor is reachable only through
        /// an IExtensible reference. Extensible.GetExtensionObject creates the store in the ref
        /// field on first need and returns that same store afterwards.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionMatch")]
    public partial class PromotionMatch : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One match promotion: the common info under tag 1, repeated items and missions under tags
        /// 2 and 3, then a redirection path and two counts.
        /// </summary>
        public PromotionMatch() {}
        
        private PromotionCommonInfo _PromotionCommonInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PromotionCommonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PromotionCommonInfo PromotionCommonInfo
        {
            get { return _PromotionCommonInfo; }
            set { _PromotionCommonInfo = value; }
        }
        /// <summary>
        /// The list is created once and never replaced, because there is no setter. protobuf-net
        /// therefore adds decoded items to this same list, and deserializing into an instance that
        /// already holds items appends to them. An empty list writes nothing, and a message without
        /// tag 2 leaves the list empty, never null.
        /// </summary>
        private readonly List<PromotionMatchItem> _Items = new List<PromotionMatchItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionMatchItem> Items
        {
            get { return _Items; }
        }
        /// <summary>
        /// This follows the same get-only rule as Items. Mission entries keep the order in which
        /// they were added or decoded.
        /// </summary>
        private readonly List<PromotionMatchMission> _Missions = new List<PromotionMatchMission>();
        [global::ProtoBuf.ProtoMember(3, Name=@"Missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionMatchMission> Missions
        {
            get { return _Missions; }
        }
        /// <summary>
        /// The path is required but starts as null, because the constructor leaves it unset. The
        /// caller has to assign it before the message is built for sending.
        /// </summary>
        private string _RedirectionPath;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RedirectionPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RedirectionPath
        {
            get { return _RedirectionPath; }
            set { _RedirectionPath = value; }
        }
        /// <summary>
        /// The count is sent exactly as set. It is not derived from Items.Count, so the two can
        /// differ.
        /// </summary>
        private int _MatchCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MatchCount
        {
            get { return _MatchCount; }
            set { _MatchCount = value; }
        }
        /// <summary>
        /// This class does not check MinJoinMatchCount against MatchCount; both pass through
        /// unchanged.
        /// </summary>
        private int _MinJoinMatchCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MinJoinMatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MinJoinMatchCount
        {
            get { return _MinJoinMatchCount; }
            set { _MinJoinMatchCount = value; }
        }
        /// <summary>
        /// Each class keeps its own unknown-field store, so unknown fields stay attached to the
        /// message level at which they arrived.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionMatchCollection")]
    public partial class PromotionMatchCollection : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A top-level wrapper whose only mapped content is repeated tag 1. Each PromotionMatch is
        /// written as its own length-prefixed entry in list order, and decoding keeps that order.
        /// </summary>
        public PromotionMatchCollection() {}
        
        /// <summary>
        /// The list is get-only, so callers fill it with Add. Decoding into an existing collection
        /// appends to the promotions already present.
        /// </summary>
        private readonly List<PromotionMatch> _Promotions = new List<PromotionMatch>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Promotions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionMatch> Promotions
        {
            get { return _Promotions; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRechargeItem")]
    public partial class PromotionRechargeItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Mixes required and optional fields. Tags 6 to 8 are optional, each with a default that
        /// matches its field initializer, and the other mapped tags are required. No property maps
        /// tag 4, so a tag 4 value from a peer goes into the extension store and is written back
        /// from there.
        /// </summary>
        public PromotionRechargeItem() {}
        
        private long _RechargeItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RechargeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RechargeItemID
        {
            get { return _RechargeItemID; }
            set { _RechargeItemID = value; }
        }
        private string _RechargeItemDescription;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RechargeItemDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RechargeItemDescription
        {
            get { return _RechargeItemDescription; }
            set { _RechargeItemDescription = value; }
        }
        private double _RechargeTargetAmount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RechargeTargetAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double RechargeTargetAmount
        {
            get { return _RechargeTargetAmount; }
            set { _RechargeTargetAmount = value; }
        }
        private bool _IsConvention;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"IsConvention", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsConvention
        {
            get { return _IsConvention; }
            set { _IsConvention = value; }
        }
        /// <summary>
        /// The field is optional, with DefaultValue 0 and an initializer of 0. protobuf-net skips
        /// writing it while it equals 0, and a reader that sees no tag 6 keeps the initializer. As
        /// a result, 0 and absent cannot be told apart.
        /// </summary>
        private int _MerchantID = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MerchantID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MerchantID
        {
            get { return _MerchantID; }
            set { _MerchantID = value; }
        }
        /// <summary>
        /// The field starts as string.Empty, matching DefaultValue(""). An empty value is not
        /// written, and a message without tag 7 reads back as an empty string rather than null.
        /// </summary>
        private string _MerchantItemID = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"MerchantItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string MerchantItemID
        {
            get { return _MerchantItemID; }
            set { _MerchantItemID = value; }
        }
        /// <summary>
        /// The same optional-default rule applies: a price of 0 is not sent, and it reads back as 0
        /// when absent.
        /// </summary>
        private double _MerchantPrice = default(double);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"MerchantPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double MerchantPrice
        {
            get { return _MerchantPrice; }
            set { _MerchantPrice = value; }
        }
        /// <summary>
        /// This tag is required even though it comes after optional tags 6 to 8. The tag order and
        /// whether a field is required are independent in protobuf.
        /// </summary>
        private long _PromotionID;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        private string _RedirectionPath;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"RedirectionPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RedirectionPath
        {
            get { return _RedirectionPath; }
            set { _RedirectionPath = value; }
        }
        /// <summary>
        /// The limit is only carried on the wire; nothing in this class counts uses against it.
        /// </summary>
        private int _MaxTimesPerUser;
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
        /// <summary>
        /// The missions list for this item is get-only and never null, like the other repeated
        /// fields in this file. Decoding appends to whatever it already holds.
        /// </summary>
        private readonly List<PromotionRechargeItemMission> _Missions = new List<PromotionRechargeItemMission>();
        [global::ProtoBuf.ProtoMember(13, Name=@"Missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionRechargeItemMission> Missions
        {
            get { return _Missions; }
        }

        /// <summary>
        /// This price is required, unlike MerchantPrice under tag 8. It is therefore written even
        /// when 0, while a zero MerchantPrice drops off the wire entirely.
        /// </summary>
        private double _MerchantOriginalPrice;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"MerchantOriginalPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantOriginalPrice
        {
            get { return _MerchantOriginalPrice; }
            set { _MerchantOriginalPrice = value; }
        }
        /// <summary>
        /// The discount is carried as text next to the numeric MerchantPriceDiscount under tag 16.
        /// Neither value is computed from the other or from the prices here, so they agree only if
        /// the sender sets them so.
        /// </summary>
        private string _MerchantPriceDiscountPercent;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"MerchantPriceDiscountPercent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MerchantPriceDiscountPercent
        {
            get { return _MerchantPriceDiscountPercent; }
            set { _MerchantPriceDiscountPercent = value; }
        }
        private double _MerchantPriceDiscount;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"MerchantPriceDiscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantPriceDiscount
        {
            get { return _MerchantPriceDiscount; }
            set { _MerchantPriceDiscount = value; }
        }
        /// <summary>
        /// This store is separate from the one in PromotionRecharge. Unknown fields read inside an
        /// item stay with that item.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRechargeItemMission")]
    public partial class PromotionRechargeItemMission : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The state of one mission attached to a recharge item: its reward props, its status and
        /// progress, and two timestamps. Every mapped scalar is required, so each one is written
        /// even at 0.
        /// </summary>
        public PromotionRechargeItemMission() {}
        
        private long _MissionID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MissionID
        {
            get { return _MissionID; }
            set { _MissionID = value; }
        }
        /// <summary>
        /// This list is get-only and starts empty, so a mission without props sends nothing under
        /// tag 2.
        /// </summary>
        private readonly List<PromotionProp> _Props = new List<PromotionProp>();
        [global::ProtoBuf.ProtoMember(2, Name=@"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionProp> Props
        {
            get { return _Props; }
        }

        /// <summary>
        /// The enum goes on the wire as the varint of its integer value, not as its member name.
        /// </summary>
        private PromotionMissionStatus _Status;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PromotionMissionStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// This value is not clamped to MaxProgress under tag 7. A ratio such as 3 of 5 must be
        /// worked out by the reader from the two values.
        /// </summary>
        private double _CurrentProgress;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CurrentProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double CurrentProgress
        {
            get { return _CurrentProgress; }
            set { _CurrentProgress = value; }
        }
        /// <summary>
        /// This is a required long, so an unset time is sent as an explicit 0 rather than being
        /// left off the wire.
        /// </summary>
        private long _PerformedTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PerformedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PerformedTime
        {
            get { return _PerformedTime; }
            set { _PerformedTime = value; }
        }
        /// <summary>
        /// ClaimedTime is set independently of PerformedTime. This class does not order the two
        /// times.
        /// </summary>
        private long _ClaimedTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ClaimedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClaimedTime
        {
            get { return _ClaimedTime; }
            set { _ClaimedTime = value; }
        }
        /// <summary>
        /// This value is sent after the timestamps because of its tag number, 7. Field order on the
        /// wire follows the tags, not the meaning of the fields.
        /// </summary>
        private double _MaxProgress;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"MaxProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MaxProgress
        {
            get { return _MaxProgress; }
            set { _MaxProgress = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRecharge")]
    public partial class PromotionRecharge : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One recharge promotion: the common info under tag 1 and its repeated items under tag 2.
        /// </summary>
        public PromotionRecharge() {}
        
        private PromotionCommonInfo _PromotionCommonInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PromotionCommonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PromotionCommonInfo PromotionCommonInfo
        {
            get { return _PromotionCommonInfo; }
            set { _PromotionCommonInfo = value; }
        }
        /// <summary>
        /// This list is get-only and appended to on decode. Each PromotionRechargeItem also carries
        /// its own PromotionID under tag 9, which is not synced with anything in this class.
        /// </summary>
        private readonly List<PromotionRechargeItem> _Items = new List<PromotionRechargeItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionRechargeItem> Items
        {
            get { return _Items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRechargeCollection")]
    public partial class PromotionRechargeCollection : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wraps repeated PromotionRecharge entries under tag 1, using the same pattern as
        /// PromotionMatchCollection.
        /// </summary>
        public PromotionRechargeCollection() {}
        
        private readonly List<PromotionRecharge> _Promotions = new List<PromotionRecharge>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Promotions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionRecharge> Promotions
        {
            get { return _Promotions; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRechargeFirst")]
    public partial class PromotionRechargeFirst : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A flat first-recharge promotion with no item list. Unlike PromotionRechargeItem, its
        /// merchant fields under tags 2 to 4 are required. Its time window under tags 7 and 8 is
        /// optional and defaults to 0.
        /// </summary>
        public PromotionRechargeFirst() {}
        
        private PromotionCommonInfo _PromotionCommonInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PromotionCommonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PromotionCommonInfo PromotionCommonInfo
        {
            get { return _PromotionCommonInfo; }
            set { _PromotionCommonInfo = value; }
        }
        private int _MerchantID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MerchantID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MerchantID
        {
            get { return _MerchantID; }
            set { _MerchantID = value; }
        }
        /// <summary>
        /// This field is required and starts as null, unlike the optional MerchantItemID in
        /// PromotionRechargeItem, whose initializer is an empty string.
        /// </summary>
        private string _MerchantItemID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MerchantItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MerchantItemID
        {
            get { return _MerchantItemID; }
            set { _MerchantItemID = value; }
        }
        private double _MerchantPrice;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MerchantPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantPrice
        {
            get { return _MerchantPrice; }
            set { _MerchantPrice = value; }
        }
        private double _OriginalPrice;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"OriginalPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double OriginalPrice
        {
            get { return _OriginalPrice; }
            set { _OriginalPrice = value; }
        }
        private double _Coins;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Coins
        {
            get { return _Coins; }
            set { _Coins = value; }
        }
        /// <summary>
        /// The field is optional with a default of 0, so a start time of 0 is not written. A
        /// message without tag 7 reads back as 0.
        /// </summary>
        private long _StartTime = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        /// <summary>
        /// The same default rule as StartTime applies. This class does not check that EndTime is
        /// after StartTime.
        /// </summary>
        private long _EndTime = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        /// <summary>
        /// This is an int rather than a bool, so any integer passes through. This class gives its
        /// values no meaning and does not tie it to whether StartTime or EndTime is set.
        /// </summary>
        private int _IsTimeLimit;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"IsTimeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsTimeLimit
        {
            get { return _IsTimeLimit; }
            set { _IsTimeLimit = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private string _PromotionTitle;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"PromotionTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PromotionTitle
        {
            get { return _PromotionTitle; }
            set { _PromotionTitle = value; }
        }
        /// <summary>
        /// The field is required, so a weight of 0 is still sent. This class does not rank or sort
        /// by it.
        /// </summary>
        private int _Weight;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionExchangeItem")]
    public partial class PromotionExchangeItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The mapped tags are 1 to 7, 10, 13 to 18, 21, 22 and 25. Values under any other tag go
        /// into the extension store and are written back unchanged.
        /// </summary>
        public PromotionExchangeItem() {}
        
        private long _ExchangeItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ExchangeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ExchangeItemID
        {
            get { return _ExchangeItemID; }
            set { _ExchangeItemID = value; }
        }
        private long _PromotionID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        private string _ItemDescription;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ItemDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ItemDescription
        {
            get { return _ItemDescription; }
            set { _ItemDescription = value; }
        }
        /// <summary>
        /// The enum is sent as its integer value, like Status under tag 25.
        /// </summary>
        private PromotionExchangeMode _ExchangeMode;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ExchangeMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PromotionExchangeMode ExchangeMode
        {
            get { return _ExchangeMode; }
            set { _ExchangeMode = value; }
        }
        /// <summary>
        /// The private limit and its counter under tag 21 are both int. The public limit under tag
        /// 6 and its counter under tag 22 are both long, so each limit and counter pair shares a
        /// width.
        /// </summary>
        private int _MaxTimesPrivate;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MaxTimesPrivate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxTimesPrivate
        {
            get { return _MaxTimesPrivate; }
            set { _MaxTimesPrivate = value; }
        }
        private long _MaxTimesPublic;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MaxTimesPublic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MaxTimesPublic
        {
            get { return _MaxTimesPublic; }
            set { _MaxTimesPublic = value; }
        }
        /// <summary>
        /// This is a required nested message that starts as null. Both SourceProp and TargetProp
        /// use the PromotionProp contract, but under different tags, 7 and 10.
        /// </summary>
        private PromotionProp _SourceProp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"SourceProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PromotionProp SourceProp
        {
            get { return _SourceProp; }
            set { _SourceProp = value; }
        }
        private PromotionProp _TargetProp;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TargetProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PromotionProp TargetProp
        {
            get { return _TargetProp; }
            set { _TargetProp = value; }
        }
        /// <summary>
        /// The field is optional with a default of 0. It is not sent while it is 0, and it reads
        /// back as 0 when tag 13 is absent.
        /// </summary>
        private double _TargetPropOriginalPrice = default(double);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"TargetPropOriginalPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double TargetPropOriginalPrice
        {
            get { return _TargetPropOriginalPrice; }
            set { _TargetPropOriginalPrice = value; }
        }
        /// <summary>
        /// This text field starts as an empty string, matching DefaultValue(""). It is left off the
        /// wire while empty and is not computed from TargetPropOriginalPrice.
        /// </summary>
        private string _ReducePercent = string.Empty;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ReducePercent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ReducePercent
        {
            get { return _ReducePercent; }
            set { _ReducePercent = value; }
        }
        /// <summary>
        /// The flag is sent independently of EnableStartDate and EnableEndDate. This class does not
        /// combine the flag and the dates into a single answer.
        /// </summary>
        private bool _IsEnable;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"IsEnable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsEnable
        {
            get { return _IsEnable; }
            set { _IsEnable = value; }
        }
        private long _EnableStartDate;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"EnableStartDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EnableStartDate
        {
            get { return _EnableStartDate; }
            set { _EnableStartDate = value; }
        }
        private long _EnableEndDate;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"EnableEndDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EnableEndDate
        {
            get { return _EnableEndDate; }
            set { _EnableEndDate = value; }
        }
        private int _Weight;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        /// <summary>
        /// This is a required int, written even at 0. Nothing here increments it or compares it
        /// with MaxTimesPrivate.
        /// </summary>
        private int _PrivateExchangedTimes;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"PrivateExchangedTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PrivateExchangedTimes
        {
            get { return _PrivateExchangedTimes; }
            set { _PrivateExchangedTimes = value; }
        }
        /// <summary>
        /// This is a long, so it can hold counts beyond the int range of the private counter.
        /// </summary>
        private long _PublicExchangedTimes;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"PublicExchangedTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PublicExchangedTimes
        {
            get { return _PublicExchangedTimes; }
            set { _PublicExchangedTimes = value; }
        }
        /// <summary>
        /// The status sits at the highest mapped tag, 25, and is written last because protobuf-net
        /// emits fields in tag order.
        /// </summary>
        private PromotionExchangeItemStatus _Status;
        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PromotionExchangeItemStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionExchange")]
    public partial class PromotionExchange : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One exchange promotion: the common info under tag 1 and its repeated exchange items
        /// under tag 2.
        /// </summary>
        public PromotionExchange() {}
        
        private PromotionCommonInfo _PromotionCommonInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PromotionCommonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PromotionCommonInfo PromotionCommonInfo
        {
            get { return _PromotionCommonInfo; }
            set { _PromotionCommonInfo = value; }
        }
        /// <summary>
        /// This list is get-only and starts empty. Decoding into a reused instance appends to the
        /// items it already holds.
        /// </summary>
        private readonly List<PromotionExchangeItem> _Items = new List<PromotionExchangeItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionExchangeItem> Items
        {
            get { return _Items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionExchangeCollection")]
    public partial class PromotionExchangeCollection : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The outermost wrapper for exchange promotions, holding repeated PromotionExchange
        /// entries under tag 1 in list order.
        /// </summary>
        public PromotionExchangeCollection() {}
        
        private readonly List<PromotionExchange> _Promotions = new List<PromotionExchange>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Promotions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PromotionExchange> Promotions
        {
            get { return _Promotions; }
        }

        /// <summary>
        /// This store keeps unknown top-level fields, separate from the stores in the nested
        /// promotions and items.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
