using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// One running statistic of a match, the two teams' values as integer strings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Stats")]
  public class Stats : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Required: the stats codes start at 10000, so there is no zero default to fall back on.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.FootballStatsType _StatsType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="StatsType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.FootballStatsType StatsType
    {
      get { return _StatsType; }
      set { _StatsType = value; }
    }

    private string _HomeTeamValue = "0";
    [global::ProtoBuf.ProtoMember(2, Name="HomeTeamValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("0")]
    public string HomeTeamValue
    {
      get { return _HomeTeamValue; }
      set { _HomeTeamValue = value; }
    }

    private string _AwayTeamValue = "0";
    [global::ProtoBuf.ProtoMember(3, Name="AwayTeamValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("0")]
    public string AwayTeamValue
    {
      get { return _AwayTeamValue; }
      set { _AwayTeamValue = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
