/*
 * Returns a result code plus the posted ChatMessage as a protobuf-net contract.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to SendChatMessageRequest: ErrorCode 0 when the message was posted, with the message as stored (its ID and Time set by the server).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SendChatMessageResponse")]
  public class SendChatMessageResponse : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// 0 is the DefaultValue and is left off the wire: a reply with code 0 carries no ErrorCode
    /// field at all, and any reply missing the field reads back as 0.
    /// </summary>
    private int _ErrorCode = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }

    /// <summary>
    /// Stays null when the reply lacks field 2, so check it before reading the stored message's ID
    /// or Time.
    /// </summary>
    private ChatMessage _Message = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatMessage Message
    {
      get { return _Message; }
      set { _Message = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
