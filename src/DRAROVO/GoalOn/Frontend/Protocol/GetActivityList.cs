/*
 * Defines the protobuf-net message shapes for requesting a user's activity list and getting it
 * back. GetActivityRequest carries the user, language and merchant selection. GetActivityResponse
 * wraps an optional ActivityList, whose repeated NewActivityItem entries hold display, timing,
 * match and reward values for each activity. Three further container types each wrap a repeated
 * ActivityItem, and ActivityBanners wraps a repeated ActivityBanner. None of the types hold logic:
 * the ProtoContract and ProtoMember attributes drive all serialization, and each type implements
 * IExtensible so fields it does not declare survive a read-and-write round trip.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // GetActivityRequest
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetActivityRequest")]
    public class GetActivityRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this parameterless constructor by default when deserializing. All
        /// three fields are required and have no initializers, so a fresh request holds 0 and the
        /// zero enum values until they are set.
        /// </summary>
        public GetActivityRequest()
        {
        }

        /// <summary>
        /// Wire tags, not member order or names, identify each field. With varint wire type, the
        /// key for tag 10 is (10 &lt;&lt; 3) | 0 = 80, a single byte, while tags 20 and 30 give
        /// keys 160 and 240, each needing two bytes. Renumbering a tag breaks compatibility with
        /// peers that still use the old number.
        /// </summary>
        private long _UserID;
        /// <summary>
        /// IsRequired makes protobuf-net write the value even when it is 0. TwosComplement means a
        /// plain varint, so a negative ID such as -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// The enum is written as the varint of its underlying numeric value, so renumbering
        /// LanguageType members changes what the other side reads.
        /// </summary>
        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        private MerchantType _MerchantType;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"MerchantType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MerchantType MerchantType
        {
            get { return _MerchantType; }
            set { _MerchantType = value; }
        }

        /// <summary>
        /// Holds fields read from the stream whose tags this class does not declare, so they are
        /// written back out unchanged. It stays null until protobuf-net asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its only field is optional with a null default, so a response without a list encodes as an
    /// empty message and decodes with List left null. Callers must check List before reading
    /// List.Items.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetActivityResponse")]
    public class GetActivityResponse : global::ProtoBuf.IExtensible
    {
        public GetActivityResponse() { }

        private ActivityList _List;
        /// <summary>
        /// Tag 1 with wire type 2 gives key (1 &lt;&lt; 3) | 2 = 10, one byte, followed by the byte
        /// length of the nested ActivityList.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ActivityList List
        {
            get { return _List; }
            set { _List = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // 活動/事件/公告/優惠資訊
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityEventBoard")]
    public class ActivityEventBoard : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ActivityEventBoard, ActivityEventActivity and ActivityPromotionBrochure share one
        /// layout, a repeated ActivityItem at tag 50. Bytes written from any one of them decode as
        /// any other; only the CLR type tells them apart.
        /// </summary>
        public ActivityEventBoard() { }

        /// <summary>
        /// The list is created once and has no setter, so it is never null. protobuf-net adds
        /// decoded items to this existing list, so deserializing into an instance that already has
        /// items appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityItem> _Items = new global::System.Collections.Generic.List<ActivityItem>();
        /// <summary>
        /// Each item is written as its own length-delimited entry with key (50 &lt;&lt; 3) | 2 =
        /// 402, which takes two bytes. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, Name = @"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityItem> Items
        {
            get { return _Items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // 活動/事件/公告/優惠資訊
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityEventActivity")]
    public class ActivityEventActivity : global::ProtoBuf.IExtensible
    {
        public ActivityEventActivity() { }

        /// <summary>
        /// Same get-only, never-null list as in ActivityEventBoard, with the same append-on-decode
        /// behavior.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityItem> _Items = new global::System.Collections.Generic.List<ActivityItem>();
        [global::ProtoBuf.ProtoMember(50, Name = @"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityItem> Items
        {
            get { return _Items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // 活動/事件/公告/優惠資訊
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityPromotionBrochure")]
    public class ActivityPromotionBrochure : global::ProtoBuf.IExtensible
    {
        public ActivityPromotionBrochure() { }

        /// <summary>
        /// Same get-only, never-null list as in ActivityEventBoard, with the same append-on-decode
        /// behavior.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityItem> _Items = new global::System.Collections.Generic.List<ActivityItem>();
        [global::ProtoBuf.ProtoMember(50, Name = @"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityItem> Items
        {
            get { return _Items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // ActivityItem 
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityItem")]
    public class ActivityItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The two strings here are optional and start as string.Empty. The numeric and enum fields
        /// are required, so they are always written, even at 0.
        /// </summary>
        public ActivityItem() { }

        private long _ActivityID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ActivityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ActivityID
        {
            get { return _ActivityID; }
            set { _ActivityID = value; }
        }

        private long _CreatedTime;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"CreatedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CreatedTime
        {
            get { return _CreatedTime; }
            set { _CreatedTime = value; }
        }

        /// <summary>
        /// DefaultValue("") together with IsRequired = false makes protobuf-net skip writing an
        /// empty name. A reader that finds the field absent keeps the string.Empty initializer, so
        /// an empty string and a missing field read back the same.
        /// </summary>
        private string _ActivityName = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"ActivityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ActivityName
        {
            get { return _ActivityName; }
            set { _ActivityName = value; }
        }

        /// <summary>
        /// ActivityType and ItemType are plain ints, not enums, so this class places no limit on
        /// their values.
        /// </summary>
        private int _ActivityType;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"ActivityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActivityType
        {
            get { return _ActivityType; }
            set { _ActivityType = value; }
        }

        private int _ItemType;
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name = @"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }

        /// <summary>
        /// ContentType is written as its enum's numeric value. Renumbering ActivityContentType
        /// members changes how existing bytes decode.
        /// </summary>
        private ActivityContentType _ContentType;
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name = @"ContentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityContentType ContentType
        {
            get { return _ContentType; }
            set { _ContentType = value; }
        }

        /// <summary>
        /// Written only when not empty, as with ActivityName. Nothing in the class ties this text
        /// to ContentType.
        /// </summary>
        private string _Content = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Wraps a repeated ActivityBanner at tag 10, each written as a length-delimited entry with key
    /// (10 &lt;&lt; 3) | 2 = 82. The get-only list is never null, and an empty list writes nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityBanners")]
    public class ActivityBanners : global::ProtoBuf.IExtensible
    {
        public ActivityBanners() { }

        private readonly global::System.Collections.Generic.List<ActivityBanner> _Banners = new global::System.Collections.Generic.List<ActivityBanner>();
        [global::ProtoBuf.ProtoMember(10, Name = @"Banners", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityBanner> Banners
        {
            get { return _Banners; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 首页Banner
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityBanner")]
    public class ActivityBanner : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are required. SceneID is a varint long, and BannerSourceAddress has no
        /// initializer, so a fresh banner holds 0 and null. Their keys, 80 and (11 &lt;&lt; 3) | 2
        /// = 90, each fit in one byte.
        /// </summary>
        public ActivityBanner() { }

        private long _SceneID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"SceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SceneID
        {
            get { return _SceneID; }
            set { _SceneID = value; }
        }

        private string _BannerSourceAddress;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"BannerSourceAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BannerSourceAddress
        {
            get { return _BannerSourceAddress; }
            set { _BannerSourceAddress = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // NewActivityItem 
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NewActivityItem")]
    public class NewActivityItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All twenty fields are required and numbered 1 to 20. Keys for tags up to 15 fit in one
        /// byte, and tags 16 to 20 need two. The string fields have no initializers and stay null
        /// on a fresh instance until set.
        /// </summary>
        public NewActivityItem() { }

        /// <summary>
        /// Carried as a string, unlike the long ActivityID of ActivityItem, so values cannot move
        /// between the two types without conversion.
        /// </summary>
        private string _ActivityId;
        /// <summary>
        /// 活動ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ActivityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ActivityId
        {
            get { return _ActivityId; }
            set { _ActivityId = value; }
        }

        private int _ActivityType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ActivityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActivityType
        {
            get { return _ActivityType; }
            set { _ActivityType = value; }
        }

        private string _Url;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        private string _Title;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// StartTime, EndTime and MatchStartTime are longs with no unit or epoch fixed in this
        /// code. The class does not check that StartTime precedes EndTime, and any pair is written
        /// as given.
        /// </summary>
        private long _StartTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        private long _EndTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }

        /// <summary>
        /// A bool is written as varint 0 or 1. Because the field is required, false is still
        /// written.
        /// </summary>
        private bool _IsTimeLimit;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"IsTimeLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsTimeLimit
        {
            get { return _IsTimeLimit; }
            set { _IsTimeLimit = value; }
        }

        private string _Image;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"Image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        private string _PrefabName;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"PrefabName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PrefabName
        {
            get { return _PrefabName; }
            set { _PrefabName = value; }
        }

        private string _PopupPageName;
        /// <summary>
        /// 彈窗顯示的頁面名稱
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"PopupPageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PopupPageName
        {
            get { return _PopupPageName; }
            set { _PopupPageName = value; }
        }

        /// <summary>
        /// Typed as int rather than bool, so any 32-bit value, not only 0 or 1, is carried
        /// unchanged.
        /// </summary>
        private int _IsCoinsTournament;
        /// <summary>
        /// 是否是金幣錦標賽
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"IsCoinsTournament", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsCoinsTournament
        {
            get { return _IsCoinsTournament; }
            set { _IsCoinsTournament = value; }
        }

        /// <summary>
        /// MatchID, HomeTeamID, AwayTeamID and TournamentDefinitionID are all required, so they are
        /// written even for an item whose values are all 0.
        /// </summary>
        private long _MatchID;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchID
        {
            get { return _MatchID; }
            set { _MatchID = value; }
        }

        private long _HomeTeamID;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"HomeTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long HomeTeamID
        {
            get { return _HomeTeamID; }
            set { _HomeTeamID = value; }
        }

        private long _AwayTeamID;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"AwayTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long AwayTeamID
        {
            get { return _AwayTeamID; }
            set { _AwayTeamID = value; }
        }

        private long _TournamentDefinitionID;
        /// <summary>
        /// 对应的锦标赛玩法Id
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long TournamentDefinitionID
        {
            get { return _TournamentDefinitionID; }
            set { _TournamentDefinitionID = value; }
        }

        /// <summary>
        /// Stored as a long with no range check. The class itself neither sorts nor compares items
        /// by it.
        /// </summary>
        private long _Weight;
        /// <summary>
        /// 權重
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        private string _RewardID;
        /// <summary>
        /// 獎勵ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"RewardID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RewardID
        {
            get { return _RewardID; }
            set { _RewardID = value; }
        }

        private long _MatchStartTime;
        /// <summary>
        /// 比賽開始時間
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"MatchStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchStartTime
        {
            get { return _MatchStartTime; }
            set { _MatchStartTime = value; }
        }  

        private string _HomeTeamName;
        /// <summary>
        /// 主場球隊名稱
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"HomeTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HomeTeamName
        {
            get { return _HomeTeamName; }
            set { _HomeTeamName = value; }
        }

        private string _AwayTeamName;
        /// <summary>
        /// 客場球隊名稱
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"AwayTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AwayTeamName
        {
            get { return _AwayTeamName; }
            set { _AwayTeamName = value; }
        }
         
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds the NewActivityItem entries that GetActivityResponse.List returns, at tag 10 with key
    /// 82. The get-only list is never null and decoded items are appended to it. An empty list
    /// writes no bytes, which decodes the same as a list never sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityList")]
    public class ActivityList : global::ProtoBuf.IExtensible
    {
        public ActivityList() { }

        private readonly global::System.Collections.Generic.List<NewActivityItem> _Items = new global::System.Collections.Generic.List<NewActivityItem>();
        [global::ProtoBuf.ProtoMember(10, Name = @"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NewActivityItem> Items
        {
            get { return _Items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
