/*
 * Describes one user feedback entry: an optional id plus a required time, user id, contact string
 * and content string. It travels inside SendUserFeedbackMessageRequest.
 */
using System;
using ProtoBuf;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	[System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"FeedbackMessage")]
    public class FeedbackMessage : global::ProtoBuf.IExtensible
  {
    private long _ID;
    /// <summary>
    /// ID is the only optional member. With DefaultValue 0, protobuf-net skips writing it when it
    /// is 0, and a missing field reads back as 0, so the two cases cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private long _Time;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Time
    {
      get { return _Time; }
      set { _Time = value; }
    }
    private long _UserID;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private string _Contact;
    /// <summary>
    /// Contact uses tag 50, and tag 40 is unused. Data a peer sends under tag 40 lands in the
    /// extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"Contact", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Contact
    {
      get { return _Contact; }
      set { _Contact = value; }
    }
    private string _Content;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content
    {
      get { return _Content; }
      set { _Content = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
