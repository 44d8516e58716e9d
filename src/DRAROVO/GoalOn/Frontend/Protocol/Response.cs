/*
 * Defines protobuf-net message contracts for leaderboard traffic. Request types carry the caller's
 * user ID, a week selector, the language and the board version. Response types carry ranking rows,
 * bonus lists, banner lists and the caller's own row, and the row classes at the end fill those
 * lists. No logic runs here: protobuf-net reads the ProtoContract and ProtoMember attributes to
 * map each property to a numbered wire field, so peers must agree on the tag numbers, not on the
 * property names or their order in the source. Every class implements IExtensible, so fields with
 * tags it does not know are kept per instance and written out again when it is re-serialized.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Slot-machine board reply. SlotMachineID takes tag 2 here, so the three lists sit at tags 3 to
  /// 5, one tag later than in GameBoardResponse and WonCountBoardResponse. Tag numbers are set per
  /// class and cannot be copied from one class to another.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"SlotBoardResponse")]
  public class SlotBoardResponse : IExtensible
  {
    /// <summary>
    /// protobuf-net creates the instance through this parameterless constructor and then assigns
    /// the decoded fields. Removing it, or giving it required arguments, breaks deserialization
    /// unless the contract is changed to skip constructors.
    /// </summary>
    public SlotBoardResponse() {}
    
    private long _UserID;
    /// <summary>
    /// IsRequired makes protobuf-net write the field even when it holds the default value. A UserID
    /// of 0 still goes out as the key byte 0x08 (tag 1, varint wire type) followed by 0x00.
    /// TwosComplement is the plain varint form: small positive IDs cost few bytes, but a negative
    /// value sign-extends to ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private int _SlotMachineID;
    /// <summary>
    /// The varint key for tag 2 is (2 &lt;&lt; 3) | 0 = 0x10. Changing the number would make older
    /// peers read the machine ID into a different field or drop it as unknown.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"SlotMachineID", DataFormat = DataFormat.TwosComplement)]
    public int SlotMachineID
    {
      get { return _SlotMachineID; }
      set { _SlotMachineID = value; }
    }

    /// <summary>
    /// The list is created once and exposed without a setter. protobuf-net adds decoded rows to
    /// this same list, and callers fill it with Add. It is not marked required, so an empty list
    /// writes nothing. Each row is written as its own length-delimited entry with key (3 &lt;&lt;
    /// 3) | 2 = 0x1A, so entries come back in the order they were written.
    /// </summary>
    private readonly List<SlotBoardItem> _Rankings = new List<SlotBoardItem>();
    [ProtoMember(3, Name=@"Rankings", DataFormat = DataFormat.Default)]
    public List<SlotBoardItem> Rankings
    {
      get { return _Rankings; }
    }

    /// <summary>
    /// Same pattern as Rankings, at tag 4 (key 0x22). A reader that sees no tag-4 entries simply
    /// leaves the list empty.
    /// </summary>
    private readonly List<BoardBonus> _Bonuses = new List<BoardBonus>();
    [ProtoMember(4, Name=@"Bonuses", DataFormat = DataFormat.Default)]
    public List<BoardBonus> Bonuses
    {
      get { return _Bonuses; }
    }


    /// <summary>
    /// Tag 5, key 0x2A. This is the last repeated field in this message. Any new field needs a
    /// number above 7 so it does not collide with SelfRanking or BoardVersion.
    /// </summary>
    private readonly List<BoardBonusBanner> _Banners = new List<BoardBonusBanner>();
    [ProtoMember(5, Name=@"Banners", DataFormat = DataFormat.Default)]
    public List<BoardBonusBanner> Banners
    {
       get { return _Banners; }
    }
         

    private SlotBoardItem _SelfRanking;
    /// <summary>
    /// The caller's own row, written as a nested SlotBoardItem under tag 6 (key 0x32). It uses the
    /// same row schema as the Rankings entries, so one renderer can handle both.
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name=@"SelfRanking", DataFormat = DataFormat.Default)]
    public SlotBoardItem SelfRanking
    {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }

    private string _BoardVersion;
    /// <summary>
    /// Written as a UTF-8 length-delimited string under tag 7 (key 0x3A). The board request classes
    /// carry a field with the same name at tag 4, which lets a client match its request to this
    /// reply.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"BoardVersion", DataFormat = DataFormat.Default)]
    public string BoardVersion
    {
      get { return _BoardVersion; }
      set { _BoardVersion = value; }
    }

    /// <summary>
    /// Holds the unknown fields that protobuf-net collects for this instance. It stays null until
    /// something asks for the extension with createIfMissing set.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Passing the field by ref lets protobuf-net's helper create the extension object on first use
    /// and store it back into this instance. Later calls then see the same object.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request for a game board. Tags 1 to 4 have the same numbers and types as in
  /// WonCountBoardRequest, and tags 5 and 6 add the machine and ranking selection.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"GameBoardRequest")]
  public class GameBoardRequest : IExtensible
  {
    public GameBoardRequest() {}

    private long _UserID;
    [ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private int _LastOrCurrentWeek;
    /// <summary>
    /// A plain int varint. It is required, so a value of 0 is still sent explicitly (key 0x10,
    /// value 0x00). A negative value such as -1 costs ten bytes on the wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"LastOrCurrentWeek", DataFormat = DataFormat.TwosComplement)]
    public int LastOrCurrentWeek
    {
      get { return _LastOrCurrentWeek; }
      set { _LastOrCurrentWeek = value; }
    }

    private LanguageType _Language;
    /// <summary>
    /// The enum goes over the wire as its numeric value in varint form. Renumbering LanguageType
    /// members changes what existing peers decode, even if the names stay the same.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    private string _BoardVersion;
    /// <summary>
    /// Tag 4, length-delimited (key 0x22). The matching reply echoes a BoardVersion field at tag 6.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"BoardVersion", DataFormat = DataFormat.Default)]
    public string BoardVersion
    {
      get { return _BoardVersion; }
      set { _BoardVersion = value; }
    }

    private int _GameMachineID;
    /// <summary>
    /// Tag 5 here, but GameBoardResponse carries the machine ID at tag 7. Code that copies between
    /// the two must go by property name, not by tag.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"GameMachineID", DataFormat = DataFormat.TwosComplement)]
    public int GameMachineID
    {
      get { return _GameMachineID; }
      set { _GameMachineID = value; }
    }

    private BoardRankingType _RankingType;
    /// <summary>
    /// Enum varint at tag 6 (key 0x30). The response returns its ranking type at tag 8.
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name=@"RankingType", DataFormat = DataFormat.TwosComplement)]
    public BoardRankingType RankingType
    {
      get { return _RankingType; }
      set { _RankingType = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Game board reply. It has no machine field near the front, so the lists begin at tag 2. The
  /// machine ID and ranking type follow at tags 7 and 8, after BoardVersion.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"GameBoardResponse")]
  public class GameBoardResponse : IExtensible
  {
    public GameBoardResponse() {}
    
    private long _UserID;
    [ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Each GameBoardItem row is a separate length-delimited entry with key (2 &lt;&lt; 3) | 2 =
    /// 0x12. The getter-only list is filled in place on decode.
    /// </summary>
    private readonly List<GameBoardItem> _Rankings = new List<GameBoardItem>();
    [ProtoMember(2, Name=@"Rankings", DataFormat = DataFormat.Default)]
    public List<GameBoardItem> Rankings
    {
      get { return _Rankings; }
    }

  
    private readonly List<BoardBonus> _Bonuses = new List<BoardBonus>();
    /// <summary>
    /// Same BoardBonus element type as in the other responses, but at tag 3 (key 0x1A) rather than
    /// the slot reply's tag 4.
    /// </summary>
    [ProtoMember(3, Name = @"Bonuses", DataFormat = DataFormat.Default)]
    public List<BoardBonus> Bonuses
    {
      get { return _Bonuses; }
    }

    private readonly List<BoardBonusBanner> _Banners = new List<BoardBonusBanner>();
    /// <summary>
    /// Tag 4 here (key 0x22), one lower than in SlotBoardResponse.
    /// </summary>
    [ProtoMember(4, Name = @"Banners", DataFormat = DataFormat.Default)]
    public List<BoardBonusBanner> Banners
    {
       get { return _Banners; }
    }
         
    private GameBoardItem _SelfRanking;
    /// <summary>
    /// The caller's own row as a nested GameBoardItem under tag 5 (key 0x2A), the same row type the
    /// Rankings list uses.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"SelfRanking", DataFormat = DataFormat.Default)]
    public GameBoardItem SelfRanking
    {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }

    private string _BoardVersion;
    /// <summary>
    /// A UTF-8 string at tag 6 (key 0x32). The request carries its version at tag 4.
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name=@"BoardVersion", DataFormat = DataFormat.Default)]
    public string BoardVersion
    {
      get { return _BoardVersion; }
      set { _BoardVersion = value; }
    }

    private int _GameMachineID;
    /// <summary>
    /// Placed after BoardVersion at tag 7 (key 0x38), so adding a field before it does not shift
    /// the existing numbers.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"GameMachineID", DataFormat = DataFormat.TwosComplement)]
    public int GameMachineID
    {
      get { return _GameMachineID; }
      set { _GameMachineID = value; }
    }

    private BoardRankingType _RankingType;
    /// <summary>
    /// An enum varint at tag 8 (key 0x40).
    /// </summary>
    [ProtoMember(8, IsRequired = true, Name=@"RankingType", DataFormat = DataFormat.TwosComplement)]
    public BoardRankingType RankingType
    {
      get { return _RankingType; }
      set { _RankingType = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request for a won-count board. Its four tags match the first four of GameBoardRequest in
  /// number and type. Bytes of a GameBoardRequest therefore parse into this class, and tags 5 and 6
  /// land in the extension object.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"WonCountBoardRequest")]
  public class WonCountBoardRequest : IExtensible
  {
    public WonCountBoardRequest() {}

    private long _UserID;
    [ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private int _LastOrCurrentWeek;
    /// <summary>
    /// The same tag 2 int varint as in GameBoardRequest. A required zero is still written.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"LastOrCurrentWeek", DataFormat = DataFormat.TwosComplement)]
    public int LastOrCurrentWeek
    {
      get { return _LastOrCurrentWeek; }
      set { _LastOrCurrentWeek = value; }
    }

    private LanguageType _Language;
    [ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    private string _BoardVersion;
    [ProtoMember(4, IsRequired = true, Name=@"BoardVersion", DataFormat = DataFormat.Default)]
    public string BoardVersion
    {
      get { return _BoardVersion; }
      set { _BoardVersion = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Won-count board reply. Its tags 1 to 6 line up with GameBoardResponse except for the row type,
  /// and it has no machine or ranking-type fields.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"WonCountBoardResponse")]
  public class WonCountBoardResponse : IExtensible
  {
    public WonCountBoardResponse() {}
    
    private long _UserID;
    [ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private readonly List<WonCountBoardItem> _Rankings = new List<WonCountBoardItem>();
    /// <summary>
    /// The rows are WonCountBoardItem entries at tag 2 (key 0x12), appended to the readonly list on
    /// decode.
    /// </summary>
    [ProtoMember(2, Name=@"Rankings", DataFormat = DataFormat.Default)]
    public List<WonCountBoardItem> Rankings
    {
      get { return _Rankings; }
    }

  
    private readonly List<BoardBonus> _Bonuses = new List<BoardBonus>();
    [ProtoMember(3, Name = @"Bonuses", DataFormat = DataFormat.Default)]
    public List<BoardBonus> Bonuses
    {
      get { return _Bonuses; }
    }

    private readonly List<BoardBonusBanner> _Banners = new List<BoardBonusBanner>();
    [ProtoMember(4, Name = @"Banners", DataFormat = DataFormat.Default)]
    public List<BoardBonusBanner> Banners
    {
       get { return _Banners; }
    }
         
    private WonCountBoardItem _SelfRanking;
    /// <summary>
    /// The caller's row at tag 5, a nested WonCountBoardItem.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"SelfRanking", DataFormat = DataFormat.Default)]
    public WonCountBoardItem SelfRanking
    {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }

    private string _BoardVersion;
    [ProtoMember(6, IsRequired = true, Name=@"BoardVersion", DataFormat = DataFormat.Default)]
    public string BoardVersion
    {
      get { return _BoardVersion; }
      set { _BoardVersion = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A ranking row for a winnings board. Its twelve tags match PnlBoardItem in number, type and
  /// format, so bytes written from one class decode field for field into the other.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"WinningBoardItem")]
  public class WinningBoardItem : IExtensible
  {
    public WinningBoardItem() {}
    
    private long _StartDate;
    /// <summary>
    /// A long varint at tag 1. It is required, so 0 is sent as the two bytes 0x08 0x00.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"StartDate", DataFormat = DataFormat.TwosComplement)]
    public long StartDate
    {
      get { return _StartDate; }
      set { _StartDate = value; }
    }

    private long _EndDate;
    /// <summary>
    /// A long varint at tag 2 (key 0x10). Nothing here checks that it is not before StartDate.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"EndDate", DataFormat = DataFormat.TwosComplement)]
    public long EndDate
    {
      get { return _EndDate; }
      set { _EndDate = value; }
    }

    private UserBasicProfile _User;
    /// <summary>
    /// A nested profile message at tag 3 (key 0x1A), written length-delimited.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"User", DataFormat = DataFormat.Default)]
    public UserBasicProfile User
    {
      get { return _User; }
      set { _User = value; }
    }

    private int _Ranking;
    /// <summary>
    /// The current position as an int varint at tag 4. A value of 5 costs two bytes, the key 0x20
    /// and then 0x05.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"Ranking", DataFormat = DataFormat.TwosComplement)]
    public int Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }

    private int _LastRanking;
    /// <summary>
    /// The previous position at tag 5 (key 0x28). A client can compare it with Ranking to show
    /// movement, for example 7 then 5 gives a rise of two.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"LastRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastRanking
    {
      get { return _LastRanking; }
      set { _LastRanking = value; }
    }

    private double _WonAmount;
    /// <summary>
    /// The winnings amount stored as a double at tag 6.
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name=@"WonAmount", DataFormat = DataFormat.TwosComplement)]
    public double WonAmount
    {
      get { return _WonAmount; }
      set { _WonAmount = value; }
    }

    private double _Pnl;
    /// <summary>
    /// Stored as a number at tag 7, separately from PnlPercent.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"Pnl", DataFormat = DataFormat.TwosComplement)]
    public double Pnl
    {
      get { return _Pnl; }
      set { _Pnl = value; }
    }

    private double _Stakes;
    [ProtoMember(8, IsRequired = true, Name=@"Stakes", DataFormat = DataFormat.TwosComplement)]
    public double Stakes
    {
      get { return _Stakes; }
      set { _Stakes = value; }
    }

    private string _PnlPercent;
    /// <summary>
    /// A string at tag 9, not a number. Nothing in this class derives it from Pnl and Stakes, so
    /// whoever fills the row must keep the two consistent.
    /// </summary>
    [ProtoMember(9, IsRequired = true, Name=@"PnlPercent", DataFormat = DataFormat.Default)]
    public string PnlPercent
    {
      get { return _PnlPercent; }
      set { _PnlPercent = value; }
    }

    private long _LastStatsTime;
    /// <summary>
    /// A long varint at tag 10 (key 0x50), required like the other scalars.
    /// </summary>
    [ProtoMember(10, IsRequired = true, Name=@"LastStatsTime", DataFormat = DataFormat.TwosComplement)]
    public long LastStatsTime
    {
      get { return _LastStatsTime; }
      set { _LastStatsTime = value; }
    }

    private int _LastDayRanking;
    /// <summary>
    /// A second previous-position field at tag 11, separate from LastRanking at tag 5.
    /// </summary>
    [ProtoMember(11, IsRequired = true, Name=@"LastDayRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastDayRanking
    {
      get { return _LastDayRanking; }
      set { _LastDayRanking = value; }
    }

    private int _JoinedGameNum;
    /// <summary>
    /// An int varint at tag 12. Field keys stay one byte up to tag 15, so a thirteenth field would
    /// still take a single key byte.
    /// </summary>
    [ProtoMember(12, IsRequired = true, Name=@"JoinedGameNum", DataFormat = DataFormat.TwosComplement)]
    public int JoinedGameNum
    {
      get { return _JoinedGameNum; }
      set { _JoinedGameNum = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same wire layout as WinningBoardItem, tag for tag. A change to either class's tags or types
  /// breaks that shared layout.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"PnlBoardItem")]
  public class PnlBoardItem : IExtensible
  {
    public PnlBoardItem() {}
    
    private long _StartDate;
    /// <summary>
    /// Tag 1 long varint, matching WinningBoardItem.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"StartDate", DataFormat = DataFormat.TwosComplement)]
    public long StartDate
    {
      get { return _StartDate; }
      set { _StartDate = value; }
    }

    private long _EndDate;
    [ProtoMember(2, IsRequired = true, Name=@"EndDate", DataFormat = DataFormat.TwosComplement)]
    public long EndDate
    {
      get { return _EndDate; }
      set { _EndDate = value; }
    }

    private UserBasicProfile _User;
    [ProtoMember(3, IsRequired = true, Name=@"User", DataFormat = DataFormat.Default)]
    public UserBasicProfile User
    {
      get { return _User; }
      set { _User = value; }
    }

    private int _Ranking;
    [ProtoMember(4, IsRequired = true, Name=@"Ranking", DataFormat = DataFormat.TwosComplement)]
    public int Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }

    private int _LastRanking;
    [ProtoMember(5, IsRequired = true, Name=@"LastRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastRanking
    {
      get { return _LastRanking; }
      set { _LastRanking = value; }
    }

    private double _WonAmount;
    [ProtoMember(6, IsRequired = true, Name=@"WonAmount", DataFormat = DataFormat.TwosComplement)]
    public double WonAmount
    {
      get { return _WonAmount; }
      set { _WonAmount = value; }
    }

    private double _Pnl;
    /// <summary>
    /// The double at tag 7, matching WinningBoardItem's tag 7.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"Pnl", DataFormat = DataFormat.TwosComplement)]
    public double Pnl
    {
      get { return _Pnl; }
      set { _Pnl = value; }
    }

    private double _Stakes;
    [ProtoMember(8, IsRequired = true, Name=@"Stakes", DataFormat = DataFormat.TwosComplement)]
    public double Stakes
    {
      get { return _Stakes; }
      set { _Stakes = value; }
    }

    private string _PnlPercent;
    /// <summary>
    /// A string at tag 9. As in WinningBoardItem, nothing here computes it.
    /// </summary>
    [ProtoMember(9, IsRequired = true, Name=@"PnlPercent", DataFormat = DataFormat.Default)]
    public string PnlPercent
    {
      get { return _PnlPercent; }
      set { _PnlPercent = value; }
    }

    private long _LastStatsTime;
    [ProtoMember(10, IsRequired = true, Name=@"LastStatsTime", DataFormat = DataFormat.TwosComplement)]
    public long LastStatsTime
    {
      get { return _LastStatsTime; }
      set { _LastStatsTime = value; }
    }

    private int _LastDayRanking;
    [ProtoMember(11, IsRequired = true, Name=@"LastDayRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastDayRanking
    {
      get { return _LastDayRanking; }
      set { _LastDayRanking = value; }
    }

    private int _JoinedGameNum;
    [ProtoMember(12, IsRequired = true, Name=@"JoinedGameNum", DataFormat = DataFormat.TwosComplement)]
    public int JoinedGameNum
    {
      get { return _JoinedGameNum; }
      set { _JoinedGameNum = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tournament ranking row. Tags 1 to 5 match the other row classes. From tag 6 on it carries two
  /// sort values and podium counts instead of money amounts.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"TournamentBoardItem")]
  public class TournamentBoardItem : IExtensible
  {
    public TournamentBoardItem() {}
    
    private long _StartDate;
    [ProtoMember(1, IsRequired = true, Name=@"StartDate", DataFormat = DataFormat.TwosComplement)]
    public long StartDate
    {
      get { return _StartDate; }
      set { _StartDate = value; }
    }

    private long _EndDate;
    [ProtoMember(2, IsRequired = true, Name=@"EndDate", DataFormat = DataFormat.TwosComplement)]
    public long EndDate
    {
      get { return _EndDate; }
      set { _EndDate = value; }
    }

    private UserBasicProfile _User;
    [ProtoMember(3, IsRequired = true, Name=@"User", DataFormat = DataFormat.Default)]
    public UserBasicProfile User
    {
      get { return _User; }
      set { _User = value; }
    }

    private int _Ranking;
    [ProtoMember(4, IsRequired = true, Name=@"Ranking", DataFormat = DataFormat.TwosComplement)]
    public int Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }

    private int _LastRanking;
    [ProtoMember(5, IsRequired = true, Name=@"LastRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastRanking
    {
      get { return _LastRanking; }
      set { _LastRanking = value; }
    }

    private int _FirstRankValue;
    /// <summary>
    /// An int varint at tag 6. It is a 32-bit field, unlike SecondRankValue.
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name=@"FirstRankValue", DataFormat = DataFormat.TwosComplement)]
    public int FirstRankValue
    {
      get { return _FirstRankValue; }
      set { _FirstRankValue = value; }
    }

    private long _SecondRankValue;
    /// <summary>
    /// A long varint at tag 7, so it can hold values beyond the int range that FirstRankValue
    /// allows.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"SecondRankValue", DataFormat = DataFormat.TwosComplement)]
    public long SecondRankValue
    {
      get { return _SecondRankValue; }
      set { _SecondRankValue = value; }
    }

    private long _LastStatsTime;
    /// <summary>
    /// At tag 8 here, but at tag 10 in the money rows and tag 9 in SlotBoardItem.
    /// </summary>
    [ProtoMember(8, IsRequired = true, Name=@"LastStatsTime", DataFormat = DataFormat.TwosComplement)]
    public long LastStatsTime
    {
      get { return _LastStatsTime; }
      set { _LastStatsTime = value; }
    }

    private int _LastDayRanking;
    [ProtoMember(9, IsRequired = true, Name=@"LastDayRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastDayRanking
    {
      get { return _LastDayRanking; }
      set { _LastDayRanking = value; }
    }

    private int _FirstplaceNum;
    /// <summary>
    /// First-place count at tag 10 (key 0x50). The three place counts use consecutive tags 10 to
    /// 12.
    /// </summary>
    [ProtoMember(10, IsRequired = true, Name=@"FirstplaceNum", DataFormat = DataFormat.TwosComplement)]
    public int FirstplaceNum
    {
      get { return _FirstplaceNum; }
      set { _FirstplaceNum = value; }
    }

    private int _SecondplaceNum;
    [ProtoMember(11, IsRequired = true, Name=@"SecondplaceNum", DataFormat = DataFormat.TwosComplement)]
    public int SecondplaceNum
    {
      get { return _SecondplaceNum; }
      set { _SecondplaceNum = value; }
    }

    private int _ThirdplaceNum;
    /// <summary>
    /// Tag 12 (key 0x60), the last field. Tags up to 15 keep one-byte keys.
    /// </summary>
    [ProtoMember(12, IsRequired = true, Name=@"ThirdplaceNum", DataFormat = DataFormat.TwosComplement)]
    public int ThirdplaceNum
    {
      get { return _ThirdplaceNum; }
      set { _ThirdplaceNum = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Slot ranking row. It shares tags 1 to 5 with the other rows, then adds a count and two amounts
  /// at tags 6 to 8. Its WonAmount is at tag 8, not tag 6 as in WinningBoardItem.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"SlotBoardItem")]
  public class SlotBoardItem : IExtensible
  {
    public SlotBoardItem() {}
    
    private long _StartDate;
    [ProtoMember(1, IsRequired = true, Name=@"StartDate", DataFormat = DataFormat.TwosComplement)]
    public long StartDate
    {
      get { return _StartDate; }
      set { _StartDate = value; }
    }

    private long _EndDate;
    [ProtoMember(2, IsRequired = true, Name=@"EndDate", DataFormat = DataFormat.TwosComplement)]
    public long EndDate
    {
      get { return _EndDate; }
      set { _EndDate = value; }
    }

    private UserBasicProfile _User;
    [ProtoMember(3, IsRequired = true, Name=@"User", DataFormat = DataFormat.Default)]
    public UserBasicProfile User
    {
      get { return _User; }
      set { _User = value; }
    }

    private int _Ranking;
    [ProtoMember(4, IsRequired = true, Name=@"Ranking", DataFormat = DataFormat.TwosComplement)]
    public int Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }

    private int _LastRanking;
    [ProtoMember(5, IsRequired = true, Name=@"LastRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastRanking
    {
      get { return _LastRanking; }
      set { _LastRanking = value; }
    }

    private int _SlotCount;
    /// <summary>
    /// An int varint at tag 6 (key 0x30), required, so a zero count is still sent.
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name=@"SlotCount", DataFormat = DataFormat.TwosComplement)]
    public int SlotCount
    {
      get { return _SlotCount; }
      set { _SlotCount = value; }
    }

    private double _BetAmount;
    /// <summary>
    /// The bet total stored as a double at tag 7.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"BetAmount", DataFormat = DataFormat.TwosComplement)]
    public double BetAmount
    {
      get { return _BetAmount; }
      set { _BetAmount = value; }
    }

    private double _WonAmount;
    /// <summary>
    /// The won total at tag 8. Its number differs from the WonAmount tag in the other row classes,
    /// so these rows cannot be decoded as WinningBoardItem.
    /// </summary>
    [ProtoMember(8, IsRequired = true, Name=@"WonAmount", DataFormat = DataFormat.TwosComplement)]
    public double WonAmount
    {
      get { return _WonAmount; }
      set { _WonAmount = value; }
    }

    private long _LastStatsTime;
    /// <summary>
    /// A long varint at tag 9 (key 0x48).
    /// </summary>
    [ProtoMember(9, IsRequired = true, Name=@"LastStatsTime", DataFormat = DataFormat.TwosComplement)]
    public long LastStatsTime
    {
      get { return _LastStatsTime; }
      set { _LastStatsTime = value; }
    }

    private int _LastDayRanking;
    /// <summary>
    /// Tag 10 (key 0x50), the last scalar before the extension storage.
    /// </summary>
    [ProtoMember(10, IsRequired = true, Name=@"LastDayRanking", DataFormat = DataFormat.TwosComplement)]
    public int LastDayRanking
    {
      get { return _LastDayRanking; }
      set { _LastDayRanking = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
