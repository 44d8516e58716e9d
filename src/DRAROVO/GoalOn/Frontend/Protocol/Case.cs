using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// One event of a live match (kick-off, goal, card, corner, ball position...), pushed as it
  /// happens and listed again by the case requests.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Case")]
  public class Case : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The match the event belongs to; the match page ignores cases of another match.
    /// </summary>
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    /// <summary>
    /// Required: the event codes start at 100000, so there is no zero default to fall back on.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.FootballCaseType _CaseType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="CaseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.FootballCaseType CaseType
    {
      get { return _CaseType; }
      set { _CaseType = value; }
    }

    /// <summary>
    /// When the event happened (server time); the summary sorts the timeline on it.
    /// </summary>
    private long _CaseTime = default(long);
    [global::ProtoBuf.ProtoMember(3, Name="CaseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long CaseTime
    {
      get { return _CaseTime; }
      set { _CaseTime = value; }
    }

    /// <summary>
    /// Match minute of the event, used for the clock and the progress-bar markers.
    /// </summary>
    private int _CaseMinutes = default(int);
    [global::ProtoBuf.ProtoMember(4, Name="CaseMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CaseMinutes
    {
      get { return _CaseMinutes; }
      set { _CaseMinutes = value; }
    }

    /// <summary>
    /// The minute as shown in the timeline, for example "45+2'".
    /// </summary>
    private string _CaseMinutesDescription = "";
    [global::ProtoBuf.ProtoMember(5, Name="CaseMinutesDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CaseMinutesDescription
    {
      get { return _CaseMinutesDescription; }
      set { _CaseMinutesDescription = value; }
    }

    /// <summary>
    /// Minutes of added time announced with this event; 0 when none.
    /// </summary>
    private int _ExtraTime = default(int);
    [global::ProtoBuf.ProtoMember(6, Name="ExtraTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ExtraTime
    {
      get { return _ExtraTime; }
      set { _ExtraTime = value; }
    }

    private DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType _Weather = DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Good;
    [global::ProtoBuf.ProtoMember(7, Name="Weather", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Good)]
    public DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType Weather
    {
      get { return _Weather; }
      set { _Weather = value; }
    }

    /// <summary>
    /// Where the ball is for the attack and free-kick cases.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.FootballBallPositionZoneType _ZoneType = DRAROVO.GoalOn.Frontend.Protocol.FootballBallPositionZoneType.BallPosition_Zone_FK1;
    [global::ProtoBuf.ProtoMember(8, Name="ZoneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DRAROVO.GoalOn.Frontend.Protocol.FootballBallPositionZoneType.BallPosition_Zone_FK1)]
    public DRAROVO.GoalOn.Frontend.Protocol.FootballBallPositionZoneType ZoneType
    {
      get { return _ZoneType; }
      set { _ZoneType = value; }
    }

    /// <summary>
    /// Extra JSON of some cases (the ball position case carries {"ZoneType":n}).
    /// </summary>
    private string _CaseDescription = "";
    [global::ProtoBuf.ProtoMember(9, Name="CaseDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CaseDescription
    {
      get { return _CaseDescription; }
      set { _CaseDescription = value; }
    }

    /// <summary>
    /// The player the event is about (scorer, booked player, player coming on); may be absent.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer _PrimaryPlayer;
    [global::ProtoBuf.ProtoMember(10, Name="PrimaryPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer PrimaryPlayer
    {
      get { return _PrimaryPlayer; }
      set { _PrimaryPlayer = value; }
    }

    /// <summary>
    /// The second player (assist, player going off); may be absent.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer _SecondaryPlayer;
    [global::ProtoBuf.ProtoMember(11, Name="SecondaryPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer SecondaryPlayer
    {
      get { return _SecondaryPlayer; }
      set { _SecondaryPlayer = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
