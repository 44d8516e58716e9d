/*
 * Reply to UserSharingRequest. It echoes the user, match and tournament at tags 1 to 3 and states
 * whether a share incentive was credited. It may also add the points and an account snapshot. Tags
 * 5 and 6 are optional: points are omitted when 0 and the account when null, so a decoded reply
 * holds 0 or null in those cases.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserSharingResponse")]
  public class UserSharingResponse : global::ProtoBuf.IExtensible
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
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private bool _IsUserShareIncentiveCredited;
    /// <summary>
    /// Required bool, written even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="IsUserShareIncentiveCredited", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsUserShareIncentiveCredited
    {
      get { return _IsUserShareIncentiveCredited; }
      set { _IsUserShareIncentiveCredited = value; }
    }
    private double _UserShareIncentivePoints = default(double);
    /// <summary>
    /// With a zero default, an uncredited share and a credited share worth 0 points decode to the
    /// same value here. IsUserShareIncentiveCredited is the field that tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="UserShareIncentivePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double UserShareIncentivePoints
    {
      get { return _UserShareIncentivePoints; }
      set { _UserShareIncentivePoints = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.Account _Account = null;
    /// <summary>
    /// Nested length-delimited message. If tag 6 is absent, the field stays null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds any fields read with tags this class does not declare, so they survive
    /// re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
