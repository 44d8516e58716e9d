/*
 * Describes one position as protobuf-net serializes it; the same class is also the Position
 * sub-message of a cancel-order response. Only the ids, MarketType, Selection, Status,
 * CashoutAmount and CashoutLimit are required. Every other figure, from the V values through the
 * buy, sell, net and PnL amounts to Timestamp, is optional and omitted while it equals its
 * default. No property computes anything: the net and PnL figures are whatever the sender set,
 * with nothing tying them to the buy and sell values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"Position")]
  public class Position : global::ProtoBuf.IExtensible {
    private long _ClientID;
    private long _TournamentID;
    private long _MatchID;
    private long _MarketID;
    private int _MarketType;
    private int _Selection;
    /// <summary>
    /// Every optional double starts at default(double), matching its DefaultValue(default(double)),
    /// so a field the sender left at 0.0 is skipped on write and reads back as 0.0.
    /// </summary>
    private double _V1 = default(double);
    private double _V2 = default(double);
    private double _V3 = default(double);
    /// <summary>
    /// The buy and sell amounts and prices are stored independently; setting one does not change
    /// any net or PnL field.
    /// </summary>
    private double _BuyAmount = default(double);
    private double _BuyPrice = default(double);
    private double _SellAmount = default(double);
    private double _SellPrice = default(double);
    private double _NetValue = default(double);
    private double _NetPrice = default(double);
    private double _NetAmount = default(double);
    /// <summary>
    /// Both PnL and RealizedPNL are optional here, whereas Order requires its PnL, so a zero PnL in
    /// a position is not sent.
    /// </summary>
    private double _PnL = default(double);
    private double _RealizedPNL = default(double);
    private PositionStatus _Status;
    /// <summary>
    /// CashoutAmount and CashoutLimit have no initializer and start at 0.0, but because they are
    /// required they are written even then.
    /// </summary>
    private double _CashoutAmount;
    private double _CashoutLimit;
    /// <summary>
    /// Initialized to 0 to match its DefaultValue(default(long)), so a zero Timestamp is omitted.
    /// </summary>
    private long _Timestamp = default(long);
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The id fields take tags 1-6 here, while Order numbers the same ids 3-5 and 10-12, so tag
    /// numbers apply only within each message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    /// <summary>
    /// MarketType and Selection are 32-bit varints written even at 0; a negative value takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"MarketType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MarketType
    {
      get { return _MarketType; }
      set { _MarketType = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Selection
    {
      get { return _Selection; }
      set { _Selection = value; }
    }
    /// <summary>
    /// V1 to V3 move to tags 10-12 in this message; 0.0 counts as unset.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"V1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V1
    {
      get { return _V1; }
      set { _V1 = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"V2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V2
    {
      get { return _V2; }
      set { _V2 = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"V3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V3
    {
      get { return _V3; }
      set { _V3 = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"BuyAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double BuyAmount
    {
      get { return _BuyAmount; }
      set { _BuyAmount = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"BuyPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double BuyPrice
    {
      get { return _BuyPrice; }
      set { _BuyPrice = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"SellAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double SellAmount
    {
      get { return _SellAmount; }
      set { _SellAmount = value; }
    }
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"SellPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double SellPrice
    {
      get { return _SellPrice; }
      set { _SellPrice = value; }
    }
    /// <summary>
    /// The net fields jump to tags 27-29; tags 24-26 are not declared in this class, so any data
    /// arriving under them lands in the extension store.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"NetValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double NetValue
    {
      get { return _NetValue; }
      set { _NetValue = value; }
    }
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"NetPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double NetPrice
    {
      get { return _NetPrice; }
      set { _NetPrice = value; }
    }
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"NetAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double NetAmount
    {
      get { return _NetAmount; }
      set { _NetAmount = value; }
    }
    /// <summary>
    /// PnL at tag 30 and RealizedPNL at tag 31 are optional doubles that are left off the wire at
    /// exactly 0.0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"PnL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double PnL
    {
      get { return _PnL; }
      set { _PnL = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"RealizedPNL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RealizedPNL
    {
      get { return _RealizedPNL; }
      set { _RealizedPNL = value; }
    }
    /// <summary>
    /// Status is a required PositionStatus enum, written as its numeric value even when that value
    /// is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PositionStatus Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name = @"CashoutAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double CashoutAmount
    {
      get { return _CashoutAmount; }
      set { _CashoutAmount = value; }
    }
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name = @"CashoutLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double CashoutLimit
    {
      get { return _CashoutLimit; }
      set { _CashoutLimit = value; }
    }
    /// <summary>
    /// Shares tag 80 with Order's Timestamp and, like it, is optional with 0 as the unset value.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Timestamp
    {
      get { return _Timestamp; }
      set { _Timestamp = value; }
    }
    /// <summary>
    /// The extension store is allocated only on demand; with createIfMissing false and no unknown
    /// fields read, it stays null.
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
