/*
 * Describes one order as protobuf-net serializes it; the same class is also the Order sub-message
 * of a cancel-order response. The ids, market fields, requested amount and price, PnL, both dates,
 * Status, CashoutLimit, OperationType and CashoutOrderID are required. The V values, fill figures,
 * result texts, Timestamp and period fields are optional and left off the wire while they equal
 * their defaults. Tags are grouped in bands, such as 1-5, 10-12, 20-22 and 30-33, up to 115, and
 * output follows tag order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"Order")]
  public class Order : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The three optional strings start as "" to match their DefaultValue(""), so an empty string
    /// is omitted and a missing field reads back as "" rather than null.
    /// </summary>
    private string _PlacedResult = "";
    private string _SettledResult = "";
    private string _PeriodDescription = "";
    /// <summary>
    /// The required strings ClientOrderID, OrderID and CashoutOrderID have no initializer, so they
    /// stay null on a new Order until assigned.
    /// </summary>
    private string _ClientOrderID;
    private string _OrderID;
    private long _ClientID;
    private long _TournamentID;
    private long _MatchID;
    private long _MarketID;
    private int _MarketType;
    private int _Selection;
    /// <summary>
    /// These explicit default(double) initializers equal the DefaultValue attributes below; keeping
    /// the two in step is what lets an omitted field read back as the value the sender held.
    /// </summary>
    private double _V1 = default(double);
    private double _V2 = default(double);
    private double _V3 = default(double);
    /// <summary>
    /// The requested amount and price are required, so they are written on every serialization,
    /// including 0.0.
    /// </summary>
    private double _ReqAmt;
    private double _ReqPrice;
    private double _FillAmt = default(double);
    private double _FillPrice = default(double);
    /// <summary>
    /// PnL is required here but optional in Position, so an Order sends it even at zero.
    /// </summary>
    private double _PnL;
    /// <summary>
    /// Both dates are raw long values; this class applies no unit or epoch to them.
    /// </summary>
    private long _SettledDate;
    private long _SubmittedDate;
    /// <summary>
    /// Status and OperationType are required enums, so even the enum's zero member is written.
    /// </summary>
    private OrderStatus _Status;
    private double _CashoutLimit;
    private OrderOperationType _OperationType;
    /// <summary>
    /// Unlike the required dates, Timestamp is optional with a default of 0, so a zero Timestamp
    /// never reaches the wire.
    /// </summary>
    private long _Timestamp = default(long);
    private string _CashoutOrderID;
    /// <summary>
    /// The four period integers and PeriodDescription are optional; at 0 or "" they are omitted,
    /// which keeps orders that lack period values small.
    /// </summary>
    private int _PeriodStart = default(int);
    private int _PeriodEnd = default(int);
    private int _PeriodID = default(int);
    private int _PeriodStage = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tag 1 matches the cancel request and response, which also put their ClientOrderID at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientOrderID
    {
      get { return _ClientOrderID; }
      set { _ClientOrderID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"OrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string OrderID
    {
      get { return _OrderID; }
      set { _OrderID = value; }
    }
    /// <summary>
    /// ClientID here is tag 3, while the cancel messages carry UserID at tag 10; the names and
    /// numbers differ between these messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    /// <summary>
    /// MarketType and Selection are 32-bit varints; a negative value is sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"MarketType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MarketType
    {
      get { return _MarketType; }
      set { _MarketType = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"Selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Selection
    {
      get { return _Selection; }
      set { _Selection = value; }
    }
    /// <summary>
    /// V1 to V3 (tags 20-22) are optional doubles; exactly 0.0 is treated as unset and not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"V1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V1
    {
      get { return _V1; }
      set { _V1 = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"V2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V2
    {
      get { return _V2; }
      set { _V2 = value; }
    }
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"V3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V3
    {
      get { return _V3; }
      set { _V3 = value; }
    }
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"ReqAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ReqAmt
    {
      get { return _ReqAmt; }
      set { _ReqAmt = value; }
    }
    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name = @"ReqPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ReqPrice
    {
      get { return _ReqPrice; }
      set { _ReqPrice = value; }
    }
    /// <summary>
    /// FillAmt and FillPrice are optional, so an order with both at 0.0 sends neither field and the
    /// receiver reads 0.0 for both.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"FillAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double FillAmt
    {
      get { return _FillAmt; }
      set { _FillAmt = value; }
    }
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"FillPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double FillPrice
    {
      get { return _FillPrice; }
      set { _FillPrice = value; }
    }
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"PnL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double PnL
    {
      get { return _PnL; }
      set { _PnL = value; }
    }
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name = @"SettledDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long SettledDate
    {
      get { return _SettledDate; }
      set { _SettledDate = value; }
    }
    [global::ProtoBuf.ProtoMember(51, IsRequired = true, Name = @"SubmittedDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long SubmittedDate
    {
      get { return _SubmittedDate; }
      set { _SubmittedDate = value; }
    }
    /// <summary>
    /// PlacedResult and SettledResult are free text; "" is the unset value and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"PlacedResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PlacedResult
    {
      get { return _PlacedResult; }
      set { _PlacedResult = value; }
    }
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"SettledResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SettledResult
    {
      get { return _SettledResult; }
      set { _SettledResult = value; }
    }
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name = @"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OrderStatus Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name = @"CashoutLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double CashoutLimit
    {
      get { return _CashoutLimit; }
      set { _CashoutLimit = value; }
    }
    [global::ProtoBuf.ProtoMember(75, IsRequired = true, Name = @"OperationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OrderOperationType OperationType
    {
      get { return _OperationType; }
      set { _OperationType = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Timestamp
    {
      get { return _Timestamp; }
      set { _Timestamp = value; }
    }
    /// <summary>
    /// Required, yet declared after the optional Timestamp; protobuf-net still writes it by its
    /// tag, 90, after Timestamp's 80.
    /// </summary>
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name = @"CashoutOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CashoutOrderID
    {
      get { return _CashoutOrderID; }
      set { _CashoutOrderID = value; }
    }
    /// <summary>
    /// The period tags step by five from 95 to 115, and PeriodDescription (110) sits between
    /// PeriodID and PeriodStage in wire order.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"PeriodStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PeriodStart
    {
      get { return _PeriodStart; }
      set { _PeriodStart = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"PeriodEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PeriodEnd
    {
      get { return _PeriodEnd; }
      set { _PeriodEnd = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = @"PeriodID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PeriodID
    {
      get { return _PeriodID; }
      set { _PeriodID = value; }
    }
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name = @"PeriodDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PeriodDescription
    {
      get { return _PeriodDescription; }
      set { _PeriodDescription = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name = @"PeriodStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PeriodStage
    {
      get { return _PeriodStage; }
      set { _PeriodStage = value; }
    }
    /// <summary>
    /// Unknown tags read from the wire are stored in the lazily created extension object and
    /// written back on the next serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  #endregion
}

#pragma warning restore 1591, 0612, 3021
#endregion
