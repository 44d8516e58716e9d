/*
 * Defines protobuf-net message contracts for ticket templates, ticket purchases, ticket change
 * notices and tournament queries. Each class is a plain data holder that the serializer fills and
 * reads by tag number. Requests and responses come in pairs. Each response carries back
 * identifying fields of its request, such as ClientID, Denomination, Coins, UserID, MatchID,
 * Language or RequestType, next to the result. Every class keeps an IExtension slot, so fields
 * with tags it does not know are kept through a read and a rewrite. Repeated fields are readonly
 * lists created with the object, so a message with no entries reads back as an empty list rather
 * than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // 请求一个模板
    [ProtoContract(Name = @"GetTicketTemplateRequest")]
    [Serializable]
    public class GetTicketTemplateRequest : IExtensible
    {
        /// <summary>
        /// Field 1 is marked required, so it is written even when zero. A negative value takes ten
        /// bytes on the wire, because TwosComplement writes a plain varint instead of ZigZag.
        /// </summary>
        private long _ClientID;
		private LanguageType _Language;
        /// <summary>
        /// Starts null and holds any unknown fields the serializer meets while reading, so they can
        /// be written back out unchanged.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Gives the serializer a parameterless constructor for creating an empty instance before
        /// it sets members from the stream.
        /// </summary>
        public GetTicketTemplateRequest() {}

        /// <summary>
        /// Tag 1 with varint wire type gives the single key byte 0x08. Peers decode by tag number,
        /// not by property name, so changing the number breaks decoding by any peer still using the
        /// old one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = DataFormat.TwosComplement)]
        public long ClientID { get { return _ClientID; } set { _ClientID = value; } }
        
		/// <summary>
		/// The enum goes on the wire as the varint of its underlying number, so renumbering
		/// LanguageType members changes what peers decode.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        /// <summary>
        /// This is an explicit interface implementation, reachable only through an IExtensible
        /// reference. The serializer calls it to store or fetch unknown fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Creates the store only when createIfMissing is true and the field is still null.
            // Otherwise it returns the current field, which stays null when nothing unknown was
            // read.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回一个模板
    [ProtoContract(Name = @"GetTicketTemplateResponse")]
    [Serializable]
    public class GetTicketTemplateResponse : IExtensible
    {
        /// <summary>
        /// Echoes the requesting client's ID. Because it is required, it is written even when zero.
        /// </summary>
        private long _ClientID;
        /// <summary>
        /// Readonly and created here, so deserializing adds decoded templates to this list instead
        /// of replacing it, and a response with no templates reads back as an empty list. Merging a
        /// second stream into the same instance appends to the items already there.
        /// </summary>
        private readonly List<TicketTemplate> _Templates = new List<TicketTemplate>();
        private IExtension extensionObject;
        
        public GetTicketTemplateResponse() {}
        
        /// <summary>
        /// Tags are scoped to each message, so tag 1 here does not clash with tag 1 in other
        /// classes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = DataFormat.TwosComplement)]
        public long ClientID {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        
        /// <summary>
        /// A repeated field with no IsRequired. Each TicketTemplate is written as its own
        /// length-delimited entry under tag 2, and nothing is written when the list is empty.
        /// </summary>
        [ProtoMember(2, Name = @"Templates", DataFormat = DataFormat.Default)]
        public List<TicketTemplate> Templates {
            // Getter only: callers fill the response by adding to this list, never by assigning a
            // new one.
            get { return _Templates; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same extension-store hook as on the request. Each message instance keeps its own
            // separate store.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 购买一个票
    [ProtoContract(Name = @"BuyTicketRequest")]
    [Serializable]
    public class BuyTicketRequest : IExtensible
    {
        /// <summary>
        /// The client making the purchase. BuyTicketResponse repeats it under the same tag 1.
        /// </summary>
        private long _ClientID;
		/// <summary>
		/// Has the same type and name as TicketTemplate.Denomination. This class does no lookup
		/// against any template.
		/// </summary>
		private int _Denomination;
        /// <summary>
        /// A double, so values such as 0.1 are not exact in binary floating point, and equality
        /// tests on it can fail for amounts that print the same.
        /// </summary>
        private double _Coins;
        private IExtension extensionObject;

        public BuyTicketRequest() {}

        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = DataFormat.TwosComplement)]
        public long ClientID { get { return _ClientID; } set { _ClientID = value; } }
        
		/// <summary>
		/// All three fields are required, so every BuyTicketRequest on the wire carries tags 1, 2
		/// and 3, including any that are zero.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"Denomination", DataFormat = DataFormat.TwosComplement)]
        public  int Denomination { get { return _Denomination; } set { _Denomination = value; } }  
        
		[ProtoMember(3, IsRequired = true, Name = @"Coins", DataFormat = DataFormat.TwosComplement)]
        public double Coins { get { return _Coins; } set { _Coins = value; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Unknown tags from a sender with more fields land here and are written back if this
            // object is serialized again.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回购买结果
    [ProtoContract(Name = @"BuyTicketResponse")]
    [Serializable]
    public class BuyTicketResponse : IExtensible
    {
        /// <summary>
        /// Fields 1 to 3 mirror BuyTicketRequest tag for tag, so a handler can copy them across
        /// unchanged and a client can match the reply to its purchase.
        /// </summary>
        private long _ClientID;
		private int _Denomination;
        private double _Coins;
        /// <summary>
        /// The purchase outcome, sent as the varint of the BuyTicketErrorCode number. Because it is
        /// required, the default member is written too.
        /// </summary>
        private BuyTicketErrorCode _ErrorCode;
        /// <summary>
        /// The Account travels as a nested message under tag 5. Nothing in this class creates one,
        /// so it stays null until it is assigned.
        /// </summary>
        private Account _Account;
        private IExtension extensionObject;

        public BuyTicketResponse() {}

        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = DataFormat.TwosComplement)]
        public long ClientID { get { return _ClientID; } set { _ClientID = value; } }
		
		[ProtoMember(2, IsRequired = true, Name = @"Denomination", DataFormat = DataFormat.TwosComplement)]
        public  int Denomination { get { return _Denomination; } set { _Denomination = value; } }   
        
		[ProtoMember(3, IsRequired = true, Name = @"Coins", DataFormat = DataFormat.TwosComplement)]
        public double Coins { get { return _Coins; } set { _Coins = value; } }
        
		[ProtoMember(4, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public BuyTicketErrorCode ErrorCode { get { return _ErrorCode; } set {_ErrorCode = value; } }

		/// <summary>
		/// For a class type, DataFormat.Default means a length-delimited sub-message containing
		/// Account's own fields.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"Account", DataFormat = DataFormat.Default)]
        public Account Account { get { return _Account; } set {_Account = value; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 请求活动模板
    [ProtoContract(Name = @"GetTicketTemplateForActivityRequest")]
    [Serializable]
    public class GetTicketTemplateForActivityRequest : IExtensible
    {
        private long _ClientID;
		private LanguageType _Language;
        /// <summary>
        /// A count held as a double. This class puts no bounds on it, so zero, fractional or
        /// negative values pass through as sent.
        /// </summary>
        private double _NeedTicketNum;
        private IExtension extensionObject;

        public GetTicketTemplateForActivityRequest() {}

        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = DataFormat.TwosComplement)]
        public long ClientID { get { return _ClientID; } set { _ClientID = value; } }
        
		[ProtoMember(2, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        /// <summary>
        /// Follows the same required-field rule as the other fields: 0 is still written under tag
        /// 3.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"NeedTicketNum", DataFormat = DataFormat.TwosComplement)]
        public double NeedTicketNum { get { return _NeedTicketNum; } set { _NeedTicketNum = value; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回活动模板
    [ProtoContract(Name = @"GetTicketTemplateForActivityResponse")]
    [Serializable]
    public class GetTicketTemplateForActivityResponse : IExtensible
    {
        private long _ClientID;
        /// <summary>
        /// Uses the same TicketTemplate type and tag 2 as GetTicketTemplateResponse, and ClientID
        /// sits at tag 1 in both. The two responses therefore have the same byte layout, and only
        /// the surrounding context tells them apart.
        /// </summary>
        private readonly List<TicketTemplate> _Templates = new List<TicketTemplate>();
        private IExtension extensionObject;
        
        public GetTicketTemplateForActivityResponse() {}
        
        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = DataFormat.TwosComplement)]
        public long ClientID {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        
        [ProtoMember(2, Name = @"Templates", DataFormat = DataFormat.Default)]
        public List<TicketTemplate> Templates {
            get { return _Templates; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Returns this response's own unknown-field store, created only when the serializer
            // asks for it.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A message that holds only a ticket list and carries no client or user ID of its own.
    /// </summary>
    [ProtoContract(Name = @"TicketsChangedMessage")]
    [Serializable]
    public class TicketsChangedMessage : IExtensible
    {
        /// <summary>
        /// Readonly list filled in place on read. A notice with no tickets deserializes to an empty
        /// list, not null.
        /// </summary>
        private readonly List<RewardTournamentTicket> _Tickets = new List<RewardTournamentTicket>();
        private IExtension extensionObject;
        
        public TicketsChangedMessage() {}
        
        /// <summary>
        /// Tag 50 with wire type 2 gives key 402, encoded as the two bytes 0x92 0x03. Tags from 16
        /// up always take at least two key bytes, against one byte for tags 1 to 15.
        /// </summary>
        [ProtoMember(50, Name = @"Tickets", DataFormat = DataFormat.Default)]
        public List<RewardTournamentTicket> Tickets {
            get { return _Tickets; }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One ticket option as carried in both template responses. Every member is required, so all
    /// eleven tags are written for each entry in the list.
    /// </summary>
    [ProtoContract(Name = @"TicketTemplate")]
    [Serializable]
    public class TicketTemplate : IExtensible
    {
        private int _Denomination;
        private string _Description;
        /// <summary>
        /// NormalPrice and PricePerTicket are stored independently. Nothing here derives one from
        /// the other or from Denomination.
        /// </summary>
        private double _NormalPrice;
        private double _PricePerTicket;
        private string _Content;
        private string _IconID;
        /// <summary>
        /// DiscountPrice is a double while DiscountPercent is a string, so the percentage reaches
        /// the receiver as text rather than as a number.
        /// </summary>
        private double _DiscountPrice;
        private string _DiscountPercent;
        /// <summary>
        /// An int with no range check, so zero or negative values pass through unchanged.
        /// </summary>
        private int _ExtraTicket;
        /// <summary>
        /// Start and end of the discount, held as longs. Nothing in this class checks that the
        /// start comes before the end or says which unit they use.
        /// </summary>
        private long _DiscountStartTime;
        private long _DiscountEndTime;
        private IExtension extensionObject;

        public TicketTemplate() {}

        [ProtoMember(1, IsRequired = true, Name = @"Denomination", DataFormat = DataFormat.TwosComplement)]
        public int Denomination { get { return _Denomination; } set { _Denomination = value; } }

        /// <summary>
        /// Protobuf strings are length-delimited UTF-8: a length varint first, then the bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"Description", DataFormat = DataFormat.Default)]
        public string Description { get { return _Description; }set { _Description = value; }}

        [ProtoMember(3, IsRequired = true, Name = @"NormalPrice", DataFormat = DataFormat.TwosComplement)]
        public double NormalPrice { get { return _NormalPrice; } set { _NormalPrice = value; } }

        [ProtoMember(4, IsRequired = true, Name = @"PricePerTicket", DataFormat = DataFormat.TwosComplement)]
        public double PricePerTicket { get { return _PricePerTicket; } set { _PricePerTicket = value; } }

        [ProtoMember(5, IsRequired = true, Name = @"Content", DataFormat = DataFormat.Default)]
        public string Content { get { return _Content; }set { _Content = value; } }

        [ProtoMember(6, IsRequired = true, Name = @"IconID", DataFormat = DataFormat.Default)]
        public string IconID { get { return _IconID; } set { _IconID = value; } }

        [ProtoMember(7, IsRequired = true, Name = @"DiscountPrice", DataFormat = DataFormat.TwosComplement)]
        public double DiscountPrice { get { return _DiscountPrice; }set { _DiscountPrice = value; }}

        [ProtoMember(8, IsRequired = true, Name = @"DiscountPercent", DataFormat = DataFormat.Default)]
        public string DiscountPercent { get { return _DiscountPercent; } set { _DiscountPercent = value; } }

        [ProtoMember(9, IsRequired = true, Name = @"ExtraTicket", DataFormat = DataFormat.TwosComplement)]
        public int ExtraTicket { get { return _ExtraTicket; } set { _ExtraTicket = value; } }

        [ProtoMember(10, IsRequired = true, Name = @"DiscountStartTime", DataFormat = DataFormat.TwosComplement)]
        public long DiscountStartTime { get { return _DiscountStartTime; } set { _DiscountStartTime = value; } }

        [ProtoMember(11, IsRequired = true, Name = @"DiscountEndTime", DataFormat = DataFormat.TwosComplement)]
        public long DiscountEndTime { get { return _DiscountEndTime; } set { _DiscountEndTime = value; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Keeps unknown fields per template, so each list entry preserves its own.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// gateway 请求 tournamentserver 获取赛事列表
    /// </summary>
    [ProtoContract(Name = @"GetTournamentsRequest")]
    [Serializable]
    public class GetTournamentsRequest : IExtensible
    {
        /// <summary>
        /// The three required fields use tags 10, 20 and 30, and the optional filters use 31 to 36,
        /// leaving unused numbers between them.
        /// </summary>
        private long _UserID;
        private LanguageType _Language;
        private TournamentType _Type;
        /// <summary>
        /// The six fields from here down are optional. With DefaultValue 0, the serializer skips
        /// any of them that equals 0, and a reader that sees no tag keeps the field's initial 0, so
        /// 0 and "not sent" cannot be told apart.
        /// </summary>
        private long _TournamentID;
        private long _TournamentDefinitionID;
        private long _MatchID;
        /// <summary>
        /// An int rather than a bool. This class gives no meaning to any value other than the
        /// default 0.
        /// </summary>
        private int _IsJoined;
        private int _PreviousDays;
        private int _ForwardDays;
        private IExtension extensionObject;

        public GetTournamentsRequest() {}

        /// <summary>
        /// Tag 10 with varint wire type gives key 80, which is the single byte 0x50.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [ProtoMember(20, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        /// <summary>
        /// TournamentType is required, so its default member is written as well.
        /// </summary>
        [ProtoMember(30, IsRequired = true, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        public TournamentType Type { get { return _Type; } set { _Type = value; } }

        [ProtoMember(31, IsRequired = false, Name = @"TournamentID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public long TournamentID { get { return _TournamentID; } set { _TournamentID = value; } }

        [ProtoMember(32, IsRequired = false, Name = @"TournamentDefinitionID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public long TournamentDefinitionID { get { return _TournamentDefinitionID; } set { _TournamentDefinitionID = value; } }

        [ProtoMember(33, IsRequired = false, Name = @"MatchID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public long MatchID { get { return _MatchID; } set { _MatchID = value; } }

        [ProtoMember(34, IsRequired = false, Name = @"IsJoined", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int IsJoined { get { return _IsJoined; } set { _IsJoined = value; } }

        /// <summary>
        /// Example: with PreviousDays = 0 and ForwardDays = 7, only tag 36 is written, as key bytes
        /// 0xA0 0x02 followed by the value 0x07. Tag 35 is left out entirely.
        /// </summary>
        [ProtoMember(35, IsRequired = false, Name = @"PreviousDays", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int PreviousDays { get { return _PreviousDays; } set { _PreviousDays = value; } }

        [ProtoMember(36, IsRequired = false, Name = @"ForwardDays", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int ForwardDays { get { return _ForwardDays; } set { _ForwardDays = value; } }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// tournamentserver 应答 gateway 请求的赛事列表
    /// </summary>
    [ProtoContract(Name = @"GetTournamentsResponse")]
    [Serializable]
    public class GetTournamentsResponse : IExtensible
    {
        /// <summary>
        /// UserID and Language echo the request at the same tags 10 and 20.
        /// </summary>
        private long _UserID;
        private LanguageType _Language;
        /// <summary>
        /// Tournaments are filled in place under tag 30. An empty result still reads back as an
        /// empty list.
        /// </summary>
        private readonly List<Tournament> _Tournaments = new List<Tournament>();
        private IExtension extensionObject;

        public GetTournamentsResponse() {}

        [ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [ProtoMember(20, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        [ProtoMember(30, Name = @"Tournaments", DataFormat = DataFormat.Default)]
        public List<Tournament> Tournaments { get { return _Tournaments; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// gateway请求 tournamentserver 获取指定比赛的所有关联比赛-体育彩票模式
    /// </summary>
    [ProtoContract(Name = @"GetMatchTournamentsRequest")]
    [Serializable]
    public class GetMatchTournamentsRequest : IExtensible
    {
        /// <summary>
        /// UserID and MatchID use tags 1 and 2 here, against 10 and 33 in GetTournamentsRequest.
        /// Bytes of one type parsed as the other would land in the wrong fields or in the extension
        /// store.
        /// </summary>
        private long _UserID;
        private long _MatchID;
        private LanguageType _Language;
        private IExtension extensionObject;

        public GetMatchTournamentsRequest() {}

        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [ProtoMember(2, IsRequired = true, Name = @"MatchID", DataFormat = DataFormat.TwosComplement)]
        public long MatchID { get { return _MatchID; } set { _MatchID = value; } }

        [ProtoMember(6, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// tournamentserver应答 gateway 请求的指定比赛的所有关联比赛-体育彩票模式
    /// </summary>
    [ProtoContract(Name = @"GetMatchTournamentsResponse")]
    [Serializable]
    public class GetMatchTournamentsResponse : IExtensible
    {
        private long _UserID;
        private long _MatchID;
        private LanguageType _Language;
        private readonly List<Tournament> _Tournaments = new List<Tournament>();
        private IExtension extensionObject;

        public GetMatchTournamentsResponse() {}

        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [ProtoMember(2, IsRequired = true, Name = @"MatchID", DataFormat = DataFormat.TwosComplement)]
        public long MatchID { get { return _MatchID; } set { _MatchID = value; } }

        [ProtoMember(6, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        /// <summary>
        /// Tag numbers, not declaration order, define the layout: Tournaments is tag 3 although it
        /// is declared after Language at tag 6.
        /// </summary>
        [ProtoMember(3, Name = @"Tournaments", DataFormat = DataFormat.Default)]
        public List<Tournament> Tournaments { get { return _Tournaments; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// gateway请求 tournamentserver 获取用户参与的所有赛事列表
    /// </summary>
    [ProtoContract(Name = @"GetJoinedTournamentsRequest")]
    [Serializable]
    public class GetJoinedTournamentsRequest : IExtensible
    {
        private long _UserID;
        private LanguageType _Language;
        /// <summary>
        /// RequestType is optional with default 0, so a request that leaves it at 0 carries only
        /// tags 1 and 6.
        /// </summary>
        private int _RequestType;
        private IExtension extensionObject;

        public GetJoinedTournamentsRequest() {}

        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [ProtoMember(6, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        [ProtoMember(9, IsRequired = false, Name = @"RequestType", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int RequestType { get { return _RequestType; } set { _RequestType = value; } }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// tournamentserver应答 gateway 请求的赛事列表
    /// </summary>
    [ProtoContract(Name = @"GetJoinedTournamentsResponse")]
    [Serializable]
    public class GetJoinedTournamentsResponse : IExtensible
    {
        private long _UserID;
        private LanguageType _Language;
        /// <summary>
        /// Echoes RequestType at the same tag 9 as the request. Like the request's copy, it is left
        /// off the wire when 0.
        /// </summary>
        private int _RequestType;
        private readonly List<Tournament> _Tournaments = new List<Tournament>();
        private IExtension extensionObject;

        public GetJoinedTournamentsResponse() {}

        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [ProtoMember(6, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        /// <summary>
        /// Tag 3 sits between UserID at 1 and Language at 6, regardless of where the property
        /// appears in the class.
        /// </summary>
        [ProtoMember(3, Name = @"Tournaments", DataFormat = DataFormat.Default)]
        public List<Tournament> Tournaments { get { return _Tournaments; } }

        [ProtoMember(9, IsRequired = false, Name = @"RequestType", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int RequestType { get { return _RequestType; } set { _RequestType = value; } }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// gateway请求 tournamentserver 获取赛事详情
    /// </summary>
    [ProtoContract(Name = @"GetJoinedTournamentRequest")]
    [Serializable]
    public class GetJoinedTournamentRequest : IExtensible
    {
        private long _UserID;
        private LanguageType _Language;
        /// <summary>
        /// TournamentID and MatchID are both required here, at tags 30 and 40. A zero is therefore
        /// written, not skipped as the optional filters of GetTournamentsRequest are.
        /// </summary>
        private long _TournamentID;
        private long _MatchID;
        private IExtension extensionObject;

        public GetJoinedTournamentRequest() {}

        [ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [ProtoMember(20, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        [ProtoMember(30, IsRequired = true, Name = @"TournamentID", DataFormat = DataFormat.TwosComplement)]
        public long TournamentID { get { return _TournamentID; } set { _TournamentID = value; } }

        [ProtoMember(40, IsRequired = true, Name = @"MatchID", DataFormat = DataFormat.TwosComplement)]
        public long MatchID { get { return _MatchID; } set { _MatchID = value; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// tournamentserver应答 gateway 请求的赛事详情
    /// </summary>
    [ProtoContract(Name = @"GetJoinedTournamentResponse")]
    [Serializable]
    public class GetJoinedTournamentResponse : IExtensible
    {
        /// <summary>
        /// Repeats the four key fields of GetJoinedTournamentRequest at the same tags 10 to 40.
        /// </summary>
        private long _UserID;
        private LanguageType _Language;
        private long _TournamentID;
        private long _MatchID;
        /// <summary>
        /// Both fields below are optional with DefaultValue null. A null Tournament or
        /// TournamentAccount is left off the wire, and a reader that sees no tag 50 or 60 keeps
        /// null, so callers must check for null before using them.
        /// </summary>
        private Tournament _Tournament;
        private Account _TournamentAccount;
        private IExtension extensionObject;

        public GetJoinedTournamentResponse() {}

        [ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [ProtoMember(20, IsRequired = true, Name = @"Language", DataFormat = DataFormat.TwosComplement)]
        public LanguageType Language { get { return _Language; } set { _Language = value; } }

        [ProtoMember(30, IsRequired = true, Name = @"TournamentID", DataFormat = DataFormat.TwosComplement)]
        public long TournamentID { get { return _TournamentID; } set { _TournamentID = value; } }

        [ProtoMember(40, IsRequired = true, Name = @"MatchID", DataFormat = DataFormat.TwosComplement)]
        public long MatchID { get { return _MatchID; } set { _MatchID = value; } }

        /// <summary>
        /// The fully qualified global:: attribute names resolve to the same ProtoBuf and
        /// System.ComponentModel types as the short names used elsewhere in the file.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"Tournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Tournament Tournament { get { return _Tournament; } set { _Tournament = value; } }

        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"TournamentAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Account TournamentAccount { get { return _TournamentAccount; } set { _TournamentAccount = value; } }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same lazily created unknown-field store as the other messages.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
