/*
 * Sends a list of avatar strings as one protobuf message whose only field is the repeated string
 * tag 10.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace  DRAROVO.GoalOn.Frontend.Protocol
{
	
	[System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ClubAvatarCollection")]
    public class ClubAvatarCollection : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each string goes out as its own length-prefixed tag-10 entry, in list order. The list always
    /// exists, and an empty list is written as nothing at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _Avatars = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(10, Name=@"Avatars", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Avatars
    {
      get { return _Avatars; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
