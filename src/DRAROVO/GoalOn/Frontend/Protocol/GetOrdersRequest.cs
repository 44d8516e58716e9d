/*
 * Defines protobuf-net wire contracts for order traffic. It covers listing a user's orders,
 * fetching one order by match, tournament and client order ID, requesting positions for a match,
 * placing an order, and listing a match's orders with optional filters. It also defines a message
 * that carries changed orders. Each response repeats the identifying fields of its request, and
 * all order-bearing types reuse the Order message, singly or in lists. Unknown wire fields go into
 * a lazily created extension object per class. Tag numbers, not property names or declaration
 * order, fix the wire layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// The only field is the required user ID under tag 1. It is written as key byte 0x08 followed by
  /// the varint, so user 5 encodes as 08 05.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetOrdersRequest")]
  public class GetOrdersRequest : IExtensible
  {
    public GetOrdersRequest() {}
    
    private long _UserID;
    [ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Keeps undeclared wire fields so that re-serializing a received message writes them back out.
    /// The same pattern is repeated in every class below.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOrdersResponse")]
  public class GetOrdersResponse : global::ProtoBuf.IExtensible
  {
    public GetOrdersResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// A getter-only list that protobuf-net fills in place under tag 2. It is never null, and a
    /// response with no orders simply leaves it empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Order> _Orders = new global::System.Collections.Generic.List<Order>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Orders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Order> Orders
    {
      get { return _Orders; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All four keys are required. GetOrderResponse echoes them under the same tags 1 to 4 and adds
  /// the Order itself at tag 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOrderRequest")]
  public class GetOrderRequest : global::ProtoBuf.IExtensible
  {
    public GetOrderRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private string _ClientOrderID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ClientOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientOrderID
    {
      get { return _ClientOrderID; }
      set { _ClientOrderID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOrderResponse")]
  public class GetOrderResponse : global::ProtoBuf.IExtensible
  {
    public GetOrderResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private string _ClientOrderID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ClientOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientOrderID
    {
      get { return _ClientOrderID; }
      set { _ClientOrderID = value; }
    }
    /// <summary>
    /// The Order is nested as a length-delimited sub-message under tag 5, after the four echoed
    /// keys.
    /// </summary>
    private Order _Order;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Order Order
    {
      get { return _Order; }
      set { _Order = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Names only a user and a match. It carries none of the tournament, market or rule filters that
  /// GetMatchOrdersRequest offers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPositionsRequest")]
  public class GetPositionsRequest : global::ProtoBuf.IExtensible
  {
    public GetPositionsRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no identifying fields of its own, only the repeated Orders at tag 1. An instance with an
  /// empty list serializes to zero bytes, apart from any extension fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrdersChangedMessage")]
  public class OrdersChangedMessage : global::ProtoBuf.IExtensible
  {
    public OrdersChangedMessage() {}
    
    private readonly global::System.Collections.Generic.List<Order> _Orders = new global::System.Collections.Generic.List<Order>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Orders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Order> Orders
    {
      get { return _Orders; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tags are grouped in numbered bands and do not follow declaration order. Tag 1 is the client
  /// ID, 10 to 12 are user, tournament and match, 20 and 21 are amount and price, 30 and 35 are
  /// market and rule, and 40 to 44 are VerifyResult, Selection and the V values. Tag 50 is the
  /// cashout ID. Tags 16 and above need a two-byte key: MarketID at tag 30 with wire type 0 gives
  /// key 240, encoded F0 01.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlaceOrderRequest")]
  public class PlaceOrderRequest : global::ProtoBuf.IExtensible
  {
    public PlaceOrderRequest() {}
    
    private string _ClientOrderID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ClientOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientOrderID
    {
      get { return _ClientOrderID; }
      set { _ClientOrderID = value; }
    }
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private double _RequestAmount;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"RequestAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RequestAmount
    {
      get { return _RequestAmount; }
      set { _RequestAmount = value; }
    }
    private double _RequestPrice;
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"RequestPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RequestPrice
    {
      get { return _RequestPrice; }
      set { _RequestPrice = value; }
    }
    /// <summary>
    /// An optional string that defaults to empty. An empty VerifyResult is not written, and an
    /// absent one reads back as this empty initializer rather than null. That only holds while the
    /// initializer and DefaultValue("") agree.
    /// </summary>
    private string _VerifyResult = string.Empty;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"VerifyResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string VerifyResult
    {
      get { return _VerifyResult; }
      set { _VerifyResult = value; }
    }
    private long _MarketID;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    /// <summary>
    /// RuleType is a required enum here. GetMatchOrdersRequest and its response carry the rule type
    /// as a plain optional int instead.
    /// </summary>
    private GameRuleType _RuleType;
    [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"RuleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameRuleType RuleType
    {
      get { return _RuleType; }
      set { _RuleType = value; }
    }
    private int _Selection;
    [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"Selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Selection
    {
      get { return _Selection; }
      set { _Selection = value; }
    }
    /// <summary>
    /// V1 to V3 are optional doubles defaulting to 0.0. A zero is omitted when writing, and an
    /// absent field leaves the property at 0.0, so a reader cannot tell a sent zero from one never
    /// set.
    /// </summary>
    private double _V1;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"V1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V1
    {
      get { return _V1; }
      set { _V1 = value; }
    }
    private double _V2;
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"V2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V2
    {
      get { return _V2; }
      set { _V2 = value; }
    }
    private double _V3;
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"V3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V3
    {
      get { return _V3; }
      set { _V3 = value; }
    }
    /// <summary>
    /// Follows the same optional-string rule as VerifyResult: an empty value stays off the wire and
    /// reads back as empty.
    /// </summary>
    private string _CashoutOrderID = string.Empty;
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"CashoutOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CashoutOrderID
    {
      get { return _CashoutOrderID; }
      set { _CashoutOrderID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlaceOrderResponse")]
  public class PlaceOrderResponse : global::ProtoBuf.IExtensible
  {
    public PlaceOrderResponse() {}
    
    private string _ClientOrderID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ClientOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientOrderID
    {
      get { return _ClientOrderID; }
      set { _ClientOrderID = value; }
    }
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Order, Position, Account and Exposure are all optional with a null default. A null member is
    /// left off the wire and an absent one stays null, so a response may carry any subset of them
    /// and readers must check each one for null.
    /// </summary>
    private Order _Order;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"Order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Order Order
    {
      get { return _Order; }
      set { _Order = value; }
    }
    private Position _Position;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Position Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private Account _Account;
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    private Exposure _Exposure;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"Exposure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Exposure Exposure
    {
      get { return _Exposure; }
      set { _Exposure = value; }
    }
    /// <summary>
    /// Apart from the four echoed identifiers, ErrorCode is the only required field, so it is
    /// written even when it holds the enum's zero value.
    /// </summary>
    private OrderErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OrderErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private string _CashoutOrderID = string.Empty;
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"CashoutOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CashoutOrderID
    {
      get { return _CashoutOrderID; }
      set { _CashoutOrderID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// UserID and MatchID are required. RuleType, MarketID and TournamentID are optional with zero
  /// defaults, so a zero in any of them is never sent and the receiver sees zero whether the caller
  /// left it unset or set it to zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchOrdersRequest")]
  public class GetMatchOrdersRequest : global::ProtoBuf.IExtensible
  {
    public GetMatchOrdersRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private int _RuleType = default(int);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"RuleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RuleType
    {
      get { return _RuleType; }
      set { _RuleType = value; }
    }
    private long _MarketID = default(long);
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    private long _TournamentID = default(long);
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchOrdersResponse")]
  public class GetMatchOrdersResponse : global::ProtoBuf.IExtensible
  {
    public GetMatchOrdersResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Tags are numbered per message, so here RuleType is tag 40 and the Orders list takes tag 30.
    /// The request uses tag 30 for RuleType, so the two classes cannot be read as one another.
    /// </summary>
    private int _RuleType = default(int);
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"RuleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RuleType
    {
      get { return _RuleType; }
      set { _RuleType = value; }
    }
    private long _MarketID = default(long);
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    private long _TournamentID = default(long);
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    /// <summary>
    /// A getter-only repeated field filled in place under tag 30. It is never null and stays empty
    /// when the match has no orders in the reply.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Order> _Orders = new global::System.Collections.Generic.List<Order>();
    [global::ProtoBuf.ProtoMember(30, Name=@"Orders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Order> Orders
    {
      get { return _Orders; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
