/*
 * Request message with a required client id and language and an optional PropType in field 3; only
 * PropType can be left off the wire.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"GetPackagePropsRequest")]
  public class GetPackagePropsRequest : global::ProtoBuf.IExtensible {
    private long _ClientID;
    private LanguageType _Language;
    /// <summary>
    /// Initialized to 0 to match DefaultValue(default(int)): a PropType of 0 is never sent, and a
    /// receiver that finds field 3 absent reads 0.
    /// </summary>
    private int _PropType = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Here PropType is optional with tag 3, whereas the discount request makes it required with
    /// tag 2, so the two messages are not interchangeable on the wire.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropType
    {
      get { return _PropType; }
      set { _PropType = value; }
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
