/*
 * Sends a list of DonateItem options as one protobuf message under repeated tag 10.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	[System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"DonateItemCollection")]
    public class DonateItemCollection : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Getter-only and readonly, so the list is never null. Callers add items in place, and
    /// decoding appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DonateItem> _Items = new global::System.Collections.Generic.List<DonateItem>();
    [global::ProtoBuf.ProtoMember(10, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DonateItem> Items
    {
      get { return _Items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
