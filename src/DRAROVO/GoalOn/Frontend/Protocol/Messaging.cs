/*
 * Defines the protobuf-net message contracts that the frontend exchanges for game markets, game
 * runners, market subscriptions, match participants and Super18 markets. Each class is a plain
 * holder: properties read and write a private field, and protobuf-net maps each property to the
 * field number in its ProtoMember attribute, so the numbers, not the names, fix the wire layout.
 * Apart from Super18MarketChangedNotification, the classes come as Request/Response pairs, and
 * many responses echo the request's MatchID, MarketID, Language or UserID beside their payload. No
 * state is shared between instances. Repeated fields are get-only lists that are filled in place,
 * and every class keeps an IExtensible extension object for fields it does not declare.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameMarketsRequest")]
  public partial class GetGameMarketsRequest : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    /// <summary>
    /// Field 10 carries MatchID; TwosComplement writes the long as a plain varint, so an ID below
    /// 128 takes one byte, below 16384 two, and any negative ID ten. IsRequired=true makes the
    /// serializer emit the field even when it is 0, so the value is always present on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      // Plain pass-through with no validation: zero or negative IDs are stored and sent exactly as
      // given.
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Starts null; protobuf-net stores here any fields read from the wire that this class does not
    /// declare, and writes them back out when the same instance is serialized again, so unknown
    /// data survives a read-modify-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit implementation, reachable only through an IExtensible reference; with
    /// createIfMissing false it hands back whatever extensionObject holds, possibly null, and with
    /// true it allocates one into the field by ref.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameMarketsResponse")]
  public partial class GetGameMarketsResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Echoes the request's MatchID at the same tag 10, so the reply carries the key it answers.
    /// </summary>
    private long _MatchID;
    private GameMarketCollection _GameMarkets;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// DataFormat.Default on a class-typed member writes GameMarketCollection as a length-prefixed
    /// nested message under field 20; its inner field numbers form a separate space and cannot
    /// clash with MatchID's tag 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"GameMarkets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameMarketCollection GameMarkets
    {
      get { return _GameMarkets; }
      set { _GameMarkets = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameMarketRequest")]
  public partial class GetGameMarketRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two required keys: the request names one market inside one match, and both are sent even
    /// when either is 0.
    /// </summary>
    private long _MatchID;
    private long _MarketID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// MarketID uses tag 20 here and again at tag 20 in the response below, so the two classes
    /// agree on the key layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameMarketResponse")]
  public partial class GetGameMarketResponse : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    private long _MarketID;
    /// <summary>
    /// Single market payload under tag 30; MatchID and MarketID sit at tags 10 and 20 in the same
    /// positions as the request.
    /// </summary>
    private GameMarket _GameMarket;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    /// <summary>
    /// Written as a nested length-prefixed message, so the size of GameMarket does not affect how
    /// the two key fields before it are read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"GameMarket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameMarket GameMarket
    {
      get { return _GameMarket; }
      set { _GameMarket = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameRunnersRequest")]
  public partial class GetGameRunnersRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Language is an enum sent with TwosComplement, so its numeric value travels as a varint;
    /// renumbering LanguageType members changes what peers decode even if the names stay the same.
    /// </summary>
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameRunnersResponse")]
  public partial class GetGameRunnersResponse : global::ProtoBuf.IExtensible
  {
    private LanguageType _Language;
    /// <summary>
    /// All runners for the requested language under one nested collection; unlike
    /// GetGameRunnerRequest, no MatchID narrows this request.
    /// </summary>
    private GameRunnerCollection _GameRunners;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// GameRunnerCollection is one nested message at tag 20, not a repeated field, so the whole
    /// collection arrives as a single block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"GameRunners", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameRunnerCollection GameRunners
    {
      get { return _GameRunners; }
      set { _GameRunners = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameRunnerRequest")]
  public partial class GetGameRunnerRequest : global::ProtoBuf.IExtensible
  {
    private LanguageType _Language;
    /// <summary>
    /// Language at tag 10 and MatchID at tag 20 together select what the reply returns; both are
    /// required and always written.
    /// </summary>
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameRunnerResponse")]
  public partial class GetGameRunnerResponse : global::ProtoBuf.IExtensible
  {
    private LanguageType _Language;
    private long _MatchID;
    /// <summary>
    /// Holds one GameRunner, not a collection, under the name GameRunners; field 30 is therefore
    /// decoded as a single nested message.
    /// </summary>
    private GameRunner _GameRunners;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// The reply echoes both request keys at tags 10 and 20 before this payload at tag 30.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"GameRunners", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameRunner GameRunners
    {
      get { return _GameRunners; }
      set { _GameRunners = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubscribeGameMarketRequest")]
  public partial class SubscribeGameMarketRequest : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    /// <summary>
    /// Initialized to default(long), which is 0 and matches the DefaultValue attribute below;
    /// protobuf-net skips writing the field whenever its value equals that declared default.
    /// </summary>
    private long _MarketID = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Optional field: with IsRequired=false and DefaultValue 0, a MarketID of 0 is not written,
    /// and a reader that finds no tag 20 leaves it at 0. Example: MatchID 7 with MarketID 0 encodes
    /// only tag 10; MatchID 7 with MarketID 3 encodes tags 10 and 20. "No market given" and "market
    /// 0" therefore decode the same way.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      // Setting 0 here is the same as never setting it, as far as the encoded bytes are concerned.
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubscribeGameMarketResponse")]
  public partial class SubscribeGameMarketResponse : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    /// <summary>
    /// Required bool with DataFormat.Default, written as a varint 0 or 1 under tag 20, with false
    /// included.
    /// </summary>
    private bool _IsSubscribed;
    /// <summary>
    /// MarketID moves to tag 30 in this reply, while the request has it at tag 20; each message
    /// numbers its own fields, so the two need not match.
    /// </summary>
    private long _MarketID = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"IsSubscribed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSubscribed
    {
      get { return _IsSubscribed; }
      set { _IsSubscribed = value; }
    }
    /// <summary>
    /// Same omit-when-zero rule as the request: a reply for MarketID 0 carries only tags 10 and 20.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnSubscribeGameMarketRequest")]
  public partial class UnSubscribeGameMarketRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same fields, tags and formats as SubscribeGameMarketRequest, so equal values encode to
    /// identical bytes; the bytes alone do not say which of the two was sent.
    /// </summary>
    private long _MatchID;
    private long _MarketID = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Optional and defaulting to 0, so an unsubscribe with MarketID 0 encodes just the MatchID.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnSubscribeGameMarketResponse")]
  public partial class UnSubscribeGameMarketResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Mirrors SubscribeGameMarketResponse field for field and tag for tag, so the same bytes
    /// decode into either class.
    /// </summary>
    private long _MatchID;
    private bool _IsSubscribed;
    private long _MarketID = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// IsSubscribed is required here too, so the reply always states the subscription flag
    /// explicitly rather than leaving it absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"IsSubscribed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSubscribed
    {
      get { return _IsSubscribed; }
      set { _IsSubscribed = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubscribeGameMarketsRequest")]
  public partial class SubscribeGameMarketsRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Read-only list created with the instance: callers fill it with MatchIDs.Add, and
    /// protobuf-net appends decoded values into this same list rather than replacing it, so merging
    /// into an instance that already holds IDs keeps the old ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _MatchIDs = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// No IsPacked, so each ID is written as its own tag-10 entry: three IDs cost three tags plus
    /// three varints. An empty list writes nothing and decodes back as an empty list, not null,
    /// because the field is initialized above.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"MatchIDs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> MatchIDs
    {
      // No setter: the list instance cannot be swapped, only its contents changed.
      get { return _MatchIDs; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubscribeGameMarketsResponse")]
  public partial class SubscribeGameMarketsResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each entry is a full SubscribeGameMarketResponse written as its own length-prefixed message
    /// under tag 10, so each MatchID, IsSubscribed and optional MarketID stays grouped within one
    /// element.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SubscribeGameMarketResponse> _Subscriptions = new global::System.Collections.Generic.List<SubscribeGameMarketResponse>();
    [global::ProtoBuf.ProtoMember(10, Name=@"Subscriptions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SubscribeGameMarketResponse> Subscriptions
    {
      get { return _Subscriptions; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchParticipantsRequest")]
  public partial class GetMatchParticipantsRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This request is keyed by user rather than by match; the response echoes UserID at tag 10.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchParticipantsResponse")]
  public partial class GetMatchParticipantsResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    /// <summary>
    /// Matches sits at tag 30 and no tag 20 is used; field numbers only have to be unique within
    /// this message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MatchParticipants> _Matches = new global::System.Collections.Generic.List<MatchParticipants>();
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Repeated nested messages, one tag-30 entry per MatchParticipants; the list is never null,
    /// and an empty one puts no tag-30 bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, Name=@"Matches", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchParticipants> Matches
    {
      get { return _Matches; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubscribeSuper18MarketRequest")]
  public partial class SubscribeSuper18MarketRequest : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    /// <summary>
    /// The Super18 messages number fields from 1 instead of 10, 20, 30. A field key is (number
    /// &lt;&lt; 3) | wire type, so field 1 as a varint gives 8 and fits one byte, while field 20
    /// gives 160, which exceeds 127 and takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubscribeSuper18MarketResponse")]
  public partial class SubscribeSuper18MarketResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps one SubscribeGameMarketResponse under tag 1 instead of repeating its fields, so a
    /// Super18 subscribe reply has the same MatchID, IsSubscribed and optional MarketID shape as
    /// the game-market replies.
    /// </summary>
    private SubscribeGameMarketResponse _Subscription;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Subscription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SubscribeGameMarketResponse Subscription
    {
      get { return _Subscription; }
      set { _Subscription = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnSubscribeSuper18MarketRequest")]
  public partial class UnSubscribeSuper18MarketRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only a MatchID is sent; unlike UnSubscribeGameMarketRequest there is no MarketID field to
    /// narrow the request.
    /// </summary>
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnSubscribeSuper18MarketResponse")]
  public partial class UnSubscribeSuper18MarketResponse : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    /// <summary>
    /// Unlike the wrapped subscribe reply, this reply carries MatchID and IsSubscribed directly at
    /// tags 1 and 2 and has no MarketID.
    /// </summary>
    private bool _IsSubscribed;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsSubscribed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSubscribed
    {
      get { return _IsSubscribed; }
      set { _IsSubscribed = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Super18MarketChangedNotification")]
  public partial class Super18MarketChangedNotification : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    /// <summary>
    /// List of Super18MarketPeriod entries, each a nested message under tag 2; an empty list puts
    /// no tag-2 bytes on the wire and decodes back as an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Super18MarketPeriod> _PeriodMarkets = new global::System.Collections.Generic.List<Super18MarketPeriod>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Get-only like every repeated field here: receivers read the periods from the list that was
    /// allocated with the instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"PeriodMarkets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Super18MarketPeriod> PeriodMarkets
    {
      get { return _PeriodMarkets; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSuper18MarketsRequest")]
  public partial class GetSuper18MarketsRequest : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSuper18MarketsResponse")]
  public partial class GetSuper18MarketsResponse : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    /// <summary>
    /// Same two fields, tags and formats as Super18MarketChangedNotification, so the changed
    /// notification and this response lay out their data identically.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Super18MarketPeriod> _PeriodMarkets = new global::System.Collections.Generic.List<Super18MarketPeriod>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"PeriodMarkets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Super18MarketPeriod> PeriodMarkets
    {
      get { return _PeriodMarkets; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSuper18RunnerRequest")]
  public partial class GetSuper18RunnerRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Language at tag 1 and MatchID at tag 2: the same pair of keys as GetGameRunnerRequest but
    /// with different numbers, so the two requests are not byte-compatible.
    /// </summary>
    private LanguageType _Language;
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSuper18RunnerResponse")]
  public partial class GetSuper18RunnerResponse : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    /// <summary>
    /// A single Super18Runner under tag 2; the reply echoes MatchID but not the Language that was
    /// requested.
    /// </summary>
    private Super18Runner _Runners;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Required nested message, written as one length-prefixed block after the MatchID varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Runners", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Super18Runner Runners
    {
      get { return _Runners; }
      set { _Runners = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSuper18RunnersRequest")]
  public partial class GetSuper18RunnersRequest : global::ProtoBuf.IExtensible
  {
    private LanguageType _Language;
    /// <summary>
    /// The only key in this request is Language; no match is named.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSuper18RunnersResponse")]
  public partial class GetSuper18RunnersResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All returned runners sit in one repeated tag-1 field, one nested message per Super18Runner;
    /// the response does not echo Language.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Super18Runner> _Runners = new global::System.Collections.Generic.List<Super18Runner>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Runners", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Super18Runner> Runners
    {
      get { return _Runners; }
    }

    /// <summary>
    /// Holds unknown fields read for this message, to be re-emitted on the next serialization, as
    /// in every other class in this file.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
