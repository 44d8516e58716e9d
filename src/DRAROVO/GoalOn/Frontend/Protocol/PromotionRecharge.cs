/*
 * Defines claiming a recharge-item mission. The request names the user, promotion, recharge item,
 * mission and language. The response echoes the four ids, then carries an error code, the claimed
 * mission and the user's account, the last two optional. Unlike the match and sign-in replies,
 * this response has no Language field, so field 5 is ErrorCode here while it is Language in the
 * request.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  // request and response for claim recharge mission
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimPromotionRechargeItemMissionRequest")]
  public partial class ClaimPromotionRechargeItemMissionRequest : global::ProtoBuf.IExtensible
  {
    public ClaimPromotionRechargeItemMissionRequest() {}
    
    /// <summary>
    /// All five request members are required and written on every serialization, even when zero.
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
    /// <summary>
    /// The recharge item and the mission are separate ids, and a claim names both alongside the
    /// promotion.
    /// </summary>
    private long _RechargeItemID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RechargeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RechargeItemID
    {
      get { return _RechargeItemID; }
      set { _RechargeItemID = value; }
    }
    private long _MissionID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Holds fields this class does not declare, created on demand, so they are written back out
    /// after a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimPromotionRechargeItemMissionResponse")]
  public partial class ClaimPromotionRechargeItemMissionResponse : global::ProtoBuf.IExtensible
  {
    public ClaimPromotionRechargeItemMissionResponse() {}
    
    /// <summary>
    /// Fields 1–4 match the request by number and type, but field 5 does not, so copy values across
    /// by name, not by tag.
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
    private long _RechargeItemID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RechargeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RechargeItemID
    {
      get { return _RechargeItemID; }
      set { _RechargeItemID = value; }
    }
    private long _MissionID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }
    /// <summary>
    /// Required, so it is written on every reply as a varint of the enum value.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimMissionErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimMissionErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Null by default and left off the wire when null, so check it before reading.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionRechargeItemMission _ClaimedMission = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ClaimedMission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionRechargeItemMission ClaimedMission
    {
      get { return _ClaimedMission; }
      set { _ClaimedMission = value; }
    }
    /// <summary>
    /// Account follows the same rule: when it is absent on the wire it is null here, so callers
    /// must handle a reply without it.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.Account _Account = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    /// <summary>
    /// Keeps undeclared fields from newer peers so reserializing this reply does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
