/*
 * Records one logged step of a purchase as a protobuf-net contract and travels inside
 * MerchantOperationLogRequest. Every field is optional with a zero or empty default, so a step can
 * carry only the fields it has, and the others read back as 0 or "".
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// One step of a purchase (click, source page...), logged to follow a purchase from the click to the receipt.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MerchantOperation")]
  public class MerchantOperation : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// A GUID made when the product is clicked; the receipt carries the same id.
    /// </summary>
    private string _OperationID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="OperationID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string OperationID
    {
      get { return _OperationID; }
      set { _OperationID = value; }
    }

    /// <summary>
    /// Optional here, while MerchantOperationLogRequest carries its own required UserID. A value of
    /// 0 is left out.
    /// </summary>
    private long _UserID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// 0 is the default and is left off the wire, so a missing merchant and merchant 0 read the
    /// same.
    /// </summary>
    private int _MerchantID = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="MerchantID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int MerchantID
    {
      get { return _MerchantID; }
      set { _MerchantID = value; }
    }

    private string _MerchantItemID = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="MerchantItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string MerchantItemID
    {
      get { return _MerchantItemID; }
      set { _MerchantItemID = value; }
    }

    /// <summary>
    /// Typed as int, not as MerchantOperationType, so set it with a cast:
    /// (int)MerchantOperationType.MerchantOperationType_Click gives 1. The default 0 matches no
    /// member of that enum and isn't written.
    /// </summary>
    private int _OperationType = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="OperationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OperationType
    {
      get { return _OperationType; }
      set { _OperationType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
