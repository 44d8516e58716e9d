/*
 * Request message asking for discount entries for a client, a prop type and a language selector.
 * All three fields are required, so each is written even at zero.
 */
#pragma warning disable 1591, 0612, 3021
using DRAROVO.GoalOn.Frontend.Protocol;

#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"GetPackPropsDiscountRequest")]
  public class GetPackPropsDiscountRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// ClientID and PropType go out as plain varints; a negative value costs ten bytes on the wire.
    /// </summary>
    private long _ClientID;
    private int _PropType;
    private LanguageType _Language;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType
    {
      get { return _PropType; }
      set { _PropType = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Keeps unknown fields in a lazily created extension store, so they are not lost when the
    /// message is serialized again.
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
