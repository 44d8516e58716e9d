/*
 * Carries the server's answer to a purchase delivery: an error code, the product, a coin amount
 * and an optional VIP account. All four members are optional, and each one left at its default
 * (None, "", 0, null) is not written. So an answer with no ErrorCode field reads as None.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to DeliverMerchantTransactionRequest: None when the purchase was credited, with the coins given and the new VIP account.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="DeliverMerchantTransactionResponse")]
  public class DeliverMerchantTransactionResponse : global::ProtoBuf.IExtensible
  {

    private MerchantErrorCode _ErrorCode = MerchantErrorCode.None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MerchantErrorCode.None)]
    public MerchantErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }

    private string _ItemID = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }

    /// <summary>
    /// A double is written as a fixed 64-bit value, so a fractional amount such as 12.5 passes
    /// through unchanged.
    /// </summary>
    private double _Coins = default(double);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="Coins", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double Coins
    {
      get { return _Coins; }
      set { _Coins = value; }
    }

    /// <summary>
    /// Stays null unless field 4 arrives, so a reader must check for null before using it.
    /// </summary>
    private VipAccount _VipAccount = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="VipAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VipAccount VipAccount
    {
      get { return _VipAccount; }
      set { _VipAccount = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
