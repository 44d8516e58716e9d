/*
 * Asks for the jackpots of several matches on behalf of one user. Tag 1 holds the user, and tag 2
 * repeats once per match identifier.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMatchJackpotsRequest")]
  public class GetMatchJackpotsRequest : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    
    /// <summary>
    /// Elements go out in list order, and duplicates are sent as given. An empty list writes no tag
    /// 2 at all. The receiver then sees an empty list.
    /// </summary>
    private readonly System.Collections.Generic.List<long> _MatchID = new System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(2, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<long> MatchID
    {
      get { return _MatchID; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
