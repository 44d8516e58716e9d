/*
 * Reply to a jackpot claim. It echoes the user, match and jackpot identifiers of
 * ClaimMatchJackpotRequest at tags 1 to 3. It then adds the credited points, the reward type, an
 * optional account snapshot, the jackpot itself and an error code, at tags 10 to 13 and 20. Fields
 * read with tags this class does not declare are kept in the extension object. protobuf-net writes
 * them back out on re-serialization, so they are not lost when the message is passed along.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClaimMatchJackpotResponse")]
  public class ClaimMatchJackpotResponse : global::ProtoBuf.IExtensible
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
    private long _JackpotID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="JackpotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long JackpotID
    {
      get { return _JackpotID; }
      set { _JackpotID = value; }
    }
    private double _CliamedPoints;
    /// <summary>
    /// Binary decoding matches this value by tag 10, not by the Name string, so the spelling as it
    /// stands affects only schema output. Because the field is required, 0 points are still
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="CliamedPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double CliamedPoints
    {
      get { return _CliamedPoints; }
      set { _CliamedPoints = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType _RewardType;
    /// <summary>
    /// The enum goes on the wire as the varint of its underlying integer, so both ends must agree
    /// on the enum's numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.Account _Account = null;
    /// <summary>
    /// Optional field. With DefaultValue(null) the serializer skips it when it is null. A reader
    /// that finds no tag 12 keeps the null initializer, so callers must null-check Account.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.Jackpot _Jackpot;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="Jackpot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DRAROVO.GoalOn.Frontend.Protocol.Jackpot Jackpot
    {
      get { return _Jackpot; }
      set { _Jackpot = value; }
    }
    private DRAROVO.GoalOn.Frontend.Protocol.IncentiveErrorCode _ErrorCode;
    /// <summary>
    /// Tag 20 needs a two-byte field key, because (20 &lt;&lt; 3) = 160 exceeds the 127 that fits
    /// in one varint byte.
    /// </summary>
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
