/*
 * Describes one recommended recharge offer sent to the client. It carries the merchant and its
 * item, the discount as text, a type code and points, the base points and price, and the
 * merchant's display name. Every member is required, so protobuf-net writes all eight fields on
 * each serialization, including zeros.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRecommendedRechargeResponse")]
  public partial class GetRecommendedRechargeResponse : global::ProtoBuf.IExtensible
  {
    public GetRecommendedRechargeResponse() {}
    
    /// <summary>
    /// Field numbers 1–8 identify the members on the wire. Renumbering or retyping one breaks peers
    /// that still use the current layout.
    /// </summary>
    private int _MerchantID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MerchantID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MerchantID
    {
      get { return _MerchantID; }
      set { _MerchantID = value; }
    }
    private string _MerchantItemID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MerchantItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MerchantItemID
    {
      get { return _MerchantItemID; }
      set { _MerchantItemID = value; }
    }
    /// <summary>
    /// The discount percent travels as text rather than a number, so any calculation with it needs
    /// parsing on the reading side. DiscountType is a bare int with no enum in this class, so any
    /// integer decodes without error.
    /// </summary>
    private string _DiscountPercent;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"DiscountPercent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DiscountPercent
    {
      get { return _DiscountPercent; }
      set { _DiscountPercent = value; }
    }
    private int _DiscountType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"DiscountType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DiscountType
    {
      get { return _DiscountType; }
      set { _DiscountType = value; }
    }
    /// <summary>
    /// Points and price are doubles, so fractional amounts pass through as they are, but exact
    /// decimal cents are not guaranteed.
    /// </summary>
    private double _DiscountPoints;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"DiscountPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double DiscountPoints
    {
      get { return _DiscountPoints; }
      set { _DiscountPoints = value; }
    }
    private double _Points;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Points
    {
      get { return _Points; }
      set { _Points = value; }
    }
    private double _MerchantPrice;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"MerchantPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double MerchantPrice
    {
      get { return _MerchantPrice; }
      set { _MerchantPrice = value; }
    }
    private string _MerchantName;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"MerchantName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MerchantName
    {
      get { return _MerchantName; }
      set { _MerchantName = value; }
    }
    /// <summary>
    /// Stores fields this class does not declare, so they survive a read-modify-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
