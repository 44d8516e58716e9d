/*
 * Answer to GetMatchJackpotsRequest. It carries the user and a repeated list of Jackpot messages
 * at tag 5. Tags 2 to 4 are not declared here, so values a peer sends under them land in the
 * extension object rather than in a property.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMatchJackpotsResponse")]
  public class GetMatchJackpotsResponse : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    
    /// <summary>
    /// Each Jackpot is written as a length-delimited nested message. An empty list writes nothing,
    /// and decoding appends to this same instance.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot> _Jackpots = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot>();
    [global::ProtoBuf.ProtoMember(5, Name="Jackpots", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
