/*
 * Describes one club member as a flat protobuf-net message. It covers the club and client ids,
 * join and timing values, name and avatar, type and title codes, ticket, donation and badge
 * counts, and experience figures. Every member is required and so is written even at its default
 * value. Tags start 10, 20, 30, then jump to 60 and climb by ten to 240. Fields arriving under
 * tags 40 or 50, or under any other undeclared tag, end up in the extension object rather than in
 * a property.
 */
using System;
using ProtoBuf;

namespace  DRAROVO.GoalOn.Frontend.Protocol
{
  
  [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ClubMember")]
    public class ClubMember : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tags 10 to 30 each take a one-byte key. From tag 60 on, every key takes two bytes: for
    /// example, 60 × 8 = 480 needs a second varint byte.
    /// </summary>
    private long _ClubID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClubID
    {
      get { return _ClubID; }
      set { _ClubID = value; }
    }
    private long _ClientID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    private long _JoinDate;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"JoinDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long JoinDate
    {
      get { return _JoinDate; }
      set { _JoinDate = value; }
    }
    /// <summary>
    /// The tag jumps from 30 to 60 here, and 40 and 50 are declared nowhere in this class. Reusing
    /// those numbers for new properties would read any data peers still send under them.
    /// </summary>
    private long _NextGetTickerDate;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"NextGetTickerDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long NextGetTickerDate
    {
      get { return _NextGetTickerDate; }
      set { _NextGetTickerDate = value; }
    }
    private string _NickName;
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }
    private string _AvatarID;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AvatarID
    {
      get { return _AvatarID; }
      set { _AvatarID = value; }
    }
    private string _AvatarCustomization;
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AvatarCustomization
    {
      get { return _AvatarCustomization; }
      set { _AvatarCustomization = value; }
    }
    /// <summary>
    /// UserType is a raw int rather than an enum. Any value is accepted and written as-is, and the
    /// class gives no meaning to particular numbers.
    /// </summary>
    private int _UserType;
    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"UserType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserType
    {
      get { return _UserType; }
      set { _UserType = value; }
    }
    /// <summary>
    /// Same as UserType: a plain int code written as a varint, with no range checked here.
    /// </summary>
    private int _MemberTitle;
    [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name=@"MemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MemberTitle
    {
      get { return _MemberTitle; }
      set { _MemberTitle = value; }
    }
    private int _TicketNum;
    [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name=@"TicketNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TicketNum
    {
      get { return _TicketNum; }
      set { _TicketNum = value; }
    }
    private int _DonateTimes;
    [global::ProtoBuf.ProtoMember(130, IsRequired = true, Name=@"DonateTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DonateTimes
    {
      get { return _DonateTimes; }
      set { _DonateTimes = value; }
    }
    private double _DonateCoins;
    [global::ProtoBuf.ProtoMember(140, IsRequired = true, Name=@"DonateCoins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double DonateCoins
    {
      get { return _DonateCoins; }
      set { _DonateCoins = value; }
    }
    private long _OfflineTime;
    [global::ProtoBuf.ProtoMember(150, IsRequired = true, Name=@"OfflineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long OfflineTime
    {
      get { return _OfflineTime; }
      set { _OfflineTime = value; }
    }
    private int _UserLevel;
    [global::ProtoBuf.ProtoMember(160, IsRequired = true, Name=@"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserLevel
    {
      get { return _UserLevel; }
      set { _UserLevel = value; }
    }
    private double _ExperiencePoints;
    [global::ProtoBuf.ProtoMember(170, IsRequired = true, Name=@"ExperiencePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ExperiencePoints
    {
      get { return _ExperiencePoints; }
      set { _ExperiencePoints = value; }
    }
    private int _GoldBadges;
    [global::ProtoBuf.ProtoMember(180, IsRequired = true, Name=@"GoldBadges", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GoldBadges
    {
      get { return _GoldBadges; }
      set { _GoldBadges = value; }
    }
    private int _SilverBadges;
    [global::ProtoBuf.ProtoMember(190, IsRequired = true, Name=@"SilverBadges", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SilverBadges
    {
      get { return _SilverBadges; }
      set { _SilverBadges = value; }
    }
    /// <summary>
    /// NextLevelRequiredPoints, CurrentLevelMinPoints and ExperiencePoints are set and sent
    /// independently. Nothing in this class keeps the experience value between the two bounds, so
    /// their consistency rests on whoever fills the object.
    /// </summary>
    private double _NextLevelRequiredPoints;
    [global::ProtoBuf.ProtoMember(200, IsRequired = true, Name=@"NextLevelRequiredPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double NextLevelRequiredPoints
    {
      get { return _NextLevelRequiredPoints; }
      set { _NextLevelRequiredPoints = value; }
    }
    private double _CurrentLevelMinPoints;
    [global::ProtoBuf.ProtoMember(210, IsRequired = true, Name=@"CurrentLevelMinPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double CurrentLevelMinPoints
    {
      get { return _CurrentLevelMinPoints; }
      set { _CurrentLevelMinPoints = value; }
    }
    private int _TodayDonateTimes;
    [global::ProtoBuf.ProtoMember(220, IsRequired = true, Name=@"TodayDonateTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TodayDonateTimes
    {
      get { return _TodayDonateTimes; }
      set { _TodayDonateTimes = value; }
    }
    private long _NextTicketDate;
    [global::ProtoBuf.ProtoMember(230, IsRequired = true, Name=@"NextTicketDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long NextTicketDate
    {
      get { return _NextTicketDate; }
      set { _NextTicketDate = value; }
    }
    /// <summary>
    /// TicketCanBeClaimed is an int, not a bool, so values other than 0 and 1 pass through
    /// unchanged.
    /// </summary>
    private int _TicketCanBeClaimed;
    [global::ProtoBuf.ProtoMember(240, IsRequired = true, Name=@"TicketCanBeClaimed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TicketCanBeClaimed
    {
      get { return _TicketCanBeClaimed; }
      set { _TicketCanBeClaimed = value; }
    }
    /// <summary>
    /// Holds the data of undeclared tags, such as 40 and 50, so it is re-emitted when this object
    /// is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
