/*
 * Response that pairs a client id with a repeated list of discount entries, each written as its
 * own sub-message under tag 2.
 */
#pragma warning disable 1591, 0612, 3021
using DRAROVO.GoalOn.Frontend.Protocol;

#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"GetPackPropsDiscountResponse")]
  public class GetPackPropsDiscountResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The list reference is created once and never replaced. Deserialization appends to it, so
    /// reading into an instance that already holds entries adds to them rather than replacing them.
    /// </summary>
    private readonly scg::List<PropExchangeDiscount> _PropsDiscount = new scg::List<PropExchangeDiscount>();
    private long _ClientID;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    /// <summary>
    /// There is no setter, so callers fill the list through Add. An empty list writes nothing for
    /// tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"PropsDiscount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PropExchangeDiscount> PropsDiscount
    {
      get { return _PropsDiscount; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  #endregion
}

#pragma warning restore 1591, 0612, 3021
#endregion
