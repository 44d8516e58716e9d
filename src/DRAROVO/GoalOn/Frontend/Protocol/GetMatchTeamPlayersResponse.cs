/*
 * Carries the players of both teams of one match: a required match ID, home players in field 2 and
 * away players in field 3. The two sides are separate repeated fields, so which side a TeamPlayer
 * belongs to comes only from the list it is in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to GetMatchTeamPlayersRequest: the home and away squads, starters and substitutes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMatchTeamPlayersResponse")]
  public class GetMatchTeamPlayersResponse : global::ProtoBuf.IExtensible
  {

    private long _MatchID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    /// <summary>
    /// Created once and getter-only, so decoding appends each field 2 entry in wire order. Swapping
    /// the field numbers of the two lists would put each side's players into the other list.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer> _HomeTeamPlayers = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer>();
    [global::ProtoBuf.ProtoMember(2, Name="HomeTeamPlayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer> HomeTeamPlayers
    {
      get { return _HomeTeamPlayers; }
    }

    /// <summary>
    /// Empty, not null, when the reply carries no field 3 entries.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer> _AwayTeamPlayers = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer>();
    [global::ProtoBuf.ProtoMember(3, Name="AwayTeamPlayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DRAROVO.GoalOn.Frontend.Protocol.TeamPlayer> AwayTeamPlayers
    {
      get { return _AwayTeamPlayers; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
