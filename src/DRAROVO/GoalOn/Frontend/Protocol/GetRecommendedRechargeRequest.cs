/*
 * Request message with two required fields, a client id and a merchant id, both written even when
 * zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"GetRecommendedRechargeRequest")]
  public class GetRecommendedRechargeRequest : global::ProtoBuf.IExtensible {
    private long _ClientID;
    /// <summary>
    /// MerchantID is a 32-bit int while ClientID is 64-bit. Both are TwosComplement varints, so a
    /// negative merchant id is sign-extended and takes ten bytes.
    /// </summary>
    private int _MerchantID;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MerchantID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MerchantID
    {
      get { return _MerchantID; }
      set { _MerchantID = value; }
    }
    /// <summary>
    /// Lazily allocated store for fields this message does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  #endregion
}

#pragma warning restore 1591, 0612, 3021
#endregion
