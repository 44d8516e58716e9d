/*
 * Reports a change to one prop for one user, giving the prop type and an amount. All three fields
 * are required and written on every serialization.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropsChangedMessage")]
  public partial class PropsChangedMessage : global::ProtoBuf.IExtensible
  {
    public PropsChangedMessage() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private int _PropType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType
    {
      get { return _PropType; }
      set { _PropType = value; }
    }
    /// <summary>
    /// This class does not say whether the amount is a new total or a change. It is a double, so
    /// fractions are allowed.
    /// </summary>
    private double _PropAmount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double PropAmount
    {
      get { return _PropAmount; }
      set { _PropAmount = value; }
    }
    /// <summary>
    /// Keeps unknown fields so they are written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
