/*
 * Carries a list of BroadcastMessage entries as one repeated protobuf-net field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// The permanent marquee messages in the requested language: the reply to GetMarqueesRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PushBroadcastMessage")]
  public class PushBroadcastMessage : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The readonly list is filled in place during deserialization. When no message is sent it
    /// stays empty, so callers can loop over it without a null check.
    /// </summary>
    private readonly System.Collections.Generic.List<BroadcastMessage> _Messages = new System.Collections.Generic.List<BroadcastMessage>();
    [global::ProtoBuf.ProtoMember(1, Name="Messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<BroadcastMessage> Messages
    {
      get { return _Messages; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
