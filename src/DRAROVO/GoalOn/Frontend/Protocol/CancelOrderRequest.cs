/*
 * Holds a cancel-order request for protobuf-net, with each property mapped to a numbered protobuf
 * field. Required fields are written even at their default value. Each optional field carries a
 * DefaultValue equal to its initializer, so an untouched optional field is left off the wire.
 * Fields from a peer that this class does not declare are kept in the extension store.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"CancelOrderRequest")]
  public class CancelOrderRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts as the empty string so that it equals its DefaultValue(""); while it stays empty, the
    /// serializer omits field 40.
    /// </summary>
    private string _VerifyResult = "";
    /// <summary>
    /// This field has no initializer, so a new request holds null here until the caller sets it,
    /// unlike the optional string above.
    /// </summary>
    private string _ClientOrderID;
    private long _UserID;
    private long _TournamentID;
    private long _MatchID;
    private double _RequestAmount;
    private double _RequestPrice;
    private long _MarketID;
    private int _Selection;
    private double _V1;
    private double _V2;
    private double _V3;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientOrderID
    {
      get { return _ClientOrderID; }
      set { _ClientOrderID = value; }
    }
    /// <summary>
    /// UserID and the other ids use TwosComplement, which is a plain varint: small non-negative ids
    /// are short, but any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// These doubles are required, so a zero amount or price is still sent as a present field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"RequestAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RequestAmount
    {
      get { return _RequestAmount; }
      set { _RequestAmount = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"RequestPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RequestPrice
    {
      get { return _RequestPrice; }
      set { _RequestPrice = value; }
    }
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name = @"Selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Selection
    {
      get { return _Selection; }
      set { _Selection = value; }
    }
    /// <summary>
    /// V1 to V3 are optional: exactly 0.0 matches the DefaultValue and is not written, so a
    /// receiver cannot tell 0.0 from an unset field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"V1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V1
    {
      get { return _V1; }
      set { _V1 = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"V2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V2
    {
      get { return _V2; }
      set { _V2 = value; }
    }
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"V3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V3
    {
      get { return _V3; }
      set { _V3 = value; }
    }
    /// <summary>
    /// Declared last but tagged 40, so on the wire it sits between MarketID (30) and Selection
    /// (41); protobuf-net orders its output by tag, not by declaration.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"VerifyResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string VerifyResult
    {
      get { return _VerifyResult; }
      set { _VerifyResult = value; }
    }
    /// <summary>
    /// The helper creates the extension store in extensionObject only when createIfMissing is true;
    /// that store keeps fields with unknown tags so they survive a read-then-write round trip.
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
