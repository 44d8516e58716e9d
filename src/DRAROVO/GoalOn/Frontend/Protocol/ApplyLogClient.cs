/*
 * Carries one club-join application as a flat protobuf-net message: the applicant's id, name,
 * avatar, level and self-introduction, the application and approval times and status, and a copy
 * of the target club's details. Every one of its 25 members is marked required, so protobuf-net
 * writes each member even when it holds its default value. Tags run from 10 to 250 in steps of
 * ten. An incoming field under any other tag is kept in the extension object and written back out
 * on the next serialization.
 */
using System;
using ProtoBuf;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Serializable also opens the type to .NET field-based formatters. The ProtoContract Name fixes
  /// the message name used in generated schemas, so renaming the class does not change that name.
  /// </summary>
  [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ApplyLogClient")]
    public class ApplyLogClient : global::ProtoBuf.IExtensible
  {
    private long _ApplyID;
    /// <summary>
    /// Peers match fields by the tag number (10 here), not by the property name, so changing a tag
    /// breaks exchange with peers built against the old number. TwosComplement writes the long as a
    /// plain varint: an ApplyID of 300 takes two bytes, while any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ApplyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ApplyID
    {
      get { return _ApplyID; }
      set { _ApplyID = value; }
    }
    private long _ClientID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    private long _ApplyDate;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"ApplyDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ApplyDate
    {
      get { return _ApplyDate; }
      set { _ApplyDate = value; }
    }
    private string _NickName;
    /// <summary>
    /// Strings use the length-delimited wire type: a key byte, then a varint byte count, then the
    /// UTF-8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }
    private string _AvatarID;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AvatarID
    {
      get { return _AvatarID; }
      set { _AvatarID = value; }
    }
    private string _AvatarCustomization;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AvatarCustomization
    {
      get { return _AvatarCustomization; }
      set { _AvatarCustomization = value; }
    }
    private string _ApplySelfIntroduction;
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"ApplySelfIntroduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ApplySelfIntroduction
    {
      get { return _ApplySelfIntroduction; }
      set { _ApplySelfIntroduction = value; }
    }
    private int _UserLevel;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserLevel
    {
      get { return _UserLevel; }
      set { _UserLevel = value; }
    }
    private ApprovalStatus _Status;
    /// <summary>
    /// The enum is written as a varint of its underlying number, so renumbering ApprovalStatus
    /// members changes what a peer reads for an unchanged status.
    /// </summary>
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ApprovalStatus Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    private long _ApprovalDate;
    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"ApprovalDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ApprovalDate
    {
      get { return _ApprovalDate; }
      set { _ApprovalDate = value; }
    }
    private long _ClubID;
    [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClubID
    {
      get { return _ClubID; }
      set { _ClubID = value; }
    }
    private string _ClubName;
    [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name=@"ClubName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClubName
    {
      get { return _ClubName; }
      set { _ClubName = value; }
    }
    private string _ClubCreatorName;
    [global::ProtoBuf.ProtoMember(130, IsRequired = true, Name=@"ClubCreatorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClubCreatorName
    {
      get { return _ClubCreatorName; }
      set { _ClubCreatorName = value; }
    }
    private long _ClubCreateDate;
    /// <summary>
    /// Tags above 15 need a two-byte key: tag 140 with the varint wire type gives key 140 × 8 =
    /// 1120, which is two varint bytes. Tag 10 gives key 80, a single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(140, IsRequired = true, Name=@"ClubCreateDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClubCreateDate
    {
      get { return _ClubCreateDate; }
      set { _ClubCreateDate = value; }
    }
    private int _ClubMaxMemberNum;
    [global::ProtoBuf.ProtoMember(150, IsRequired = true, Name=@"ClubMaxMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClubMaxMemberNum
    {
      get { return _ClubMaxMemberNum; }
      set { _ClubMaxMemberNum = value; }
    }
    private string _ClubAvatarID;
    [global::ProtoBuf.ProtoMember(160, IsRequired = true, Name=@"ClubAvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClubAvatarID
    {
      get { return _ClubAvatarID; }
      set { _ClubAvatarID = value; }
    }
    private string _ClubAvatarCustomization;
    [global::ProtoBuf.ProtoMember(170, IsRequired = true, Name=@"ClubAvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClubAvatarCustomization
    {
      get { return _ClubAvatarCustomization; }
      set { _ClubAvatarCustomization = value; }
    }
    private double _ClubDonateNum;
    [global::ProtoBuf.ProtoMember(180, IsRequired = true, Name=@"ClubDonateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ClubDonateNum
    {
      get { return _ClubDonateNum; }
      set { _ClubDonateNum = value; }
    }
    private int _ClubLevel;
    [global::ProtoBuf.ProtoMember(190, IsRequired = true, Name=@"ClubLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClubLevel
    {
      get { return _ClubLevel; }
      set { _ClubLevel = value; }
    }
    private int _ClubLowestUserLevel;
    [global::ProtoBuf.ProtoMember(200, IsRequired = true, Name=@"ClubLowestUserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClubLowestUserLevel
    {
      get { return _ClubLowestUserLevel; }
      set { _ClubLowestUserLevel = value; }
    }
    private string _ClubDesc;
    [global::ProtoBuf.ProtoMember(210, IsRequired = true, Name=@"ClubDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClubDesc
    {
      get { return _ClubDesc; }
      set { _ClubDesc = value; }
    }
    private int _ClubWinTournamentTimes;
    [global::ProtoBuf.ProtoMember(220, IsRequired = true, Name=@"ClubWinTournamentTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClubWinTournamentTimes
    {
      get { return _ClubWinTournamentTimes; }
      set { _ClubWinTournamentTimes = value; }
    }
    private double _ClubCoins;
    [global::ProtoBuf.ProtoMember(230, IsRequired = true, Name=@"ClubCoins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ClubCoins
    {
      get { return _ClubCoins; }
      set { _ClubCoins = value; }
    }
    private double _ClubExperience;
    [global::ProtoBuf.ProtoMember(240, IsRequired = true, Name=@"ClubExperience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ClubExperience
    {
      get { return _ClubExperience; }
      set { _ClubExperience = value; }
    }
    private int _ClubMemberNum;
    [global::ProtoBuf.ProtoMember(250, IsRequired = true, Name=@"ClubMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClubMemberNum
    {
      get { return _ClubMemberNum; }
      set { _ClubMemberNum = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set. It then holds the fields
    /// read under undeclared tags, so they survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this method off the class's public members.
    /// Extensible.GetExtensionObject fills the field through ref only when createIfMissing is true;
    /// otherwise it returns whatever the field already holds.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
