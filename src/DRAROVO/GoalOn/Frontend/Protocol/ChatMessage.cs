/*
 * Holds the protobuf-net contract for one chat line. Optional members skip writing when equal to
 * their DefaultValue, and their initialisers make absent fields read back the same.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// One chat line in a channel (Scope + ScopeID, e.g. Match + match id).
  /// ID 0 marks a message the server itself posts; the row gives it its own background.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ChatMessage")]
  public class ChatMessage : global::ProtoBuf.IExtensible
  {

    private long _ID;
    /// <summary>
    /// Required, so it is written even when 0, which is the value that marks a server post.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// Null when the field is absent, so readers must handle a message with no sender.
    /// </summary>
    private ChatUser _From = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="From", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatUser From
    {
      get { return _From; }
      set { _From = value; }
    }

    /// <summary>
    /// The initialiser and DefaultValue both use Peer; keeping them equal makes an omitted Peer
    /// scope decode as Peer.
    /// </summary>
    private ChatMessageScope _Scope = ChatMessageScope.Peer;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="Scope", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatMessageScope.Peer)]
    public ChatMessageScope Scope
    {
      get { return _Scope; }
      set { _Scope = value; }
    }

    /// <summary>
    /// Stays 0 when absent; its meaning depends on Scope.
    /// </summary>
    private long _ScopeID = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="ScopeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ScopeID
    {
      get { return _ScopeID; }
      set { _ScopeID = value; }
    }

    private string _Text = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }

    /// <summary>
    /// UTC time in the form common.DateTimeToLong gives.
    /// </summary>
    private long _Time = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Time
    {
      get { return _Time; }
      set { _Time = value; }
    }

    /// <summary>
    /// Carries fields with unknown tags through a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
