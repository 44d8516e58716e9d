/*
 * Message sent with protobuf-net to claim a jackpot. It carries three required 64-bit identifiers
 * for the user, the match and the jackpot, at tags 1 to 3. ClaimMatchJackpotResponse echoes the
 * same three fields under the same tags.
 */
using System;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClaimMatchJackpotRequest")]
  public class ClaimMatchJackpotRequest : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    /// <summary>
    /// Tag 1 is a plain varint. IsRequired makes protobuf-net write the value even when it is 0, so
    /// the reader always receives it. For example, user 300 encodes as key byte 0x08 followed by
    /// 0xAC 0x02.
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
    private long _JackpotID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="JackpotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long JackpotID
    {
      get { return _JackpotID; }
      set { _JackpotID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
