/*
 * Sends a ranked list of clubs as one protobuf message, each ClubRank a nested entry under
 * repeated tag 10.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace  DRAROVO.GoalOn.Frontend.Protocol
{
  [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ClubRankCollection")]
    public class ClubRankCollection : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// List order is wire order. Entries are written and read back in the order they sit here,
    /// whatever their Ranking values.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ClubRank> _ClubRankings = new global::System.Collections.Generic.List<ClubRank>();
    [global::ProtoBuf.ProtoMember(10, Name=@"ClubRankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClubRank> ClubRankings
    {
      get { return _ClubRankings; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
