/*
 * Answers GetUserGameMachinesRequest. It repeats the request's four fields under the same tags 1
 * to 4, then adds a required Account at tag 11 and a repeated GameMachineAccount list at tag 12.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace  DRAROVO.GoalOn.Frontend.Protocol
{
	
	[System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"GetUserGameMachinesResponse")]
    public class GetUserGameMachinesResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Because tags 1 to 4 match the request's names and types, bytes of either message decode into
    /// the other's first four fields. The response's extra tags would go to the request's extension
    /// object.
    /// </summary>
    private long _UserID;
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
    /// GameMachineID is optional with DefaultValue 0, the same as in the request: 0 is never
    /// written and absence reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GameMachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GameMachineID
    {
      get { return _GameMachineID; }
      set { _GameMachineID = value; }
    }
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    private Account _Account;
    /// <summary>
    /// Account is a required nested message written length-prefixed. Tag 11 still fits a one-byte
    /// key (11 × 8 + 2 = 90).
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    /// <summary>
    /// The list is never null. Each GameMachineAccount is its own tag-12 entry, and an empty list
    /// adds no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMachineAccount> _GameMachineAccount = new global::System.Collections.Generic.List<GameMachineAccount>();
    [global::ProtoBuf.ProtoMember(12, Name=@"GameMachineAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMachineAccount> GameMachineAccount
    {
      get { return _GameMachineAccount; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
