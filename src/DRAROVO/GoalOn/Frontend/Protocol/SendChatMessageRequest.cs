/*
 * A chat post as a protobuf-net contract: UserID names the sender, Scope with ScopeID selects the
 * channel, and Message holds the content. Here Scope and ScopeID use tags 2 and 3, one higher than
 * in GetRecentChatsResponse, so fields can't be matched between the two by tag number.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Posts one message to a channel; the server answers with SendChatMessageResponse and pushes ChatMessageRecieved to the channel.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SendChatMessageRequest")]
  public class SendChatMessageRequest : global::ProtoBuf.IExtensible
  {

    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Peer is the default and is left off the wire, so a Peer post names its channel through
    /// ScopeID alone.
    /// </summary>
    private ChatMessageScope _Scope = ChatMessageScope.Peer;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Scope", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatMessageScope.Peer)]
    public ChatMessageScope Scope
    {
      get { return _Scope; }
      set { _Scope = value; }
    }

    private long _ScopeID = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ScopeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ScopeID
    {
      get { return _ScopeID; }
      set { _ScopeID = value; }
    }

    /// <summary>
    /// Null by default and not written when null, so a request built without setting Message
    /// reaches the server with no content field.
    /// </summary>
    private ChatMessage _Message = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
