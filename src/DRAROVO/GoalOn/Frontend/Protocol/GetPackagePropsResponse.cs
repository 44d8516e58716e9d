/*
 * Response returning a client id and a repeated list of package props; each entry is serialized as
 * a separate sub-message under tag 2.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"GetPackagePropsResponse")]
  public class GetPackagePropsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Created once and never replaced; deserializing appends the decoded entries, so reading two
    /// messages into one instance mixes their lists.
    /// </summary>
    private readonly scg::List<PackageProp> _Props = new scg::List<PackageProp>();
    private long _ClientID;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }
    /// <summary>
    /// Getter only, so the serializer and callers both work on the same list instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PackageProp> Props
    {
      get { return _Props; }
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
