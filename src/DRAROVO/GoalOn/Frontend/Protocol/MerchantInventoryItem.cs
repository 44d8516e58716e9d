/*
 * Describes one coin pack the client can buy, as a protobuf-net contract. ItemID is the only
 * required field. The others fall back to their DefaultValue (empty text, AppleStore or 0) when
 * absent, and a field equal to its default isn't written. Price and Points are doubles, so each
 * one is sent as a fixed 8-byte value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// One product of the store (a coin pack), as the app store sells it: ItemID is the store product id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MerchantInventoryItem")]
  public class MerchantInventoryItem : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// No initializer, so a newly built item holds null here until it is set, unlike the other
    /// strings of this class, which start as "".
    /// </summary>
    private string _ItemID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }

    private string _ItemDescription = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="ItemDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ItemDescription
    {
      get { return _ItemDescription; }
      set { _ItemDescription = value; }
    }

    /// <summary>
    /// AppleStore is the default, so an AppleStore item sends no MerchantType field and any item
    /// received without one reads as AppleStore.
    /// </summary>
    private MerchantType _MerchantType = MerchantType.AppleStore;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="MerchantType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MerchantType.AppleStore)]
    public MerchantType MerchantType
    {
      get { return _MerchantType; }
      set { _MerchantType = value; }
    }

    /// <summary>
    /// Price in US dollars; the list is shown cheapest first.
    /// </summary>
    private double _Price = default(double);
    /// <summary>
    /// With DataFormat.Default a double is a fixed 64-bit field, and a price of 0 is the default
    /// and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="Price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double Price
    {
      get { return _Price; }
      set { _Price = value; }
    }

    /// <summary>
    /// Coins the pack gives before any discount.
    /// </summary>
    private double _Points = default(double);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="Points", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double Points
    {
      get { return _Points; }
      set { _Points = value; }
    }

    /// <summary>
    /// Atlas sprite name of the pack icon.
    /// </summary>
    private string _IconName = "";
    /// <summary>
    /// An empty name is the default and isn't sent, so a receiver sees "" rather than null when no
    /// icon was set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="IconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IconName
    {
      get { return _IconName; }
      set { _IconName = value; }
    }

    /// <summary>
    /// 1 marks a recommended pack.
    /// </summary>
    private int _Recommend = default(int);
    /// <summary>
    /// Kept as an int rather than a bool, so callers compare it with 1. The default 0 isn't
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="Recommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Recommend
    {
      get { return _Recommend; }
      set { _Recommend = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
