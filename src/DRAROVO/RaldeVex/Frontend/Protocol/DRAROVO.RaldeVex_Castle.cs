/*
 * Declares protocol-buffer message contracts, serialized by protobuf-net, for coupon obtain,
 * exchange and redeem calls and for match change notifications and match profile queries. Each
 * class is a plain property bag with no behavior. protobuf-net maps each property to a wire field
 * by its ProtoMember tag number, so the tag defines the format, not the property name or
 * declaration order. The coupon request classes carry a user ID, amounts and a language, and their
 * response classes carry an error code, an account and a list of package items. Every class
 * implements IExtensible, so fields it does not declare are kept in a per-instance extension store
 * rather than dropped.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
  
  /// <summary>
  /// The contract Name and the member Names are not written to the wire. Only the tag numbers below
  /// must stay fixed for old and new peers to agree on this message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObtainCouponRequest")]
  public class ObtainCouponRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// TwosComplement encodes this long as a plain varint with no zigzag step. For example, 300
    /// takes two bytes, but any negative value such as -1 takes the full ten bytes.
    /// </summary>
    private long _UserID;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it holds 0, so the encoded message
    /// always contains tag 1 with an explicit value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// As an int with TwosComplement, a negative value is sign-extended to 64 bits before varint
    /// encoding. So -1 costs ten bytes here just as it does for the long above.
    /// </summary>
    private int _CouponID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CouponID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CouponID {
      get { return _CouponID; }
      set { _CouponID = value; }
    }
    private double _Price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Price {
      get { return _Price; }
      set { _Price = value; }
    }
    private double _Denomination;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Denomination {
      get { return _Denomination; }
      set { _Denomination = value; }
    }
    private int _PropType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType {
      get { return _PropType; }
      set { _PropType = value; }
    }
    /// <summary>
    /// The enum travels as the varint of its numeric value. Renumbering members of LanguageType
    /// therefore changes what peers decode, even though the names stay the same.
    /// </summary>
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Holds fields that arrive with tags this class does not declare, so a message from a peer
    /// with extra fields can be read and written back without losing them. It stays null until
    /// something asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the store by reference to protobuf-net. With createIfMissing false this may return
    /// null; with true, a new store is created and saved into extensionObject for later calls.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tags 1 to 4 are required and always written. The package list at tag 5 is optional and is
  /// absent from the bytes when empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObtainCouponResponse")]
  public class ObtainCouponResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net creates instances through a parameterless constructor before it fills the
    /// properties, so this one must stay accessible if other constructors are added.
    /// </summary>
    public ObtainCouponResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private ObtainCouponErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ObtainCouponErrorCode ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private CouponTemplate _CouponTemplate;
    /// <summary>
    /// A nested message is written as a length-delimited block holding its own fields.
    /// CouponTemplate's tag numbers are therefore independent of this class's tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"CouponTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CouponTemplate CouponTemplate {
      get { return _CouponTemplate; }
      set { _CouponTemplate = value; }
    }
    private Account _Account;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Account Account {
      get { return _Account; }
      set { _Account = value; }
    }
    /// <summary>
    /// The list is created once and never replaced. protobuf-net adds each decoded element to it,
    /// so a new instance ends up holding exactly the sent items, while merging into an existing
    /// instance appends to what it already has.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PackageProp> _Package = new global::System.Collections.Generic.List<PackageProp>();
    /// <summary>
    /// Each element is written as a separate tag-5 record. An empty list writes nothing and reads
    /// back as an empty, non-null list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"Package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PackageProp> Package {
      get { return _Package; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds the same fields as ObtainCouponRequest without CouponID, so each later tag moves down by
  /// one: Price is tag 2 here but tag 3 there. Bytes of one message type will not decode correctly
  /// as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExchangeCouponRequest")]
  public class ExchangeCouponRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private double _Price;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Price {
      get { return _Price; }
      set { _Price = value; }
    }
    private double _Denomination;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Denomination {
      get { return _Denomination; }
      set { _Denomination = value; }
    }
    private int _PropType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType {
      get { return _PropType; }
      set { _PropType = value; }
    }
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Like ObtainCouponResponse but without a CouponTemplate, which moves Account to tag 3 and
  /// Package to tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExchangeCouponResponse")]
  public class ExchangeCouponResponse : global::ProtoBuf.IExtensible {
    public ExchangeCouponResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private ExchangeCouponErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ExchangeCouponErrorCode ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private Account _Account;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Account Account {
      get { return _Account; }
      set { _Account = value; }
    }
    private readonly global::System.Collections.Generic.List<PackageProp> _Package = new global::System.Collections.Generic.List<PackageProp>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PackageProp> Package {
      get { return _Package; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries no price, only denomination, prop type and language. As a result Denomination sits at
  /// tag 2 and PropType at tag 3 here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewRedeemCouponRequest")]
  public class NewRedeemCouponRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private double _Denomination;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Denomination {
      get { return _Denomination; }
      set { _Denomination = value; }
    }
    private int _PropType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType {
      get { return _PropType; }
      set { _PropType = value; }
    }
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewRedeemCouponResponse")]
  public class NewRedeemCouponResponse : global::ProtoBuf.IExtensible {
    public NewRedeemCouponResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Uses its own error enum type; its numeric values are what go on the wire, as with the other
    /// responses.
    /// </summary>
    private NewRedeemCouponErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NewRedeemCouponErrorCode ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private Account _Account;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Account Account {
      get { return _Account; }
      set { _Account = value; }
    }
    private readonly global::System.Collections.Generic.List<PackageProp> _Package = new global::System.Collections.Generic.List<PackageProp>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PackageProp> Package {
      get { return _Package; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Coupon, RedeemedCoupon and CouponTemplate share names such as ID, Region, Name, Coin and
  /// Denomination but number them differently. For example, Region is tag 3 here and tag 2 in
  /// CouponTemplate, so each payload must be read with its own type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Coupon")]
  public class Coupon : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Category;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Category {
      get { return _Category; }
      set { _Category = value; }
    }
    private int _Region;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Region {
      get { return _Region; }
      set { _Region = value; }
    }
    /// <summary>
    /// The string is written as length-prefixed UTF-8. A three-letter ASCII name takes one key
    /// byte, one length byte and three data bytes, five in all.
    /// </summary>
    private string _Name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private double _Coin;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Coin {
      get { return _Coin; }
      set { _Coin = value; }
    }
    private double _Denomination;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Denomination {
      get { return _Denomination; }
      set { _Denomination = value; }
    }
    private int _Amount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Amount {
      get { return _Amount; }
      set { _Amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Repeats Coupon's first six tags, then adds RedeemTime and IsSend at tags 7 and 8, which pushes
  /// Amount from tag 7 to tag 9.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedeemedCoupon")]
  public class RedeemedCoupon : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Category;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Category {
      get { return _Category; }
      set { _Category = value; }
    }
    private int _Region;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Region {
      get { return _Region; }
      set { _Region = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private double _Coin;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Coin {
      get { return _Coin; }
      set { _Coin = value; }
    }
    private double _Denomination;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Denomination {
      get { return _Denomination; }
      set { _Denomination = value; }
    }
    private long _RedeemTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"RedeemTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RedeemTime {
      get { return _RedeemTime; }
      set { _RedeemTime = value; }
    }
    /// <summary>
    /// A bool travels as a varint 0 or 1. IsRequired means false is still written explicitly rather
    /// than omitted.
    /// </summary>
    private bool _IsSend;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"IsSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSend {
      get { return _IsSend; }
      set { _IsSend = value; }
    }
    private int _Amount;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Amount {
      get { return _Amount; }
      set { _Amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Adds Jewel and PropType at tags 7 and 8 to the coupon-like fields. It is the only coupon type
  /// here that is embedded in a response, at ObtainCouponResponse tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CouponTemplate")]
  public class CouponTemplate : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Region;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Region {
      get { return _Region; }
      set { _Region = value; }
    }
    /// <summary>
    /// The @ is only C# verbatim-identifier syntax. The field is still named _Name, which is the
    /// one the property below reads and writes.
    /// </summary>
    private string @_Name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private double _Coin;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Coin {
      get { return _Coin; }
      set { _Coin = value; }
    }
    private double _Denomination;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Denomination {
      get { return _Denomination; }
      set { _Denomination = value; }
    }
    /// <summary>
    /// As with _Name, the @ prefix does not change the identifier; this is _Amount.
    /// </summary>
    private int @_Amount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Amount {
      get { return _Amount; }
      set { _Amount = value; }
    }
    private double _Jewel;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Jewel {
      get { return _Jewel; }
      set { _Jewel = value; }
    }
    private int _PropType;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType {
      get { return _PropType; }
      set { _PropType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Records an obtained coupon with its time and how it was obtained, in six required tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObtainedCoupon")]
  public class ObtainedCoupon : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private double _Denomination;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Denomination {
      get { return _Denomination; }
      set { _Denomination = value; }
    }
    private long _ObtainedTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ObtainedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ObtainedTime {
      get { return _ObtainedTime; }
      set { _ObtainedTime = value; }
    }
    private int _PropType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType {
      get { return _PropType; }
      set { _PropType = value; }
    }
    /// <summary>
    /// The obtain approach is encoded as the varint of its enum value at tag 6, so adding enum
    /// members is safe but renumbering existing ones is not.
    /// </summary>
    private CouponObtainApproach _ObtainApproach;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ObtainApproach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CouponObtainApproach ObtainApproach {
      get { return _ObtainApproach; }
      set { _ObtainApproach = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Unlike RedeemedCoupon, ID is a long here and IsSend is an int. Both still travel as varints,
  /// so an IsSend of 0 or 1 produces the same bytes a bool would.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewRedeemedCoupon")]
  public class NewRedeemedCoupon : global::ProtoBuf.IExtensible {
    public NewRedeemedCoupon() {}
    private long _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private double _Denomination;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Denomination {
      get { return _Denomination; }
      set { _Denomination = value; }
    }
    private long _RedeemedTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RedeemedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RedeemedTime {
      get { return _RedeemedTime; }
      set { _RedeemedTime = value; }
    }
    private int _PropType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType {
      get { return _PropType; }
      set { _PropType = value; }
    }
    /// <summary>
    /// Any int is accepted here, not just 0 and 1. Negative values take ten bytes on the wire.
    /// </summary>
    private int _IsSend;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"IsSend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int IsSend {
      get { return _IsSend; }
      set { _IsSend = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Match messages number their tags in steps of ten. Tags from 16 upward need a two-byte key: tag
  /// 20 with varint wire type gives key (20 &lt;&lt; 3) | 0 = 160, which needs two varint bytes,
  /// while tag 10 gives 80 and fits in one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchChangedNotification")]
  public class MatchChangedNotification : global::ProtoBuf.IExtensible {
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Optional with a default of 0. protobuf-net skips writing the field when it is 0, and an
    /// absent field reads back as 0, so a receiver cannot tell "not sent" from an explicit 0.
    /// </summary>
    private long _MatchTime = default(long);
    /// <summary>
    /// Keep this equal to the field initializer. A value equal to the attribute is not written, and
    /// the receiver then keeps its own initializer value, so the two must agree for a round trip to
    /// preserve the value.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"MatchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchTime {
      get { return _MatchTime; }
      set { _MatchTime = value; }
    }
    /// <summary>
    /// State and Stage are required enums, written as varints at tags 30 and 40, each with a
    /// two-byte key.
    /// </summary>
    private EventState _State;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EventState State {
      get { return _State; }
      set { _State = value; }
    }
    private EventStage _Stage;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EventStage Stage {
      get { return _Stage; }
      set { _Stage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a match ID with a list of GameMarket entries, each sent as its own length-delimited
  /// tag-20 record.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchMarketChangedNotification")]
  public class MatchMarketChangedNotification : global::ProtoBuf.IExtensible {
    public MatchMarketChangedNotification() {}
    
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Like the package lists above, this list is never null; an empty list puts nothing on the
    /// wire for tag 20.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMarket> _Markets = new global::System.Collections.Generic.List<GameMarket>();
    [global::ProtoBuf.ProtoMember(20, Name=@"Markets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMarket> Markets {
      get { return _Markets; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries a whole Match as a nested message at tag 20, next to the ID at tag 10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchProfileChangedNotification")]
  public class MatchProfileChangedNotification : global::ProtoBuf.IExtensible {
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private Match _MatchProfile;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Match MatchProfile {
      get { return _MatchProfile; }
      set { _MatchProfile = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds only a language, at tag 10 as in the other match profile messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchProfilesRequest")]
  public class GetMatchProfilesRequest : global::ProtoBuf.IExtensible {
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a language with a MatchCollection, which is embedded as a single nested message rather
  /// than as repeated records.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchProfilesResponse")]
  public class GetMatchProfilesResponse : global::ProtoBuf.IExtensible {
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private MatchCollection _Matches;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Matches", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public MatchCollection Matches {
      get { return _Matches; }
      set { _Matches = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Shares tag 10 with GetMatchProfilesRequest and adds MatchID at tag 20. Because unknown tags
  /// are kept in the extension store rather than rejected, this payload would also parse as
  /// GetMatchProfilesRequest, so the message type has to be known apart from the bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchProfileRequest")]
  public class GetMatchProfileRequest : global::ProtoBuf.IExtensible {
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Returns a single Match at tag 20 instead of the collection that GetMatchProfilesResponse
  /// carries at the same tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchProfileResponse")]
  public class GetMatchProfileResponse : global::ProtoBuf.IExtensible {
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private Match _Match;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Match", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Match Match {
      get { return _Match; }
      set { _Match = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
#pragma warning restore 0612, 1591
