/*
 * Wraps a list of ApplyLogClient entries so the whole list can travel as one protobuf message,
 * each entry a nested message under repeated tag 10.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ApplyLogClientCollection")]
    public class ApplyLogClientCollection : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and has no setter, so it is never null. protobuf-net appends decoded
    /// entries to it, and an empty list writes no bytes and reads back as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ApplyLogClient> _Appliers = new global::System.Collections.Generic.List<ApplyLogClient>();
    [global::ProtoBuf.ProtoMember(10, Name=@"Appliers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ApplyLogClient> Appliers
    {
      get { return _Appliers; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
