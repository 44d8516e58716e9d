/*
 * Wraps a single FeedbackMessage as the required tag-10 field of the request that submits user
 * feedback.
 */
using System;
using ProtoBuf;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	[System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"SendUserFeedbackMessageRequest")]
    public class SendUserFeedbackMessageRequest : global::ProtoBuf.IExtensible
  {
    private FeedbackMessage _Feedback;
    /// <summary>
    /// Feedback is written as a length-prefixed nested message, so FeedbackMessage's own rules,
    /// such as ID being dropped when 0, apply inside it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Feedback", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public FeedbackMessage Feedback
    {
      get { return _Feedback; }
      set { _Feedback = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
