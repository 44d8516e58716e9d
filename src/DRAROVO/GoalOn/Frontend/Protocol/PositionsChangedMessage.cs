/*
 * Carries a batch of changed Position records as one repeated protobuf-net field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Pushed by the server when one or more of the user's positions change.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PositionsChangedMessage")]
  public class PositionsChangedMessage : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Created once and get-only, and protobuf-net fills this same list while reading, so a message
    /// with no positions gives an empty list, not null.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Position> _Positions = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Position>();
    [global::ProtoBuf.ProtoMember(1, Name="Positions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DRAROVO.GoalOn.Frontend.Protocol.Position> Positions
    {
      get { return _Positions; }
    }

    /// <summary>
    /// Holds fields this class doesn't know, so extra tags from a newer sender survive a read and a
    /// re-write instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
