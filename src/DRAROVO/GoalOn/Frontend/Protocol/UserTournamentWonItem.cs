/*
 * One tournament win record inside GetUserWonResponse.TournamentItems. It holds match and
 * tournament identifiers, team names and IDs, the start time, scores, the won amount and ranking,
 * plus reward details: per-item and total values and icon identifiers. All twenty fields are
 * required, so each is written for every item even when a number is 0 or a flag is false. Tags run
 * from 10 to 130 in steps of ten, then 131 to 137 consecutively.
 */
using System;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserTournamentWonItem")]
  public class UserTournamentWonItem : global::ProtoBuf.IExtensible
  {
        
    private long _MatchID;
    /// <summary>
    /// The key for tag 10 fits in one byte (0x50). Every later tag here, from 20 up to 137, needs a
    /// two-byte key; for example, (137 &lt;&lt; 3) = 1096.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name="TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private string _HomeTeamName;
    /// <summary>
    /// Team names are written as length-prefixed UTF-8 strings.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name="HomeTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HomeTeamName
    {
      get { return _HomeTeamName; }
      set { _HomeTeamName = value; }
    }
    private string _AwayTeamName;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name="AwayTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwayTeamName
    {
      get { return _AwayTeamName; }
      set { _AwayTeamName = value; }
    }
    private long _StartTime;
    /// <summary>
    /// Required long sent as a varint. A negative value would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name="StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    private double _WonAmount;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name="WonAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double WonAmount
    {
      get { return _WonAmount; }
      set { _WonAmount = value; }
    }
    private bool _Rewardable;
    /// <summary>
    /// Required bool, written even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name="Rewardable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Rewardable
    {
      get { return _Rewardable; }
      set { _Rewardable = value; }
    }
    private string _GiftItem;
    /// <summary>
    /// GiftItem is a free-form string. No structure is imposed on it here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name="GiftItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GiftItem
    {
      get { return _GiftItem; }
      set { _GiftItem = value; }
    }
    private int _Ranking;
    /// <summary>
    /// Ranking is an int encoded with TwosComplement, so a negative ranking would be sign-extended
    /// to a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name="Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    private string _RewardIConID;
    /// <summary>
    /// The property and wire Name both use the spelling RewardIConID. The identifier is a string,
    /// unlike the int team IDs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name="RewardIConID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardIConID
    {
      get { return _RewardIConID; }
      set { _RewardIConID = value; }
    }
    private double _RewardAmount;
    /// <summary>
    /// RewardAmount is a double, while RewardTotalAmount at tag 132 is a string. Comparing a
    /// per-item amount with the total therefore needs a conversion first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name="RewardAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RewardAmount
    {
      get { return _RewardAmount; }
      set { _RewardAmount = value; }
    }
    private int _HomeTeamID;
    [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name="HomeTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HomeTeamID
    {
      get { return _HomeTeamID; }
      set { _HomeTeamID = value; }
    }
    private int _AwayTeamID;
    [global::ProtoBuf.ProtoMember(130, IsRequired = true, Name="AwayTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AwayTeamID
    {
      get { return _AwayTeamID; }
      set { _AwayTeamID = value; }
    }
    private int _RewardTotalCount;
    /// <summary>
    /// RewardTotalCount is a required int, so a count of 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(131, IsRequired = true, Name="RewardTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardTotalCount
    {
      get { return _RewardTotalCount; }
      set { _RewardTotalCount = value; }
    }
    private string _RewardTotalAmount;
    [global::ProtoBuf.ProtoMember(132, IsRequired = true, Name="RewardTotalAmount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardTotalAmount
    {
      get { return _RewardTotalAmount; }
      set { _RewardTotalAmount = value; }
    }
    private string _RewardTotalIconID;
    [global::ProtoBuf.ProtoMember(133, IsRequired = true, Name="RewardTotalIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardTotalIconID
    {
      get { return _RewardTotalIconID; }
      set { _RewardTotalIconID = value; }
    }
    private string _HomeTeamScore;
    /// <summary>
    /// Scores are strings, not integers, so arithmetic on them needs parsing first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(134, IsRequired = true, Name="HomeTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HomeTeamScore
    {
      get { return _HomeTeamScore; }
      set { _HomeTeamScore = value; }
    }
    private string _AwayTeamScore;
    [global::ProtoBuf.ProtoMember(135, IsRequired = true, Name="AwayTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwayTeamScore
    {
      get { return _AwayTeamScore; }
      set { _AwayTeamScore = value; }
    }
    private int _RewardType;
    /// <summary>
    /// RewardType here is a plain int at tag 136. GetUserMatchJackpotResponse and
    /// ClaimMatchJackpotResponse instead use the IncentiveRewardType enum, and this class does no
    /// mapping between the two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(136, IsRequired = true, Name="RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }
    private int _TournamentLevel;
    /// <summary>
    /// Required int, written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(137, IsRequired = true, Name="TournamentLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TournamentLevel
    {
      get { return _TournamentLevel; }
      set { _TournamentLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown tags read from the stream are stored here and written back on re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
