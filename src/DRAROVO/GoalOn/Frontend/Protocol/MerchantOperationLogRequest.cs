/*
 * Pairs the sending user's ID with one MerchantOperation, as fields 1 and 2 of a protobuf-net
 * contract.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Logs one MerchantOperation; the server sends no reply.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MerchantOperationLogRequest")]
  public class MerchantOperationLogRequest : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Required, so it is written even when 0, as a varint of the raw two's-complement value.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Null by default, and a null reference isn't written, so a request can arrive without an
    /// operation. Readers must check for null before using it.
    /// </summary>
    private MerchantOperation _Operation = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Operation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MerchantOperation Operation
    {
      get { return _Operation; }
      set { _Operation = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
