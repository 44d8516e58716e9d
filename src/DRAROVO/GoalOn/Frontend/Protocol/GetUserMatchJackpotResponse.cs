/*
 * Reports one user's jackpot state for one match: the echoed identifiers, the Jackpot message, a
 * claimed flag, the claimed points and the reward type. Every field except ClaimedPoints is
 * required and always written. ClaimedPoints is optional with a zero default, so it appears on the
 * wire only when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserMatchJackpotResponse")]
  public class GetUserMatchJackpotResponse : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.Jackpot _Jackpot;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="Jackpot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DRAROVO.GoalOn.Frontend.Protocol.Jackpot Jackpot
    {
      get { return _Jackpot; }
      set { _Jackpot = value; }
    }
    private bool _IsClaimed;
    /// <summary>
    /// A false value is still written, as the key followed by a single 0 byte, because the field is
    /// required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="IsClaimed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsClaimed
    {
      get { return _IsClaimed; }
      set { _IsClaimed = value; }
    }
    private double _ClaimedPoints = default(double);
    /// <summary>
    /// Zero is skipped when writing, and a missing tag leaves the 0 initializer. A receiver
    /// therefore cannot tell an explicit 0 from an absent value, and IsClaimed is the field that
    /// separates an unclaimed jackpot from a zero-point claim.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="ClaimedPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double ClaimedPoints
    {
      get { return _ClaimedPoints; }
      set { _ClaimedPoints = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType _RewardType;
    /// <summary>
    /// The enum is written as the varint of its integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
