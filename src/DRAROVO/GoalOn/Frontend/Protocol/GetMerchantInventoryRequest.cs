/*
 * Carries a request for the merchant's product list, with the store as its only field, which is
 * optional.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Asks for the store products of one app store; answered with GetMerchantInventoryResponse.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMerchantInventoryRequest")]
  public class GetMerchantInventoryRequest : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// AppleStore is both the initializer and the DefaultValue, so a request for that store encodes
    /// as an empty message and decodes back to AppleStore. Any other store writes field 1.
    /// </summary>
    private MerchantType _MerchantType = MerchantType.AppleStore;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="MerchantType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MerchantType.AppleStore)]
    public MerchantType MerchantType
    {
      get { return _MerchantType; }
      set { _MerchantType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
