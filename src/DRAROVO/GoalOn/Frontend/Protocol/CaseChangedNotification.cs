/*
 * Holds the protobuf-net contract for the live-match push, which carries a match id and at most
 * one Case message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Pushed by the server when a new event happens in a match.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CaseChangedNotification")]
  public class CaseChangedNotification : global::ProtoBuf.IExtensible
  {

    private long _MatchID;
    /// <summary>
    /// Marked required, so the id is always written, even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    /// <summary>
    /// Has no initialiser or DefaultValue; it is null when absent and written only when set.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.Case _Case;
    [global::ProtoBuf.ProtoMember(2, Name="Case", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DRAROVO.GoalOn.Frontend.Protocol.Case Case
    {
      get { return _Case; }
      set { _Case = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
