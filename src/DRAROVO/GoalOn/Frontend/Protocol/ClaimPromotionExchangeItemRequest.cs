/*
 * Holds a request to claim one exchange item in a promotion: who is claiming (UserID), which
 * promotion, which item, and the language for any text in the reply. protobuf-net reads and writes
 * it by the field number on each member. All four members are required, so each is written even
 * when it is zero.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  // request for claim exchange item
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimPromotionExchangeItemRequest")]
  public partial class ClaimPromotionExchangeItemRequest : global::ProtoBuf.IExtensible
  {
    public ClaimPromotionExchangeItemRequest() {}

    /// <summary>
    /// Ids are encoded as plain varints (TwosComplement), so a negative id such as -1 takes ten
    /// bytes on the wire.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _PromotionID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long PromotionID
    {
      get { return _PromotionID; }
      set { _PromotionID = value; }
    }
    private long _ExchangeItemID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ExchangeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ExchangeItemID
    {
      get { return _ExchangeItemID; }
      set { _ExchangeItemID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Keeps fields from a newer peer that this class does not declare, so they are written back on
    /// reserialization. The store is created on demand when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
