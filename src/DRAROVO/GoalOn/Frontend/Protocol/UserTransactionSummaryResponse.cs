/*
 * Returns a list of UserTransaction entries as a repeated message field under number 10. An empty
 * list writes nothing, so an empty result and an absent field look the same to a reader.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserTransactionSummaryResponse")]
  public class UserTransactionSummaryResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net adds items it reads into it.
    /// Reading into an instance that already holds entries appends to them rather than replacing
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UserTransaction> _Items = new global::System.Collections.Generic.List<UserTransaction>();
    [global::ProtoBuf.ProtoMember(10, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserTransaction> Items
    {
      get { return _Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
