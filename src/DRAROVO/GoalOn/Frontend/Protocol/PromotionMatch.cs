/*
 * Defines claiming a match mission within a promotion. The request carries the user, promotion,
 * mission and language, and the response echoes those four and adds an error code and, optionally,
 * the claimed mission. ErrorCode is required while ClaimedMission is optional with a null default,
 * so a reply that leaves out the mission still decodes with ErrorCode set.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  // request and response for claim match mission
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimPromotionMatchMissionRequest")]
  public partial class ClaimPromotionMatchMissionRequest : global::ProtoBuf.IExtensible
  {
    public ClaimPromotionMatchMissionRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// PromotionID and MissionID together pick the mission to claim. Both are required and encoded
    /// as varints.
    /// </summary>
    private long _PromotionID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long PromotionID
    {
      get { return _PromotionID; }
      set { _PromotionID = value; }
    }
    private long _MissionID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Collects fields this class does not declare, creating the store only when asked with
    /// createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimPromotionMatchMissionResponse")]
  public partial class ClaimPromotionMatchMissionResponse : global::ProtoBuf.IExtensible
  {
    public ClaimPromotionMatchMissionResponse() {}
    
    /// <summary>
    /// Fields 1–4 reuse the request's names, types and numbers, so they can be copied over one to
    /// one.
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
    private long _MissionID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Written on every reply, whatever the outcome, as a varint of the enum's numeric value.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimMissionErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimMissionErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Null by default and skipped when null, so readers must check for null before using it. A
    /// non-null value is written as a nested message under tag 6.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.PromotionMatchMission _ClaimedMission = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ClaimedMission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.PromotionMatchMission ClaimedMission
    {
      get { return _ClaimedMission; }
      set { _ClaimedMission = value; }
    }
    /// <summary>
    /// Same unknown-field store as the request, kept so fields from newer peers are written back
    /// out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
