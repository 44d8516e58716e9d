/*
 * Carries a subscribe result code plus the Scope and ScopeID of a channel, so a reply names the
 * channel it concerns.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to SubscribeChatChannelRequest; ErrorCode 0 when subscribed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SubscribeChatChannelResponse")]
  public class SubscribeChatChannelResponse : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// 0 is the default and isn't written, so a reply without field 1 reads as 0.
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
    /// When ErrorCode is 0 and the reply is about Peer channel 0, all three fields equal their
    /// defaults, so the message serializes to zero bytes.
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
    /// Tag 3, as in the request. A ScopeID of 0 is left off the wire.
    /// </summary>
    private long _ScopeID = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ScopeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ScopeID
    {
      get { return _ScopeID; }
      set { _ScopeID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
