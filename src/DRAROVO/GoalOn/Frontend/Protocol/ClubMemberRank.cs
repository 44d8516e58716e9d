/*
 * Ties a ranking number to a club id and a nested ClubMember message. This is the element type
 * that ClubInfo carries in its Members list.
 */
using System;
using ProtoBuf;

namespace  DRAROVO.GoalOn.Frontend.Protocol
{
  [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ClubMemberRank")]
    public class ClubMemberRank : global::ProtoBuf.IExtensible
  {
    private long _ClubID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClubID
    {
      get { return _ClubID; }
      set { _ClubID = value; }
    }
    /// <summary>
    /// Ranking is a long written as a varint. Nothing here checks it for uniqueness or ordering
    /// across a list.
    /// </summary>
    private long _Ranking;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    /// <summary>
    /// Member uses tag 40, and tag 30 is unused. The nested member has its own ClubID, and nothing
    /// links it to the outer ClubID, so the two can differ.
    /// </summary>
    private ClubMember _Member;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ClubMember Member
    {
      get { return _Member; }
      set { _Member = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
