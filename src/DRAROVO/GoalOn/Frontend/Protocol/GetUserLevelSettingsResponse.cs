/*
 * Returns the level settings for one user as a protobuf-net contract: a UserID plus a repeated
 * list of UserLevelSetting entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to GetUserLevelSettingsRequest: the settings (rewards, unlocked module, roulette level) of the asked level.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetUserLevelSettingsResponse")]
  public class GetUserLevelSettingsResponse : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// IsRequired with TwosComplement means the ID is always written as a plain varint, even when
    /// it is 0, and a negative ID would take ten bytes.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// The list object is created once and never replaced, and deserializing adds to it, so merging
    /// into a reused instance keeps the entries it already holds.
    /// </summary>
    private readonly System.Collections.Generic.List<UserLevelSetting> _Settings = new System.Collections.Generic.List<UserLevelSetting>();
    [global::ProtoBuf.ProtoMember(2, Name="Settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<UserLevelSetting> Settings
    {
      get { return _Settings; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
