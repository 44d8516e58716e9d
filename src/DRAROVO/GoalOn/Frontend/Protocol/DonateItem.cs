/*
 * Describes one donation option as a protobuf message: an id, a club level and a coin amount, all
 * required and so always written.
 */
using System;
using ProtoBuf;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"DonateItem")]
    public class DonateItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// DonateID and ClubLevel are varints. Small positive values such as 20 take one byte, while
    /// negative values take ten.
    /// </summary>
    private long _DonateID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"DonateID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DonateID
    {
      get { return _DonateID; }
      set { _DonateID = value; }
    }
    private int _ClubLevel;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClubLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClubLevel
    {
      get { return _ClubLevel; }
      set { _ClubLevel = value; }
    }
    /// <summary>
    /// Coins is a double and is always written, so a value of 0.0 still appears on the wire because
    /// the field is required.
    /// </summary>
    private double _Coins;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Coins
    {
      get { return _Coins; }
      set { _Coins = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
