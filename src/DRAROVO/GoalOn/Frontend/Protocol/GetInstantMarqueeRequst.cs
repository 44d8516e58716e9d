/*
 * Carries a marquee request with three optional filters: duration, language and a message ID. Each
 * filter left at its default (Permanent, Language_Unknown, 0) is not written, so the server sees a
 * missing field and reads that same default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Asks for one instant marquee message; answered with BroadcastMessage (the type name keeps the protocol's spelling).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetInstantMarqueeRequst")]
  public class GetInstantMarqueeRequst : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Duration and Language are enums written as varints of their numeric values, so renumbering
    /// an enum member changes what the server reads.
    /// </summary>
    private BroadcastDuration _Duration = BroadcastDuration.Permanent;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="Duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BroadcastDuration.Permanent)]
    public BroadcastDuration Duration
    {
      get { return _Duration; }
      set { _Duration = value; }
    }

    private LanguageType _Language = LanguageType.Language_Unknown;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LanguageType.Language_Unknown)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    /// <summary>
    /// A MessageID of 0 and an unset one look the same on the wire, since 0 equals the DefaultValue
    /// and is skipped.
    /// </summary>
    private long _MessageID = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="MessageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MessageID
    {
      get { return _MessageID; }
      set { _MessageID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
