/*
 * Carries the result of a cancel-order call: the echoed identifiers, up to four nested messages
 * for the order, position, account and exposure, and a required error code. protobuf-net writes
 * each non-null nested message as a length-delimited sub-message under its tag and skips null
 * ones, so a response may carry any subset of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"CancelOrderResponse")]
  public class CancelOrderResponse : global::ProtoBuf.IExtensible {
    private string _ClientOrderID;
    private long _UserID;
    private long _TournamentID;
    private long _MatchID;
    /// <summary>
    /// The four nested messages start null to match their DefaultValue(null); a receiver gets null
    /// for any that the sender left out.
    /// </summary>
    private Order _Order = null;
    private Position _Position = null;
    private Account _Account = null;
    private Exposure _Exposure = null;
    private OrderErrorCode _ErrorCode;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientOrderID
    {
      get { return _ClientOrderID; }
      set { _ClientOrderID = value; }
    }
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
    /// The setter stores the reference, not a copy, so changes made to that Order before
    /// serialization show up in the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"Order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Order Order
    {
      get { return _Order; }
      set { _Order = value; }
    }
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Position Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"Exposure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Exposure Exposure
    {
      get { return _Exposure; }
      set { _Exposure = value; }
    }
    /// <summary>
    /// The enum is written as the varint of its underlying number; because it is required, it is
    /// sent even when it holds the enum's zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OrderErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Fields whose tags this class does not declare are held in this lazily created store instead
    /// of being dropped.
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
