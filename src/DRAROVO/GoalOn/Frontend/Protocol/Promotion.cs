/*
 * Defines the exchange for listing promotions. The request names the user, a promotion property
 * and type, and a language, and may narrow the request to one PromotionID. The response carries
 * those five fields under the same names, types and numbers, so a handler can copy them across one
 * for one. It then adds the promotion list and two flags, one for the red-point indicator and one
 * for claimable rewards.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  // request and response for get promotions
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPromotionsRequest")]
  public partial class GetPromotionsRequest : global::ProtoBuf.IExtensible
  {
    public GetPromotionsRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Enums are written as varints of their numeric value. Renumbering the enum members changes
    /// what peers decode.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionProperty _PromotionProperty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PromotionProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionProperty PromotionProperty
    {
      get { return _PromotionProperty; }
      set { _PromotionProperty = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionType _PromotionType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PromotionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionType PromotionType
    {
      get { return _PromotionType; }
      set { _PromotionType = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// PromotionID is optional with a default of 0. protobuf-net skips it when it is 0, so a
    /// receiver cannot tell an unset id from an explicit 0.
    /// </summary>
    private long _PromotionID = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long PromotionID
    {
      get { return _PromotionID; }
      set { _PromotionID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPromotionsResponse")]
  public partial class GetPromotionsResponse : global::ProtoBuf.IExtensible
  {
    public GetPromotionsResponse() {}
    
    /// <summary>
    /// Fields 1–5 mirror GetPromotionsRequest. Keep their numbers and types in step when either
    /// message changes.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionProperty _PromotionProperty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PromotionProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionProperty PromotionProperty
    {
      get { return _PromotionProperty; }
      set { _PromotionProperty = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionType _PromotionType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PromotionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionType PromotionType
    {
      get { return _PromotionType; }
      set { _PromotionType = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// As in the request, 0 is not written, so a response without this field reads back as 0.
    /// </summary>
    private long _PromotionID = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long PromotionID
    {
      get { return _PromotionID; }
      set { _PromotionID = value; }
    }
    /// <summary>
    /// The list is created with the object and has no setter, so deserialization adds each
    /// PromotionInfo to it. Each item goes on the wire as its own tag-11 entry, and an empty list
    /// writes nothing. Tags 6–10 are unused in this message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionInfo> _Promotions = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionInfo>();
    [global::ProtoBuf.ProtoMember(11, Name=@"Promotions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionInfo> Promotions
    {
      get { return _Promotions; }
    }
  
    /// <summary>
    /// Both flags are required, so false is written explicitly rather than left out.
    /// </summary>
    private bool _HideRedPoint;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"HideRedPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool HideRedPoint
    {
      get { return _HideRedPoint; }
      set { _HideRedPoint = value; }
    }

    private bool _HasClaimableReward;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"HasClaimableReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool HasClaimableReward
    {
      get { return _HasClaimableReward; }
      set { _HasClaimableReward = value; }
    }
  
    /// <summary>
    /// Holds undeclared fields so they survive a round trip through this class.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
