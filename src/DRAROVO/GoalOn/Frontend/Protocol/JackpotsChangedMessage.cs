/*
 * Message whose only field is a repeated list of Jackpot entries at tag 1. It carries no user or
 * match identifier outside those entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="JackpotsChangedMessage")]
  public class JackpotsChangedMessage : global::ProtoBuf.IExtensible
  {
        
    /// <summary>
    /// The list reference is readonly, so callers clear it or add items instead of assigning a new
    /// list. An empty list writes nothing.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot> _Jackpots = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot>();
    [global::ProtoBuf.ProtoMember(1, Name="Jackpots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot> Jackpots
    {
      get { return _Jackpots; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
