/*
 * Pairs a ranking number with a nested Club message, and serves as the element type of
 * ClubRankCollection.
 */
using System;
using ProtoBuf;

namespace  DRAROVO.GoalOn.Frontend.Protocol
{
  [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ClubRank")]
    public class ClubRank : global::ProtoBuf.IExtensible
  {
    private long _Ranking;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    /// <summary>
    /// Club is a nested message written length-prefixed under tag 20, after the one-byte-keyed
    /// Ranking at tag 10.
    /// </summary>
    private Club _Club;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Club", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Club Club
    {
      get { return _Club; }
      set { _Club = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
