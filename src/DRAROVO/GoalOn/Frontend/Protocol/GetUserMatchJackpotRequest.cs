/*
 * Requests one user's jackpot state for one match. GetUserMatchJackpotResponse echoes both
 * identifiers under the same tags 1 and 2, so a reply can be compared field by field with the
 * request that produced it.
 */
using System;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserMatchJackpotRequest")]
  public class GetUserMatchJackpotRequest : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    /// <summary>
    /// Both fields are required, so 0 is written rather than omitted. For example, user 5 encodes
    /// as bytes 0x08 0x05.
    /// </summary>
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
