using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// One player of a team's match squad, as listed in the line-ups and named in match cases.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TeamPlayer")]
  public class TeamPlayer : global::ProtoBuf.IExtensible
  {

    private string _PlayerName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="PlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayerName
    {
      get { return _PlayerName; }
      set { _PlayerName = value; }
    }

    /// <summary>
    /// Shirt number; shown as "10-Name" (home) or "Name-10" (away) in the match summary.
    /// </summary>
    private int _JerseyNumber = default(int);
    [global::ProtoBuf.ProtoMember(2, Name="JerseyNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int JerseyNumber
    {
      get { return _JerseyNumber; }
      set { _JerseyNumber = value; }
    }

    /// <summary>
    /// True for a starter, false for a substitute; the line-ups page splits the squad on it.
    /// </summary>
    private bool _IsStartLine = default(bool);
    [global::ProtoBuf.ProtoMember(3, Name="IsStartLine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsStartLine
    {
      get { return _IsStartLine; }
      set { _IsStartLine = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
