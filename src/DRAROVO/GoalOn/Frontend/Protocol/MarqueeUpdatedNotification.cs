/*
 * A push with two fields: Duration picks the client's follow-up request and MessageID names the
 * message it concerns.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Pushed when a marquee message changes: Instant asks the client to fetch that one message (GetInstantMarqueeRequst),
  /// Permanent to fetch the whole list again (GetMarqueesRequest).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MarqueeUpdatedNotification")]
  public class MarqueeUpdatedNotification : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Permanent is both the initializer and the DefaultValue, so a Permanent update omits this
    /// field and a notification without it reads as Permanent.
    /// </summary>
    private BroadcastDuration _Duration = BroadcastDuration.Permanent;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="Duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BroadcastDuration.Permanent)]
    public BroadcastDuration Duration
    {
      get { return _Duration; }
      set { _Duration = value; }
    }

    /// <summary>
    /// The default 0 is left off the wire, so a receiver can't tell an unset ID from an ID of 0.
    /// </summary>
    private long _MessageID = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="MessageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MessageID
    {
      get { return _MessageID; }
      set { _MessageID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
