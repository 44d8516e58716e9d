/*
 * Holds one entry of a user's transaction history as a protobuf-net message: an ID, a type, a date
 * and an amount. All four are required, so each is written on every serialization even at its
 * default. UserTransactionSummaryResponse uses this class as the element type of its list.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserTransaction")]
  public class UserTransaction : global::ProtoBuf.IExtensible
  {
    private long _TransactionID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TransactionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TransactionID
    {
      get { return _TransactionID; }
      set { _TransactionID = value; }
    }
    /// <summary>
    /// Type is sent as the integer value of a TransactionType member, an enum defined elsewhere.
    /// </summary>
    private TransactionType _Type;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TransactionType Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// TransactionDate is a raw long; nothing here fixes its unit.
    /// </summary>
    private long _TransactionDate;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"TransactionDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TransactionDate
    {
      get { return _TransactionDate; }
      set { _TransactionDate = value; }
    }
    private double _Amount;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Amount
    {
      get { return _Amount; }
      set { _Amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
