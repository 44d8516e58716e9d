/*
 * Holds protobuf-net message contracts for the weekly boards: prize entries, the won-prize message
 * and per-player board rows. Each property is bound to a fixed field tag, and that tag, not the
 * property name, is what goes on the wire. BoardBonus and BoardBonusBanner use identical tags and
 * types, so bytes written from one decode as the other. WonCountBoardItem and GameBoardItem agree
 * only on tags 1 to 5.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  using ProtoBuf;
  using System.Collections.Generic;

  /// <summary>
  /// One prize of a weekly board: the ranking range it pays and what it pays.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"BoardBonus")]
  public class BoardBonus : IExtensible
  {
    /// <summary>
    /// The string is initialised to "", so it reads as empty rather than null when the field is
    /// absent.
    /// </summary>
    [ProtoMember(1, Name=@"RankRange", DataFormat = DataFormat.Default)]
    public string RankRange { get; set; } = "";

    [ProtoMember(2, Name=@"PropType", DataFormat = DataFormat.TwosComplement)]
    public int PropType { get; set; }

    /// <summary>
    /// Stored as a double, so fractional amounts pass through unchanged.
    /// </summary>
    [ProtoMember(3, Name=@"Denomination", DataFormat = DataFormat.TwosComplement)]
    public double Denomination { get; set; }

    [ProtoMember(4, Name=@"Content", DataFormat = DataFormat.Default)]
    public string Content { get; set; } = "";

    [ProtoMember(5, Name=@"IconID", DataFormat = DataFormat.Default)]
    public string IconID { get; set; } = "";

    /// <summary>
    /// Stores fields with tags this class does not declare, so they survive when the message is
    /// serialised again. protobuf-net creates it lazily only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A prize as the board's banner shows it.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"BoardBonusBanner")]
  public class BoardBonusBanner : IExtensible
  {
    /// <summary>
    /// Tags 1 to 5 repeat BoardBonus exactly; changing one class's tags or types without the other
    /// breaks that match.
    /// </summary>
    [ProtoMember(1, Name=@"RankRange", DataFormat = DataFormat.Default)]
    public string RankRange { get; set; } = "";

    [ProtoMember(2, Name=@"PropType", DataFormat = DataFormat.TwosComplement)]
    public int PropType { get; set; }

    [ProtoMember(3, Name=@"Denomination", DataFormat = DataFormat.TwosComplement)]
    public double Denomination { get; set; }

    [ProtoMember(4, Name=@"Content", DataFormat = DataFormat.Default)]
    public string Content { get; set; } = "";

    [ProtoMember(5, Name=@"IconID", DataFormat = DataFormat.Default)]
    public string IconID { get; set; } = "";

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The prize the player won on last week's board.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"BoardBonusMessage")]
  public class BoardBonusMessage : IExtensible
  {
    /// <summary>
    /// Enum members are written as their integer values, so renaming a member is harmless but
    /// renumbering it is not.
    /// </summary>
    [ProtoMember(1, Name=@"RankingType", DataFormat = DataFormat.TwosComplement)]
    public BoardRankingType RankingType { get; set; }

    [ProtoMember(2, Name=@"Ranking", DataFormat = DataFormat.TwosComplement)]
    public int Ranking { get; set; }

    [ProtoMember(3, Name=@"RankValue", DataFormat = DataFormat.TwosComplement)]
    public double RankValue { get; set; }

    [ProtoMember(4, Name=@"PropType", DataFormat = DataFormat.TwosComplement)]
    public int PropType { get; set; }

    [ProtoMember(5, Name=@"Denomination", DataFormat = DataFormat.TwosComplement)]
    public double Denomination { get; set; }

    [ProtoMember(6, Name=@"Content", DataFormat = DataFormat.Default)]
    public string Content { get; set; } = "";

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One player's row on the weekly win-count board.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"WonCountBoardItem")]
  public class WonCountBoardItem : IExtensible
  {
    [ProtoMember(1, Name=@"StartDate", DataFormat = DataFormat.TwosComplement)]
    public long StartDate { get; set; }

    [ProtoMember(2, Name=@"EndDate", DataFormat = DataFormat.TwosComplement)]
    public long EndDate { get; set; }

    /// <summary>
    /// A nested message; it stays null when the field is missing.
    /// </summary>
    [ProtoMember(3, Name=@"User", DataFormat = DataFormat.Default)]
    public UserBasicProfile User { get; set; }

    [ProtoMember(4, Name=@"Ranking", DataFormat = DataFormat.TwosComplement)]
    public int Ranking { get; set; }

    [ProtoMember(5, Name=@"LastRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastRanking { get; set; }

    /// <summary>
    /// Tag 6 is an int win count here, while GameBoardItem uses tag 6 for a double, so the two row
    /// types are not interchangeable past tag 5.
    /// </summary>
    [ProtoMember(6, Name=@"WonCount", DataFormat = DataFormat.TwosComplement)]
    public int WonCount { get; set; }

    [ProtoMember(7, Name=@"LastStatsTime", DataFormat = DataFormat.TwosComplement)]
    public long LastStatsTime { get; set; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One player's row on a mini-game board, like SlotBoardItem.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"GameBoardItem")]
  public class GameBoardItem : IExtensible
  {
    [ProtoMember(1, Name=@"StartDate", DataFormat = DataFormat.TwosComplement)]
    public long StartDate { get; set; }

    [ProtoMember(2, Name=@"EndDate", DataFormat = DataFormat.TwosComplement)]
    public long EndDate { get; set; }

    [ProtoMember(3, Name=@"User", DataFormat = DataFormat.Default)]
    public UserBasicProfile User { get; set; }

    [ProtoMember(4, Name=@"Ranking", DataFormat = DataFormat.TwosComplement)]
    public int Ranking { get; set; }

    [ProtoMember(5, Name=@"LastRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastRanking { get; set; }

    [ProtoMember(6, Name=@"BestGrade", DataFormat = DataFormat.TwosComplement)]
    public double BestGrade { get; set; }

    /// <summary>
    /// A double at tag 7, where WonCountBoardItem has the long LastStatsTime; this row type moves
    /// that timestamp to tag 8.
    /// </summary>
    [ProtoMember(7, Name=@"WonAmount", DataFormat = DataFormat.TwosComplement)]
    public double WonAmount { get; set; }

    [ProtoMember(8, Name=@"LastStatsTime", DataFormat = DataFormat.TwosComplement)]
    public long LastStatsTime { get; set; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
