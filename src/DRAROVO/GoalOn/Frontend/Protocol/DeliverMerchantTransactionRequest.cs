/*
 * Carries one store purchase from client to server: the user, the product, the store's proof of
 * purchase (receipt, transaction ID, purchase and payload tokens) and the offer it came from. Only
 * UserID and ItemID are required and always written. Every other member is skipped on the wire
 * while it equals its DefaultValue, so the reader sees "", AppleStore or 0 for anything left
 * unset. The caller fills the members before encoding.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Sent after the app store reports a purchase: the receipt, for the server to check and credit.
  /// Promotion*, MissionID and VipActivityID say which offer the purchase was made from (0: the plain store).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="DeliverMerchantTransactionRequest")]
  public class DeliverMerchantTransactionRequest : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// TwosComplement writes a plain varint: a positive ID such as 42 takes one byte, while any
    /// negative one takes ten.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Unlike the optional strings, this field has no initializer, so it stays null until it is
    /// assigned. Because it is required on the wire, set it before encoding.
    /// </summary>
    private string _ItemID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }

    private string _PurchasedReceipt = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="PurchasedReceipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PurchasedReceipt
    {
      get { return _PurchasedReceipt; }
      set { _PurchasedReceipt = value; }
    }

    private string _OperationID = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="OperationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string OperationID
    {
      get { return _OperationID; }
      set { _OperationID = value; }
    }

    /// <summary>
    /// AppleStore is both the initializer and the DefaultValue. A request for that store sends no
    /// field 5, and a reader that finds no field 5 takes AppleStore. Changing only one of the two
    /// would make an unset value and a missing field disagree.
    /// </summary>
    private MerchantType _MerchantType = MerchantType.AppleStore;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="MerchantType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MerchantType.AppleStore)]
    public MerchantType MerchantType
    {
      get { return _MerchantType; }
      set { _MerchantType = value; }
    }

    private string _TransactionID = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="TransactionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TransactionID
    {
      get { return _TransactionID; }
      set { _TransactionID = value; }
    }

    private string _PurchasedToken = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="PurchasedToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PurchasedToken
    {
      get { return _PurchasedToken; }
      set { _PurchasedToken = value; }
    }

    private string _PayloadToken = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="PayloadToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string PayloadToken
    {
      get { return _PayloadToken; }
      set { _PayloadToken = value; }
    }

    /// <summary>
    /// Zero is both the initializer and the DefaultValue, so 0 is never sent, and the same holds
    /// for the three offer members below. A nonzero PromotionID such as 7 is written as field 9.
    /// </summary>
    private long _PromotionID = default(long);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long PromotionID
    {
      get { return _PromotionID; }
      set { _PromotionID = value; }
    }

    private long _PromotionRechargeItemID = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="PromotionRechargeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long PromotionRechargeItemID
    {
      get { return _PromotionRechargeItemID; }
      set { _PromotionRechargeItemID = value; }
    }

    private long _MissionID = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }

    /// <summary>
    /// Unlike the other offer IDs, this is an int, so values above Int32.MaxValue cannot be carried
    /// here.
    /// </summary>
    private int _VipActivityID = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="VipActivityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int VipActivityID
    {
      get { return _VipActivityID; }
      set { _VipActivityID = value; }
    }

    /// <summary>
    /// Keeps unrecognised fields across a decode and re-encode. The store is created lazily, only
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
