/*
 * One single-player win record inside GetUserWonResponse.SinglePlayerItems. It holds a match
 * identifier, home and away team names and IDs, the start time, the won amount and both scores. It
 * shares many field names with UserTournamentWonItem but not their tag numbers. Here tags run from
 * 10 to 80 in steps of ten, with 75 inserted, so the two types are not interchangeable on the
 * wire.
 */
using System;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserWonItem")]
  public class UserWonItem : global::ProtoBuf.IExtensible
  {
        
    private long _MatchID;
    /// <summary>
    /// Every field here is required and is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private string _HomeTeamName;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name="HomeTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HomeTeamName
    {
      get { return _HomeTeamName; }
      set { _HomeTeamName = value; }
    }
    private string _AwayTeamName;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name="AwayTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwayTeamName
    {
      get { return _AwayTeamName; }
      set { _AwayTeamName = value; }
    }
    private long _StartTime;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name="StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    private double _WonAmount;
    /// <summary>
    /// Required double, so a won amount of 0 is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name="WonAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double WonAmount
    {
      get { return _WonAmount; }
      set { _WonAmount = value; }
    }
    private int _HomeTeamID;
    /// <summary>
    /// Team IDs are ints. With TwosComplement, negative values become ten-byte varints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name="HomeTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HomeTeamID
    {
      get { return _HomeTeamID; }
      set { _HomeTeamID = value; }
    }
    private int _AwayTeamID;
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name="AwayTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AwayTeamID
    {
      get { return _AwayTeamID; }
      set { _AwayTeamID = value; }
    }
    private string _HomeTeamScore;
    /// <summary>
    /// Tag 75 sits between 70 and 80. Its key is (75 &lt;&lt; 3) = 600, which takes two bytes as a
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(75, IsRequired = true, Name="HomeTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HomeTeamScore
    {
      get { return _HomeTeamScore; }
      set { _HomeTeamScore = value; }
    }
    private string _AwayTeamScore;
    /// <summary>
    /// Scores are strings, so comparing them numerically needs parsing first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name="AwayTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwayTeamScore
    {
      get { return _AwayTeamScore; }
      set { _AwayTeamScore = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface member is reachable only through IExtensible. Storage for unknown
    /// fields is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
