/*
 * Reports a share action by a user: the user, the match, the tournament and the share type, all as
 * required varints at tags 1 to 4. UserSharingResponse repeats the first three fields under the
 * same tags.
 */
using System;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserSharingRequest")]
  public class UserSharingRequest : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    /// <summary>
    /// Required, so MatchID and TournamentID are both written even when one of them is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.ShareType _ShareType;
    /// <summary>
    /// ShareType goes out as the varint of its enum integer, so sender and receiver must agree on
    /// the enum's numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="ShareType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.ShareType ShareType
    {
      get { return _ShareType; }
      set { _ShareType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
