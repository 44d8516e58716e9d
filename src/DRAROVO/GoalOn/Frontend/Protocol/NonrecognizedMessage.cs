/*
 * A wire message holding one required MessageType string, with undeclared fields kept in a lazily
 * created extension object.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [Serializable, ProtoContract(Name=@"NonrecognizedMessage")]
  public class NonrecognizedMessage : IExtensible
  {
    public NonrecognizedMessage() {}
    
    private string _MessageType;
    [ProtoMember(1, IsRequired = true, Name=@"MessageType", DataFormat = DataFormat.Default)]
    public string MessageType
    {
      get { return _MessageType; }
      set { _MessageType = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
