#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRAROVO.GoalOn.Frontend.Protocol
{

    /// <summary>
    /// A single discount entry. Its tags go up in steps of ten, from 10 to 150, so a new field can
    /// take a number inside a gap without renumbering the existing ones. Both ends of a connection
    /// must keep the same tag numbers, or fields decode into the wrong properties.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DiscountItem")]
    public class DiscountItem : global::ProtoBuf.IExtensible
    {
        private int _DiscountID;
        /// <summary>
        /// With IsRequired = true, protobuf-net writes DiscountID even when it is 0, so a receiver
        /// always gets an explicit value for this tag. The same applies to every other required
        /// member in this file.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"DiscountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DiscountID
        {
            get { return _DiscountID; }
            set { _DiscountID = value; }
        }
        private int _MerchantID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"MerchantID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MerchantID
        {
            get { return _MerchantID; }
            set { _MerchantID = value; }
        }
        private string _MerchantItemID;
        /// <summary>
        /// Strings use the Default format, which writes them as length-prefixed UTF-8 under tag 30.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"MerchantItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MerchantItemID
        {
            get { return _MerchantItemID; }
            set { _MerchantItemID = value; }
        }
        private string _PresentItemID;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"PresentItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PresentItemID
        {
            get { return _PresentItemID; }
            set { _PresentItemID = value; }
        }
        private double _MerchantPrice;
        /// <summary>
        /// MerchantPrice and PresentPrice are separate required doubles; nothing in this class
        /// computes either one from the other or checks them against each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name = @"MerchantPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantPrice
        {
            get { return _MerchantPrice; }
            set { _MerchantPrice = value; }
        }
        private double _PresentPrice;
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name = @"PresentPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double PresentPrice
        {
            get { return _PresentPrice; }
            set { _PresentPrice = value; }
        }
        private double _Coins;
        /// <summary>
        /// Coins is a required double, so it is sent even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name = @"Coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Coins
        {
            get { return _Coins; }
            set { _Coins = value; }
        }
        private long _StartTime;
        /// <summary>
        /// StartTime is optional and its DefaultValue is 0, so protobuf-net leaves the field out
        /// when the value is 0. A message without tag 80 decodes to 0. For example, StartTime = 0
        /// sends nothing, and the receiver cannot tell that apart from a sender that never set the
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        private long _EndTime;
        /// <summary>
        /// EndTime follows the same rule as StartTime. A zero value is not written, and a missing
        /// tag 90 reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        private int _IsSellOut;
        /// <summary>
        /// IsSellOut is an int, not a bool, so any integer is carried unchanged. This class does
        /// not limit the value to 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name = @"IsSellOut", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsSellOut
        {
            get { return _IsSellOut; }
            set { _IsSellOut = value; }
        }
        private DiscountType _Type;
        /// <summary>
        /// The DiscountType enum is written as its integer value. Renumbering DiscountType members
        /// therefore changes what peers decode for values already on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DiscountType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _IsTimeLimit;
        /// <summary>
        /// IsTimeLimit is another int flag with no range check here. StartTime and EndTime are
        /// still written or omitted according to their own default rule, whatever this flag holds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name = @"IsTimeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsTimeLimit
        {
            get { return _IsTimeLimit; }
            set { _IsTimeLimit = value; }
        }
        private int _Frequency;
        /// <summary>
        /// Frequency is a required int under tag 130, and nothing here gives it units or a range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(130, IsRequired = true, Name = @"Frequency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Frequency
        {
            get { return _Frequency; }
            set { _Frequency = value; }
        }
        private string _Description;
        /// <summary>
        /// Description is required under tag 140. Its initial value is null, unlike the optional
        /// strings in RecordUserLogRequest, which start as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(140, IsRequired = true, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private double _DiscountPercent;
        /// <summary>
        /// DiscountPercent is stored on its own and is not derived from the price fields in this
        /// class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(150, IsRequired = true, Name = @"DiscountPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double DiscountPercent
        {
            get { return _DiscountPercent; }
            set { _DiscountPercent = value; }
        }
        /// <summary>
        /// Holds the storage for unknown fields, and starts as null. Extensible.GetExtensionObject
        /// creates it only when createIfMissing is true, so a message with no unknown fields never
        /// allocates it. Data stored here during deserialization is written out again when the
        /// object is serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A wrapper message that carries a repeated field of discount items under tag 10.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DiscountList")]
    public class DiscountList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly, created with the object, and has no setter. protobuf-net therefore
        /// adds decoded items into this same list. Deserializing an empty message gives an empty
        /// list, never null, and an empty list writes no bytes for tag 10. Merging into an existing
        /// instance appends to the items already in the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DiscountItem> _List = new global::System.Collections.Generic.List<DiscountItem>();
        [global::ProtoBuf.ProtoMember(10, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DiscountItem> List
        {
            get { return _List; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A request whose four fields, tags 1 to 4, are all required, so all of them are always on the
    /// wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecordBehaviorRequest")]
    public class RecordBehaviorRequest : global::ProtoBuf.IExtensible
    {
        private int _ModuleID;
        /// <summary>
        /// ModuleID and SubModuleID are plain ints; this class sets no range for either.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ModuleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ModuleID
        {
            get { return _ModuleID; }
            set { _ModuleID = value; }
        }
        private int _SubModuleID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"SubModuleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SubModuleID
        {
            get { return _SubModuleID; }
            set { _SubModuleID = value; }
        }
        private long _ClientID;
        /// <summary>
        /// ClientID is a long written as a varint, so small values take fewer bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private string _BehaviorDescription;
        /// <summary>
        /// BehaviorDescription is free text with no length limit in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BehaviorDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BehaviorDescription
        {
            get { return _BehaviorDescription; }
            set { _BehaviorDescription = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A two-field request that pairs a client id with an ad id string, both required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecordAdsIDRequest")]
    public class RecordAdsIDRequest : global::ProtoBuf.IExtensible
    {
        private long _ClientID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private string _AdsID;
        /// <summary>
        /// AdsID is stored as given, with no format check here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AdsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AdsID
        {
            get { return _AdsID; }
            set { _AdsID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A log record with four required fields at tags 1 to 4, followed by two optional strings at
    /// tags 5 and 6 that can be left out of the wire form.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecordUserLogRequest")]
    public class RecordUserLogRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        /// <summary>
        /// UserID is a long, the same type used for user ids in the board messages below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private string _NickName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }
        private string _LogType;
        /// <summary>
        /// LogType is a string rather than an enum, so any text passes through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"LogType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LogType
        {
            get { return _LogType; }
            set { _LogType = value; }
        }
        private string _LogDescription;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"LogDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LogDescription
        {
            get { return _LogDescription; }
            set { _LogDescription = value; }
        }
        /// <summary>
        /// The initial value string.Empty matches DefaultValue(""), which keeps write and read
        /// consistent. An empty LogStack is not written, and a message without tag 5 reads back as
        /// "" rather than null. For example, a log with no stack sends only tags 1 to 4 plus any
        /// non-empty Reserve.
        /// </summary>
        private string _LogStack = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"LogStack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string LogStack
        {
            get { return _LogStack; }
            set { _LogStack = value; }
        }
        private string _Reserve = string.Empty;
        /// <summary>
        /// Reserve uses the same empty-string default as LogStack: "" is left out of the wire form,
        /// and a missing tag 6 decodes to "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Reserve", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Reserve
        {
            get { return _Reserve; }
            set { _Reserve = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A response with a single required flag under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecordUserLogResponse")]
    public class RecordUserLogResponse : global::ProtoBuf.IExtensible
    {
        private bool _IsLoged;
        /// <summary>
        /// A bool with the Default format is written as a varint 0 or 1. Because it is required,
        /// false is still sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"IsLoged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsLoged
        {
            get { return _IsLoged; }
            set { _IsLoged = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A board request with four required fields: user id, week selector, language and board
    /// version. PnlBoardRequest, TournamentBoardRequest and SlotBoardRequest use the same tags 1 to
    /// 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WinningBoardRequest")]
    public class WinningBoardRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _LastOrCurrentWeek;
        /// <summary>
        /// LastOrCurrentWeek is a plain int with no range or enum check in this class, so the
        /// meaning of each value is set by the code that reads it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LastOrCurrentWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LastOrCurrentWeek
        {
            get { return _LastOrCurrentWeek; }
            set { _LastOrCurrentWeek = value; }
        }
        private LanguageType _Language;
        /// <summary>
        /// The LanguageType enum is written as its integer value, like DiscountType above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private string _BoardVersion;
        /// <summary>
        /// BoardVersion is a required string that the matching WinningBoardResponse also carries
        /// under tag 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BoardVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BoardVersion
        {
            get { return _BoardVersion; }
            set { _BoardVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A board response with a user id, three repeated lists (rankings, bonuses and banners) and
    /// one required sub-message for the caller's own entry. Its tag layout matches the Pnl and
    /// Tournament responses; only the ranking item type differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WinningBoardResponse")]
    public class WinningBoardResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        /// <summary>
        /// Rankings is a readonly list that protobuf-net fills with one WinningBoardItem for each
        /// tag-2 entry it reads. An empty board writes nothing here and decodes to an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WinningBoardItem> _Rankings = new global::System.Collections.Generic.List<WinningBoardItem>();
        [global::ProtoBuf.ProtoMember(2, Name = @"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WinningBoardItem> Rankings
        {
            get { return _Rankings; }
        }

        private readonly global::System.Collections.Generic.List<BoardBonus> _Bonuses = new global::System.Collections.Generic.List<BoardBonus>();
        /// <summary>
        /// BoardBonus under tag 3 and BoardBonusBanner under tag 4 are the same types used by the
        /// other board responses in this file.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"Bonuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoardBonus> Bonuses
        {
            get { return _Bonuses; }
        }

        private readonly global::System.Collections.Generic.List<BoardBonusBanner> _Banners = new global::System.Collections.Generic.List<BoardBonusBanner>();
        /// <summary>
        /// Like Rankings, Banners has no setter. Code that fills it must call Add on the existing
        /// list, because it cannot assign a new one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"Banners", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoardBonusBanner> Banners
        {
            get { return _Banners; }
        }

        private WinningBoardItem _SelfRanking;
        /// <summary>
        /// SelfRanking is a nested message, so its reference stays null until it is set or decoded,
        /// even though the member is marked required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public WinningBoardItem SelfRanking
        {
            get { return _SelfRanking; }
            set { _SelfRanking = value; }
        }
        private string _BoardVersion;
        /// <summary>
        /// BoardVersion sits at tag 6 here, while the request puts it at tag 4, so the two tags are
        /// not interchangeable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"BoardVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BoardVersion
        {
            get { return _BoardVersion; }
            set { _BoardVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same four tags and types as WinningBoardRequest, so the bytes from either request
    /// decode cleanly into the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PnlBoardRequest")]
    public class PnlBoardRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _LastOrCurrentWeek;
        /// <summary>
        /// LastOrCurrentWeek keeps tag 2, matching the other board requests.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LastOrCurrentWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LastOrCurrentWeek
        {
            get { return _LastOrCurrentWeek; }
            set { _LastOrCurrentWeek = value; }
        }
        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private string _BoardVersion;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BoardVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BoardVersion
        {
            get { return _BoardVersion; }
            set { _BoardVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mirrors WinningBoardResponse tag for tag, except that the ranking entries are PnlBoardItem.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PnlBoardResponse")]
    public class PnlBoardResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private readonly global::System.Collections.Generic.List<PnlBoardItem> _Rankings = new global::System.Collections.Generic.List<PnlBoardItem>();
        /// <summary>
        /// The repeated tag 2 holds PnlBoardItem entries, appended in wire order into this readonly
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PnlBoardItem> Rankings
        {
            get { return _Rankings; }
        }

        private readonly global::System.Collections.Generic.List<BoardBonus> _Bonuses = new global::System.Collections.Generic.List<BoardBonus>();
        /// <summary>
        /// Bonuses and Banners are shared types across all three board responses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"Bonuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoardBonus> Bonuses
        {
            get { return _Bonuses; }
        }

        private readonly global::System.Collections.Generic.List<BoardBonusBanner> _Banners = new global::System.Collections.Generic.List<BoardBonusBanner>();
        [global::ProtoBuf.ProtoMember(4, Name = @"Banners", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoardBonusBanner> Banners
        {
            get { return _Banners; }
        }

        private PnlBoardItem _SelfRanking;
        /// <summary>
        /// SelfRanking uses the same PnlBoardItem type as the Rankings list, and is null until it
        /// is assigned or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PnlBoardItem SelfRanking
        {
            get { return _SelfRanking; }
            set { _SelfRanking = value; }
        }
        private string _BoardVersion;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"BoardVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BoardVersion
        {
            get { return _BoardVersion; }
            set { _BoardVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Another board request with the shared tag 1 to 4 layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TournamentBoardRequest")]
    public class TournamentBoardRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _LastOrCurrentWeek;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LastOrCurrentWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LastOrCurrentWeek
        {
            get { return _LastOrCurrentWeek; }
            set { _LastOrCurrentWeek = value; }
        }
        private LanguageType _Language;
        /// <summary>
        /// Language is required, so the enum's integer value is sent even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private string _BoardVersion;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BoardVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BoardVersion
        {
            get { return _BoardVersion; }
            set { _BoardVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same layout as the other board responses, with TournamentBoardItem as the ranking
    /// type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TournamentBoardResponse")]
    public class TournamentBoardResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private readonly global::System.Collections.Generic.List<TournamentBoardItem> _Rankings = new global::System.Collections.Generic.List<TournamentBoardItem>();
        /// <summary>
        /// Tournament rankings arrive as repeated tag-2 entries, appended in order to this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TournamentBoardItem> Rankings
        {
            get { return _Rankings; }
        }

        private readonly global::System.Collections.Generic.List<BoardBonus> _Bonuses = new global::System.Collections.Generic.List<BoardBonus>();
        [global::ProtoBuf.ProtoMember(3, Name = @"Bonuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoardBonus> Bonuses
        {
            get { return _Bonuses; }
        }

        private readonly global::System.Collections.Generic.List<BoardBonusBanner> _Banners = new global::System.Collections.Generic.List<BoardBonusBanner>();
        [global::ProtoBuf.ProtoMember(4, Name = @"Banners", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoardBonusBanner> Banners
        {
            get { return _Banners; }
        }

        private TournamentBoardItem _SelfRanking;
        /// <summary>
        /// A single TournamentBoardItem for the requesting user; it is null until set or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TournamentBoardItem SelfRanking
        {
            get { return _SelfRanking; }
            set { _SelfRanking = value; }
        }
        private string _BoardVersion;
        /// <summary>
        /// BoardVersion is required at tag 6, as in the other board responses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"BoardVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BoardVersion
        {
            get { return _BoardVersion; }
            set { _BoardVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Keeps UserID at tag 1 and Language at tag 3 like the board requests, but puts LastReadTime
    /// at tag 2 and has no BoardVersion field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetBoardBonusRequest")]
    public class GetBoardBonusRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private long _LastReadTime;
        /// <summary>
        /// LastReadTime is a long timestamp value; this class does not check it against any clock.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LastReadTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LastReadTime
        {
            get { return _LastReadTime; }
            set { _LastReadTime = value; }
        }
        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns only a user id and a list of bonus messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetBoardBonusResponse")]
    public class GetBoardBonusResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private readonly global::System.Collections.Generic.List<BoardBonusMessage> _Bonuses = new global::System.Collections.Generic.List<BoardBonusMessage>();
        /// <summary>
        /// Tag 2 is not declared in this message, so the bonus list is read and written under tag
        /// 3. A tag-2 field sent by a peer would end up in the extension storage, not in this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"Bonuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoardBonusMessage> Bonuses
        {
            get { return _Bonuses; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses the shared board request layout at tags 1 to 4 and adds SlotMachineID at tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SlotBoardRequest")]
    public class SlotBoardRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _LastOrCurrentWeek;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LastOrCurrentWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LastOrCurrentWeek
        {
            get { return _LastOrCurrentWeek; }
            set { _LastOrCurrentWeek = value; }
        }
        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private string _BoardVersion;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BoardVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BoardVersion
        {
            get { return _BoardVersion; }
            set { _BoardVersion = value; }
        }
        private int _SlotMachineID;
        /// <summary>
        /// SlotMachineID is required, so it is written even when it is 0. It is the only field that
        /// sets this request apart from the other board requests.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"SlotMachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SlotMachineID
        {
            get { return _SlotMachineID; }
            set { _SlotMachineID = value; }
        }
        /// <summary>
        /// As in the other messages, unknown tags read from the wire are stored here and written
        /// again on output, so a field a peer adds survives a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
