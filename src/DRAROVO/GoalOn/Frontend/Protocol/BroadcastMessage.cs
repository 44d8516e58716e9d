/*
 * Holds the protobuf-net contract for one marquee line. Each optional member pairs a field
 * initialiser with a DefaultValue attribute of the same value. protobuf-net skips writing a member
 * that equals its DefaultValue, and the initialiser makes an absent field read back as that same
 * value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// One marquee (news ticker) line. Pushed alone for an instant marquee; a list of them makes PushBroadcastMessage.
  /// Scope/ScopeID say where it shows (Global; Match + match id; Tournament + tournament definition id ...).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BroadcastMessage")]
  public class BroadcastMessage : global::ProtoBuf.IExtensible
  {

    private long _ID;
    /// <summary>
    /// Marked required, so it is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// The initialiser and the DefaultValue must stay equal. If they differed, a Match scope would
    /// be left off the wire but read back as something else.
    /// </summary>
    private BroadcastScope _Scope = BroadcastScope.Match;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Scope", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BroadcastScope.Match)]
    public BroadcastScope Scope
    {
      get { return _Scope; }
      set { _Scope = value; }
    }

    private long _ScopeID = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ScopeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ScopeID
    {
      get { return _ScopeID; }
      set { _ScopeID = value; }
    }

    /// <summary>
    /// Empty text is never written, and a missing field reads back as "" rather than null.
    /// </summary>
    private string _Text = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }

    /// <summary>
    /// Publication time; the client shows the newest first.
    /// </summary>
    private long _Time = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Time
    {
      get { return _Time; }
      set { _Time = value; }
    }

    /// <summary>
    /// How many times an instant message is shown before the permanent list resumes.
    /// </summary>
    private int _LoopTimes = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="LoopTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LoopTimes
    {
      get { return _LoopTimes; }
      set { _LoopTimes = value; }
    }

    /// <summary>
    /// Permanent is the default, so only non-permanent durations take bytes on the wire.
    /// </summary>
    private BroadcastDuration _Duration = BroadcastDuration.Permanent;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="Duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BroadcastDuration.Permanent)]
    public BroadcastDuration Duration
    {
      get { return _Duration; }
      set { _Duration = value; }
    }

    /// <summary>
    /// Keeps fields with unknown tags so that a newer sender's data is not lost on
    /// re-serialisation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
