/*
 * Describes one prop in a user's package: its type code, name and description, amount held,
 * free-form content, a weight, two int values for conversion to coins and to redemption, and an
 * icon id. All nine members are required, so each is written on every serialization even when it
 * is zero.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PackageProp")]
  public partial class PackageProp : global::ProtoBuf.IExtensible
  {
    public PackageProp() {}
    
    /// <summary>
    /// PropType is a raw int, not an enum, so a type code no client knows still deserializes
    /// without error.
    /// </summary>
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
    private string _PropName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PropName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PropName
    {
      get { return _PropName; }
      set { _PropName = value; }
    }
    /// <summary>
    /// The amount is a double, so it can carry fractional quantities. Readers that compare it to
    /// whole counts should allow for that.
    /// </summary>
    private double _PropAmount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double PropAmount
    {
      get { return _PropAmount; }
      set { _PropAmount = value; }
    }
    private string _Content;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content
    {
      get { return _Content; }
      set { _Content = value; }
    }
    /// <summary>
    /// Weight, ToCoins and ToRedeem are plain ints with no range set in this class. Negative values
    /// are encoded as ten-byte varints.
    /// </summary>
    private int _Weight;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Weight
    {
      get { return _Weight; }
      set { _Weight = value; }
    }
    private int _ToCoins;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"ToCoins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ToCoins
    {
      get { return _ToCoins; }
      set { _ToCoins = value; }
    }
    private int _ToRedeem;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"ToRedeem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ToRedeem
    {
      get { return _ToRedeem; }
      set { _ToRedeem = value; }
    }
    private string _IconID;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"IconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string IconID
    {
      get { return _IconID; }
      set { _IconID = value; }
    }
    /// <summary>
    /// Keeps undeclared fields from newer senders so they are written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
