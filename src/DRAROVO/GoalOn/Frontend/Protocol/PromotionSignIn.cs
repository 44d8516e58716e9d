/*
 * Defines claiming a sign-in item in a promotion. The request carries the user, promotion, sign-in
 * item and language, and the response echoes all four under the same numbers and adds an error
 * code and the optional claimed item. Its error code uses PromotionClaimSignInErrorCode, a
 * separate enum type from the one used by the mission claims, so values cannot pass between those
 * replies without conversion.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  // request and response for claim sign-in item
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimPromotionSignInItemRequest")]
  public partial class ClaimPromotionSignInItemRequest : global::ProtoBuf.IExtensible
  {
    public ClaimPromotionSignInItemRequest() {}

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
    /// <summary>
    /// Names the sign-in item being claimed, and together with PromotionID it selects that item.
    /// Like the other ids it is a required varint.
    /// </summary>
    private long _SignInItemID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SignInItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long SignInItemID
    {
      get { return _SignInItemID; }
      set { _SignInItemID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Holds fields this class does not declare, created only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimPromotionSignInItemResponse")]
  public partial class ClaimPromotionSignInItemResponse : global::ProtoBuf.IExtensible
  {
    public ClaimPromotionSignInItemResponse() {}

    /// <summary>
    /// Fields 1–4 mirror the request exactly, so a handler can copy them across before filling in
    /// the result.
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
    private long _SignInItemID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SignInItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long SignInItemID
    {
      get { return _SignInItemID; }
      set { _SignInItemID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Required on every reply, and the enum value goes out as a varint of its number.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimSignInErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimSignInErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Null by default and skipped when null. A reply without it decodes to null, so check before
    /// use.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionSignInItem _ClaimedItem = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ClaimedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionSignInItem ClaimedItem
    {
      get { return _ClaimedItem; }
      set { _ClaimedItem = value; }
    }
    /// <summary>
    /// Keeps unknown fields so a reply passed through this class keeps data added by newer peers.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
