/*
 * Asks for a user's transaction summary over a record range given by RecordStart and RecordEnd.
 * All three members are required varints, so a zero start is still written explicitly. Fields this
 * class does not know are kept in the extension object.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserTransactionSummaryRequest")]
  public class UserTransactionSummaryRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Nothing in this class checks that RecordStart is at most RecordEnd, or that either value is
    /// non-negative.
    /// </summary>
    private int _RecordStart;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"RecordStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecordStart
    {
      get { return _RecordStart; }
      set { _RecordStart = value; }
    }
    private int _RecordEnd;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"RecordEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecordEnd
    {
      get { return _RecordEnd; }
      set { _RecordEnd = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
