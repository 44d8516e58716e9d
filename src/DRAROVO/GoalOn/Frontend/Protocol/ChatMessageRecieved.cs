using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Pushed to every subscriber of a channel when someone posts in it (the type name keeps the protocol's spelling).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ChatMessageRecieved")]
  public class ChatMessageRecieved : global::ProtoBuf.IExtensible
  {

    private ChatMessage _Message = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
