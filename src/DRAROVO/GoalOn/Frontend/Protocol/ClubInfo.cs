/*
 * Pairs one required Club message with a repeated list of ClubMemberRank entries, so a club and
 * its ranked members travel together in one protobuf message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace  DRAROVO.GoalOn.Frontend.Protocol
{
	
	[System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ClubInfo")]
    public class ClubInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Members is declared before Club but has the higher tag, 20. protobuf-net writes fields in
    /// tag order, so Club (tag 10) still comes first on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ClubMemberRank> _Members = new global::System.Collections.Generic.List<ClubMemberRank>();
    [global::ProtoBuf.ProtoMember(20, Name=@"Members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClubMemberRank> Members
    {
      get { return _Members; }
    }

    private Club _Club;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Club", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
