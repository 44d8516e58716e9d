/*
 * Carries the product list back as a single repeated MerchantInventoryItem field and nothing else.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to GetMerchantInventoryRequest: the store products.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMerchantInventoryResponse")]
  public class GetMerchantInventoryResponse : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Decoding fills this list by appending in wire order. A reply with no items decodes to an
    /// empty list rather than null.
    /// </summary>
    private readonly System.Collections.Generic.List<MerchantInventoryItem> _Items = new System.Collections.Generic.List<MerchantInventoryItem>();
    [global::ProtoBuf.ProtoMember(1, Name="Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MerchantInventoryItem> Items
    {
      get { return _Items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
