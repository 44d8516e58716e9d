/*
 * Asks for a user's game machines, sending the user id, a machine type, an optional machine id and
 * a language. Tags 1 to 4 match those of GetUserGameMachinesResponse field by field.
 */
using System;
using ProtoBuf;

namespace  DRAROVO.GoalOn.Frontend.Protocol
{
	
	[System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"GetUserGameMachinesRequest")]
    public class GetUserGameMachinesRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    /// <summary>
    /// Tags 1 to 15 have one-byte keys: tag 1 with the varint wire type gives key 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private GameMachineType _GameMachineType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GameMachineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameMachineType GameMachineType
    {
      get { return _GameMachineType; }
      set { _GameMachineType = value; }
    }

    private int _GameMachineID;
    /// <summary>
    /// GameMachineID is optional with a default of 0. It is left off the wire when 0 and reads back
    /// as 0 when missing, so 0 cannot be sent as a distinct value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GameMachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GameMachineID
    {
      get { return _GameMachineID; }
      set { _GameMachineID = value; }
    }
    private LanguageType _Language;
    /// <summary>
    /// LanguageType goes out as the varint of its underlying enum number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
