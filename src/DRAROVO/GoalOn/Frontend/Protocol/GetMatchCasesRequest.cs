using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Asks for the events of one match so far, in the user's language.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetMatchCasesRequest")]
  public class GetMatchCasesRequest : global::ProtoBuf.IExtensible
  {

    private long _MatchID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    /// <summary>
    /// The language the server writes the case descriptions and minute texts in.
    /// </summary>
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
