/*
 * Carries one match's statistics back to the client: a required match ID plus a repeated Stats
 * field in field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to GetMatchStatsRequest: every statistic of the match so far.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMatchStatsResponse")]
  public class GetMatchStatsResponse : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Required, so it is always written, even when it is 0.
    /// </summary>
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    /// <summary>
    /// Created once with no setter, so decoding appends each field 2 entry in wire order. A reply
    /// with no statistics decodes to an empty list rather than null.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Stats> _Stats = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Stats>();
    [global::ProtoBuf.ProtoMember(2, Name="Stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DRAROVO.GoalOn.Frontend.Protocol.Stats> Stats
    {
      get { return _Stats; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
