/*
 * Answer to GetUserWonRequest. It holds the user plus two independent repeated lists: UserWonItem
 * records at tag 20 and UserTournamentWonItem records at tag 30. Both lists are created empty with
 * the object and filled in place by the deserializer. A reply with no items of one kind therefore
 * gives an empty list for it, not null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserWonResponse")]
  public class GetUserWonResponse : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    
    /// <summary>
    /// Items are appended in wire order. If the stream carries tag 20 records that are not next to
    /// each other, protobuf-net still appends every one of them to this single list.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.UserWonItem> _SinglePlayerItems = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.UserWonItem>();
    [global::ProtoBuf.ProtoMember(20, Name="SinglePlayerItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DRAROVO.GoalOn.Frontend.Protocol.UserWonItem> SinglePlayerItems
    {
      get { return _SinglePlayerItems; }
    }
    
    /// <summary>
    /// Tag 30 records decode into UserTournamentWonItem, whose tag numbering differs from
    /// UserWonItem's, so the two lists cannot be swapped.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.UserTournamentWonItem> _TournamentItems = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.UserTournamentWonItem>();
    [global::ProtoBuf.ProtoMember(30, Name="TournamentItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DRAROVO.GoalOn.Frontend.Protocol.UserTournamentWonItem> TournamentItems
    {
      get { return _TournamentItems; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
