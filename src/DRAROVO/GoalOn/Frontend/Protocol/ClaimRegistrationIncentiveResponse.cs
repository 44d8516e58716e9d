/*
 * Reply to a registration-incentive claim. It holds the user, a repeated list of claimed rewards,
 * an optional account snapshot and an error code. The reward list is created with the object and
 * exposed only through a getter. protobuf-net therefore fills it in place while decoding, and
 * callers add to it rather than replace it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClaimRegistrationIncentiveResponse")]
  public class ClaimRegistrationIncentiveResponse : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    
    /// <summary>
    /// Repeated field 2, with each reward written as its own nested record. With no items, nothing
    /// is written. A decoded message then still has an empty list, never null, because the readonly
    /// initializer runs before decoding.
    /// </summary>
    private readonly System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.RegistrationReward> _ClaimedRewards = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.RegistrationReward>();
    [global::ProtoBuf.ProtoMember(2, Name="ClaimedRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DRAROVO.GoalOn.Frontend.Protocol.RegistrationReward> ClaimedRewards
    {
      get { return _ClaimedRewards; }
    }
    
    private DRAROVO.GoalOn.Frontend.Protocol.Account _Account = null;
    /// <summary>
    /// Tag 11 is optional. A null account is not written, and a missing tag leaves null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    
    private DRAROVO.GoalOn.Frontend.Protocol.IncentiveErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name="ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.IncentiveErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
