/*
 * Describes a time-limited discount on one prop type: its description, normal and discounted
 * price, the discount as text, and a start and end time. Every member is required, so protobuf-net
 * writes all seven on each serialization.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropExchangeDiscount")]
  public partial class PropExchangeDiscount : global::ProtoBuf.IExtensible
  {
    public PropExchangeDiscount() {}
    
    private int _PropType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType
    {
      get { return _PropType; }
      set { _PropType = value; }
    }
    private string _Description;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Description
    {
      get { return _Description; }
      set { _Description = value; }
    }
    /// <summary>
    /// Both prices are doubles, and this class does not relate them, so DiscountPrice is not
    /// computed from NormalPrice or DiscountPercent here.
    /// </summary>
    private double _NormalPrice;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NormalPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double NormalPrice
    {
      get { return _NormalPrice; }
      set { _NormalPrice = value; }
    }
    private double _DiscountPrice;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"DiscountPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double DiscountPrice
    {
      get { return _DiscountPrice; }
      set { _DiscountPrice = value; }
    }
    /// <summary>
    /// The percent is a string, so any numeric use of it needs parsing by the reader.
    /// </summary>
    private string _DiscountPercent;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"DiscountPercent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DiscountPercent
    {
      get { return _DiscountPercent; }
      set { _DiscountPercent = value; }
    }
    /// <summary>
    /// Start and end are plain longs with no unit fixed in this class, and nothing here checks that
    /// start comes before end.
    /// </summary>
    private long _DiscountStartTime;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"DiscountStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DiscountStartTime
    {
      get { return _DiscountStartTime; }
      set { _DiscountStartTime = value; }
    }
    private long _DiscountEndTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"DiscountEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DiscountEndTime
    {
      get { return _DiscountEndTime; }
      set { _DiscountEndTime = value; }
    }
    /// <summary>
    /// Stores undeclared fields so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
