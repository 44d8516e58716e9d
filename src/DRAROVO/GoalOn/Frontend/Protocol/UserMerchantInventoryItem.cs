/*
 * Protobuf-net message for one bought store product: required tag 1 is the product id, optional
 * tags 2 and 3 are the store and the bought count, and fields with unknown tags are kept through
 * IExtensible so they survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// A store product the user has bought, with how many times.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserMerchantInventoryItem")]
  public class UserMerchantInventoryItem : global::ProtoBuf.IExtensible
  {

    private string _ItemID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }

    /// <summary>
    /// The initializer and the DefaultValue agree, so a message without tag 2 reads as AppleStore,
    /// and an AppleStore value is left out when writing.
    /// </summary>
    private MerchantType _MerchantType = MerchantType.AppleStore;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="MerchantType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MerchantType.AppleStore)]
    public MerchantType MerchantType
    {
      get { return _MerchantType; }
      set { _MerchantType = value; }
    }

    /// <summary>
    /// Same pattern with zero; TwosComplement writes a plain varint, so a negative count takes ten
    /// bytes.
    /// </summary>
    private int _PurchasedCount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="PurchasedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PurchasedCount
    {
      get { return _PurchasedCount; }
      set { _PurchasedCount = value; }
    }

    /// <summary>
    /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
