/*
 * Returns the outcome of a feedback submission as one required bool under tag 10.
 */
using System;
using ProtoBuf;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	[System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"SendUserFeedbackMessageResponse")]
    public class SendUserFeedbackMessageResponse : global::ProtoBuf.IExtensible
  {
    private bool _IsSuccess;
    /// <summary>
    /// Because the field is required, false is still written, as a key byte followed by a varint 0,
    /// and true as a varint 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"IsSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSuccess
    {
      get { return _IsSuccess; }
      set { _IsSuccess = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
