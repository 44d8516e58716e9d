/*
 * Sends one chat channel's message history back to the client as a protobuf-net contract: Scope
 * and ScopeID together name the channel and Messages holds its entries. The tag numbers 1 to 3 fix
 * the wire layout, so they must stay the same, while the C# names can change.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to GetRecentChatsRequest: the channel's messages, oldest first.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetRecentChatsResponse")]
  public class GetRecentChatsResponse : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The initializer and the DefaultValue are both Peer, so a Peer scope is left off the wire and
    /// an absent field reads back as Peer.
    /// </summary>
    private ChatMessageScope _Scope = ChatMessageScope.Peer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="Scope", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatMessageScope.Peer)]
    public ChatMessageScope Scope
    {
      get { return _Scope; }
      set { _Scope = value; }
    }

    private long _ScopeID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="ScopeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ScopeID
    {
      get { return _ScopeID; }
      set { _ScopeID = value; }
    }

    /// <summary>
    /// Readonly and get-only: protobuf-net adds into this same instance while reading, so when no
    /// message arrives the list is empty, never null.
    /// </summary>
    private readonly System.Collections.Generic.List<ChatMessage> _Messages = new System.Collections.Generic.List<ChatMessage>();
    [global::ProtoBuf.ProtoMember(3, Name="Messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ChatMessage> Messages
    {
      get { return _Messages; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
