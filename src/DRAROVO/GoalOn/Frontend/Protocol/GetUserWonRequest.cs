/*
 * Asks for a user's won items, passing a LastReadTime value and a language. Its tags are 10, 20
 * and 30, the same numbering GetUserWonResponse uses for UserID.
 */
using System;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserWonRequest")]
  public class GetUserWonRequest : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    /// <summary>
    /// The key for tag 10 is the single byte (10 &lt;&lt; 3) = 0x50. Tags 20 and 30 give keys 160
    /// and 240, each two bytes as varints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _LastReadTime;
    /// <summary>
    /// Required long sent as a varint. A value of 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name="LastReadTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long LastReadTime
    {
      get { return _LastReadTime; }
      set { _LastReadTime = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    /// <summary>
    /// The enum is sent as the varint of its integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name="Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
