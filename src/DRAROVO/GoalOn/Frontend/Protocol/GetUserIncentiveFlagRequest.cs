/*
 * Single-field message holding the user whose incentive flag is requested, encoded as a varint at
 * tag 1.
 */
using System;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserIncentiveFlagRequest")]
  public class GetUserIncentiveFlagRequest : global::ProtoBuf.IExtensible
  {
        
    private long _UserID;
    /// <summary>
    /// Negative identifiers still round-trip, but each takes ten bytes, because TwosComplement
    /// sign-extends instead of zigzag-encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
