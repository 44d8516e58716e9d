/*
 * Carries a chat history query: the user, a scope with its ID, a direction, an anchor message ID
 * and a count. Only UserID is required. The rest are skipped on the wire while they hold their
 * defaults (Peer, 0, Before, 0, 0), so a request with only UserID set reads on the server as Peer
 * scope, Before direction, anchor 0 and count 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Asks for up to Count messages of a channel before or after the message MessageID (0: the newest).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetRecentChatsRequest")]
  public class GetRecentChatsRequest : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Required, so it is written as a plain varint even when it is 0.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Scope and Direction default to Peer and Before, and a value equal to the default is not
    /// sent. Changing an initializer without its DefaultValue would let sender and reader disagree
    /// about an unset field.
    /// </summary>
    private ChatMessageScope _Scope = ChatMessageScope.Peer;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Scope", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatMessageScope.Peer)]
    public ChatMessageScope Scope
    {
      get { return _Scope; }
      set { _Scope = value; }
    }

    /// <summary>
    /// 0 is not sent, so a ScopeID of 0 and a missing one read the same.
    /// </summary>
    private long _ScopeID = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ScopeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ScopeID
    {
      get { return _ScopeID; }
      set { _ScopeID = value; }
    }

    private ChatMessageQueryDirection _Direction = ChatMessageQueryDirection.Before;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="Direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatMessageQueryDirection.Before)]
    public ChatMessageQueryDirection Direction
    {
      get { return _Direction; }
      set { _Direction = value; }
    }

    /// <summary>
    /// 0 is both the initializer and the DefaultValue. A nonzero anchor such as 500 is written as
    /// field 5.
    /// </summary>
    private long _MessageID = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="MessageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MessageID
    {
      get { return _MessageID; }
      set { _MessageID = value; }
    }

    /// <summary>
    /// An int written as a plain varint. A count of 0 is not sent and cannot be told apart from an
    /// unset count.
    /// </summary>
    private int _Count = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Count
    {
      get { return _Count; }
      set { _Count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
