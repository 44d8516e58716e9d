/*
 * Carries one user's experience log entries back to the client: a required user ID plus a repeated
 * ExperienceLog field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Reply to GetExperienceLogRequest (HTTP /api/achievement/experience/logs): the experience earned per play method on the asked day.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetExperienceLogResponse")]
  public class GetExperienceLogResponse : global::ProtoBuf.IExtensible
  {

    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// The list is created once and has no setter, so decoding adds each field 2 entry to it in
    /// wire order. An empty list writes nothing, so a reply with no logs decodes to an empty list,
    /// never null.
    /// </summary>
    private readonly System.Collections.Generic.List<ExperienceLog> _Logs = new System.Collections.Generic.List<ExperienceLog>();
    [global::ProtoBuf.ProtoMember(2, Name="Logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ExperienceLog> Logs
    {
      get { return _Logs; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
