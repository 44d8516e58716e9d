/*
 * Declares protobuf-net message contracts for leaderboards and per-match statistics, each a
 * property bag with no logic of its own. Container messages hold get-only lists of row messages.
 * Several row types embed a UserProfile or UserBasicProfile message whose shape is defined
 * elsewhere. The serializer matches every member by its ProtoMember tag number, so those numbers,
 * not property names or declaration order, are the wire contract both sides must share. Each class
 * implements IExtensible and keeps fields it does not declare in a store created on demand, so
 * they survive a read-then-write round trip.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages

  /// <summary>
  /// Holds two separate leaderboards, one of balance rows at tag 50 and one of PnL rows at tag 60;
  /// nothing links the lists, so the same UserID can appear in both with different Ranking values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserStatistics")]
  public class UserStatistics : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts null and is filled in by Extensible.GetExtensionObject only when the serializer asks
    /// with createIfMissing true, which it does on meeting a field number this class does not
    /// declare; until then no extension storage is allocated.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Repeated field: each element is written as its own length-delimited entry under key (50
    /// &lt;&lt; 3) | 2 = 402, which takes two varint bytes; an empty list writes nothing, so an
    /// empty list and an absent one decode the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, Name=@"BalanceRankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<UserStatisticsBalanceRanking> BalanceRankings {
      get { return _BalanceRankings; }
    }
    /// <summary>
    /// Readonly and created up front so the getter never returns null; protobuf-net adds decoded
    /// items to this existing list, so deserializing into an instance that already holds rows
    /// appends to them instead of replacing them.
    /// </summary>
    private readonly System.Collections.Generic.List<UserStatisticsBalanceRanking> _BalanceRankings = new System.Collections.Generic.List<UserStatisticsBalanceRanking>();
    [global::ProtoBuf.ProtoMember(60, Name=@"PnLRankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<UserStatisticsPnLRanking> PnLRankings {
      get { return _PnLRankings; }
    }
    private readonly System.Collections.Generic.List<UserStatisticsPnLRanking> _PnLRankings = new System.Collections.Generic.List<UserStatisticsPnLRanking>();
    /// <summary>
    /// Implemented explicitly so the hook stays off the public surface; the field is passed by ref
    /// so the helper can store a newly created extension object back into it.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One row of the balance leaderboard; all four members are required, so protobuf-net writes each
  /// of them even when it holds its default, for example a Ranking of 0 still takes bytes on the
  /// wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserStatisticsBalanceRanking")]
  public class UserStatisticsBalanceRanking : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _UserID;

    /// <summary>
    /// TwosComplement on a long means a plain varint rather than zigzag: 5 encodes as one byte,
    /// while -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private UserProfile _User;

    /// <summary>
    /// Nested message at tag 30, written length-delimited with key (30 &lt;&lt; 3) | 2 = 242.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserProfile User {
      get { return _User; }
      set { _User = value; }
    }

    private double _Balance;

    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Balance {
      get { return _Balance; }
      set { _Balance = value; }
    }

    private long _Ranking;

    /// <summary>
    /// Tags here run 20, 30, 40, 80 with gaps between them; a new member must take a number not
    /// already used in this class, and renumbering an existing one makes peers on the old numbering
    /// read the value into the wrong member or drop it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same tags and member types as the balance row, with PnL in place of Balance at tag 40, so
  /// bytes of one row type decode as the other with the value landing in the renamed member; in
  /// UserStatistics the two are told apart only by the list tag, 50 or 60.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserStatisticsPnLRanking")]
  public class UserStatisticsPnLRanking : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _UserID;

    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private UserProfile _User;

    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserProfile User {
      get { return _User; }
      set { _User = value; }
    }

    private double _PnL;

    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"PnL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double PnL {
      get { return _PnL; }
      set { _PnL = value; }
    }

    private long _Ranking;

    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Per-match bundle: a required MatchID plus a list of selection rows and a list of ranking rows;
  /// each selection row also carries its own MatchID, and the two values are stored independently.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchStatistics")]
  public class MatchStatistics : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _MatchID;

    /// <summary>
    /// Tag 10 with the varint wire type gives the key 10 * 8 + 0 = 80, a single byte; tags 1 to 15
    /// fit in one key byte, higher tags need two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    [global::ProtoBuf.ProtoMember(20, Name=@"Selections", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<MatchStatisticsSelectionStatistics> Selections {
      get { return _Selections; }
    }
    private readonly System.Collections.Generic.List<MatchStatisticsSelectionStatistics> _Selections = new System.Collections.Generic.List<MatchStatisticsSelectionStatistics>();

    [global::ProtoBuf.ProtoMember(30, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<MatchStatisticsRanking> Rankings {
      get { return _Rankings; }
    }
    private readonly System.Collections.Generic.List<MatchStatisticsRanking> _Rankings = new System.Collections.Generic.List<MatchStatisticsRanking>();
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A selection row keyed by MatchID, Period, MarketType and Selection, followed by money figures
  /// and counters; all fifteen members are required, so every row writes all of them even when they
  /// are zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchStatisticsSelectionStatistics")]
  public class MatchStatisticsSelectionStatistics : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _MatchID;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private long _Period;

    /// <summary>
    /// Tag 19 gives the key 19 * 8 = 152, which is above 127 and so takes two varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"Period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Period {
      get { return _Period; }
      set { _Period = value; }
    }

    private int _MarketType;

    /// <summary>
    /// MarketType and Selection are plain ints, not enums, so any numeric value passes through
    /// serialization without being checked against a set of known values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MarketType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MarketType {
      get { return _MarketType; }
      set { _MarketType = value; }
    }

    private int _Selection;

    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"Selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Selection {
      get { return _Selection; }
      set { _Selection = value; }
    }

    private double _V1;

    /// <summary>
    /// V1, V2 and V3 are separate members at consecutive tags 30, 31 and 32; swapping two of the
    /// tag numbers would swap their values between peers without any error.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"V1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V1 {
      get { return _V1; }
      set { _V1 = value; }
    }

    private double _V2;

    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"V2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V2 {
      get { return _V2; }
      set { _V2 = value; }
    }

    private double _V3;

    [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"V3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V3 {
      get { return _V3; }
      set { _V3 = value; }
    }

    private double _Turnover;

    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Turnover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Turnover {
      get { return _Turnover; }
      set { _Turnover = value; }
    }

    private int _UniqueClients;

    /// <summary>
    /// UniqueClients and TotalBets are 32-bit ints, so a count above 2,147,483,647 cannot be held
    /// here even though the money members are doubles.
    /// </summary>
    [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"UniqueClients", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UniqueClients {
      get { return _UniqueClients; }
      set { _UniqueClients = value; }
    }

    private int _TotalBets;

    [global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"TotalBets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalBets {
      get { return _TotalBets; }
      set { _TotalBets = value; }
    }

    private double _AverageBetAmount;

    /// <summary>
    /// Stored as sent, not computed: nothing here derives 50 from a Turnover of 500 and TotalBets
    /// of 10, so it stays consistent with those members only if the sender made it so.
    /// </summary>
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"AverageBetAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double AverageBetAmount {
      get { return _AverageBetAmount; }
      set { _AverageBetAmount = value; }
    }

    private double _ClientFinalPNL;

    [global::ProtoBuf.ProtoMember(61, IsRequired = true, Name=@"ClientFinalPNL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ClientFinalPNL {
      get { return _ClientFinalPNL; }
      set { _ClientFinalPNL = value; }
    }

    private double _ClientCashoutPNL;

    [global::ProtoBuf.ProtoMember(62, IsRequired = true, Name=@"ClientCashoutPNL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ClientCashoutPNL {
      get { return _ClientCashoutPNL; }
      set { _ClientCashoutPNL = value; }
    }

    private double _BiggestWin;

    [global::ProtoBuf.ProtoMember(63, IsRequired = true, Name=@"BiggestWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double BiggestWin {
      get { return _BiggestWin; }
      set { _BiggestWin = value; }
    }

    private double _BiggestLoss;

    [global::ProtoBuf.ProtoMember(64, IsRequired = true, Name=@"BiggestLoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double BiggestLoss {
      get { return _BiggestLoss; }
      set { _BiggestLoss = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One ranking row labelled with the kind of ranking it belongs to; rows of different kinds can
  /// share one MatchStatistics.Rankings list and are told apart only by RankingType.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchStatisticsRanking")]
  public class MatchStatisticsRanking : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private MatchStatisticsRankingType _RankingType;

    /// <summary>
    /// The enum travels as its numeric value in a varint; being required, it is written even when
    /// it is NotFound.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"RankingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MatchStatisticsRankingType RankingType {
      get { return _RankingType; }
      set { _RankingType = value; }
    }

    private long _UserID;

    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private UserProfile _User;

    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserProfile User {
      get { return _User; }
      set { _User = value; }
    }

    private double _TotalValue;

    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"TotalValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double TotalValue {
      get { return _TotalValue; }
      set { _TotalValue = value; }
    }

    /// <summary>
    /// Initialized to the same value the DefaultValue attribute declares, so a newly constructed
    /// row and one decoded without tag 50 agree.
    /// </summary>
    private long _Ranking = default(long);

    /// <summary>
    /// Optional with a default of 0: protobuf-net skips writing it when it is 0 and leaves 0 when
    /// the tag is absent, so a rank of 0 and no rank at all read back the same. This row uses tag
    /// 50 for Ranking where the leaderboard rows use 80.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }

    /// <summary>
    /// Nested inside this class, so it is a distinct type from MatchTradingRankingType even though
    /// names and values match; moving a value between the two needs a cast through its number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MatchStatisticsRankingType")]
    public enum MatchStatisticsRankingType {
      
      /// <summary>
      /// NotFound is 0, the value an unassigned enum field holds, so a freshly constructed row
      /// reports NotFound until RankingType is set.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NotFound", Value=0)]
      NotFound = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PnL", Value=1)]
      PnL = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"Turnover", Value=2)]
      Turnover = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FortuneBag", Value=3)]
      FortuneBag = 3
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same tag layout as MatchStatistics at 10, 20 and 30, but its lists hold the trading row types,
  /// whose ranking rows embed a UserBasicProfile instead of a UserProfile.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchTradingSummary")]
  public class MatchTradingSummary : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _MatchID;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    [global::ProtoBuf.ProtoMember(20, Name=@"Selections", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<MatchTradingSelectionStatistics> Selections {
      get { return _Selections; }
    }
    private readonly System.Collections.Generic.List<MatchTradingSelectionStatistics> _Selections = new System.Collections.Generic.List<MatchTradingSelectionStatistics>();

    [global::ProtoBuf.ProtoMember(30, Name=@"UserRankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<MatchTradingRankingItem> UserRankings {
      get { return _UserRankings; }
    }
    private readonly System.Collections.Generic.List<MatchTradingRankingItem> _UserRankings = new System.Collections.Generic.List<MatchTradingRankingItem>();
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The MatchTradingSummary layout plus SelfResults at tag 50; no member here uses tag 40.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchUserTradingSummary")]
  public class MatchUserTradingSummary : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _MatchID;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    [global::ProtoBuf.ProtoMember(20, Name=@"Selections", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<MatchTradingSelectionStatistics> Selections {
      get { return _Selections; }
    }
    private readonly System.Collections.Generic.List<MatchTradingSelectionStatistics> _Selections = new System.Collections.Generic.List<MatchTradingSelectionStatistics>();

    [global::ProtoBuf.ProtoMember(30, Name=@"UserRankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<MatchTradingRankingItem> UserRankings {
      get { return _UserRankings; }
    }
    private readonly System.Collections.Generic.List<MatchTradingRankingItem> _UserRankings = new System.Collections.Generic.List<MatchTradingRankingItem>();

    /// <summary>
    /// Holds the same row type as UserRankings, so on the wire the two lists are distinguished only
    /// by their tags, 30 and 50; a row's RankingType does not say which list it came from.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, Name=@"SelfResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<MatchTradingRankingItem> SelfResults {
      get { return _SelfResults; }
    }
    private readonly System.Collections.Generic.List<MatchTradingRankingItem> _SelfResults = new System.Collections.Generic.List<MatchTradingRankingItem>();
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Matches MatchStatisticsSelectionStatistics member for member in tag and type, so a row encoded
  /// as one decodes as the other; changing a tag or type in only one of the two breaks that
  /// correspondence.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchTradingSelectionStatistics")]
  public class MatchTradingSelectionStatistics : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _MatchID;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private long _Period;

    /// <summary>
    /// Period is a long while MarketType and Selection are ints; all three are varints on the wire,
    /// so widening an int member to long later keeps old encoded values readable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"Period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Period {
      get { return _Period; }
      set { _Period = value; }
    }

    private int _MarketType;

    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MarketType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MarketType {
      get { return _MarketType; }
      set { _MarketType = value; }
    }

    private int _Selection;

    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"Selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Selection {
      get { return _Selection; }
      set { _Selection = value; }
    }

    private double _V1;

    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"V1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V1 {
      get { return _V1; }
      set { _V1 = value; }
    }

    private double _V2;

    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"V2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V2 {
      get { return _V2; }
      set { _V2 = value; }
    }

    private double _V3;

    [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"V3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double V3 {
      get { return _V3; }
      set { _V3 = value; }
    }

    private double _Turnover;

    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Turnover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Turnover {
      get { return _Turnover; }
      set { _Turnover = value; }
    }

    private int _UniqueClients;

    [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"UniqueClients", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UniqueClients {
      get { return _UniqueClients; }
      set { _UniqueClients = value; }
    }

    private int _TotalBets;

    [global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"TotalBets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalBets {
      get { return _TotalBets; }
      set { _TotalBets = value; }
    }

    private double _AverageBetAmount;

    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"AverageBetAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double AverageBetAmount {
      get { return _AverageBetAmount; }
      set { _AverageBetAmount = value; }
    }

    private double _ClientFinalPNL;

    [global::ProtoBuf.ProtoMember(61, IsRequired = true, Name=@"ClientFinalPNL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ClientFinalPNL {
      get { return _ClientFinalPNL; }
      set { _ClientFinalPNL = value; }
    }

    private double _ClientCashoutPNL;

    [global::ProtoBuf.ProtoMember(62, IsRequired = true, Name=@"ClientCashoutPNL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ClientCashoutPNL {
      get { return _ClientCashoutPNL; }
      set { _ClientCashoutPNL = value; }
    }

    private double _BiggestWin;

    [global::ProtoBuf.ProtoMember(63, IsRequired = true, Name=@"BiggestWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double BiggestWin {
      get { return _BiggestWin; }
      set { _BiggestWin = value; }
    }

    private double _BiggestLoss;

    [global::ProtoBuf.ProtoMember(64, IsRequired = true, Name=@"BiggestLoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double BiggestLoss {
      get { return _BiggestLoss; }
      set { _BiggestLoss = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Matches MatchStatisticsRanking tag for tag except that User is a UserBasicProfile; whether
  /// bytes of one decode as the other depends on how those two profile types line up.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchTradingRankingItem")]
  public class MatchTradingRankingItem : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private MatchTradingRankingType _RankingType;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"RankingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MatchTradingRankingType RankingType {
      get { return _RankingType; }
      set { _RankingType = value; }
    }

    private long _UserID;

    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private UserBasicProfile _User;

    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserBasicProfile User {
      get { return _User; }
      set { _User = value; }
    }

    private double _TotalValue;

    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"TotalValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double TotalValue {
      get { return _TotalValue; }
      set { _TotalValue = value; }
    }

    private long _Ranking = default(long);

    /// <summary>
    /// Optional with a default of 0, so protobuf-net omits it when it is 0 and a missing tag reads
    /// back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }

    /// <summary>
    /// Same names and values as MatchStatisticsRankingType but a separate nested type; a new value
    /// added to one is not known to the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MatchTradingRankingType")]
    public enum MatchTradingRankingType {
      
      [global::ProtoBuf.ProtoEnum(Name=@"NotFound", Value=0)]
      NotFound = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PnL", Value=1)]
      PnL = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"Turnover", Value=2)]
      Turnover = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FortuneBag", Value=3)]
      FortuneBag = 3
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A list of PnL rows at tag 50 plus one optional SelfRanking row at tag 70 that is held outside
  /// the list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPnLRanking")]
  public class UserPnLRanking : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Declared ahead of the extension field; declaration order has no effect on encoding, since
    /// members are written and matched by tag.
    /// </summary>
    private UserPnLRankingItem _SelfRanking;
    private ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(50, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<UserPnLRankingItem> Rankings {
      get { return _Rankings; }
    }
    private readonly System.Collections.Generic.List<UserPnLRankingItem> _Rankings = new System.Collections.Generic.List<UserPnLRankingItem>();

    /// <summary>
    /// Optional with a default of null: nothing is written when it is null, and a message without
    /// tag 70 leaves it null, so callers must check it before reading its members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserPnLRankingItem SelfRanking {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same tags as UserStatisticsPnLRanking (20, 30, 40, 80) but User is a UserBasicProfile rather
  /// than a UserProfile.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPnLRankingItem")]
  public class UserPnLRankingItem : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _UserID;

    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private UserBasicProfile _User;

    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserBasicProfile User {
      get { return _User; }
      set { _User = value; }
    }

    private double _PnL;

    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"PnL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double PnL {
      get { return _PnL; }
      set { _PnL = value; }
    }

    private long _Ranking;

    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A jackpot row that carries display fields as its own strings instead of a nested profile
  /// message, followed by the required Cliamed and Ranking members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchJackpotRankingItem")]
  public class MatchJackpotRankingItem : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private long _UserID;

    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Optional, with a DefaultValue equal to the field's initial value, so protobuf-net writes it
    /// only when it differs from that value and leaves the initial value when the tag is absent;
    /// the other two string members work the same way.
    /// </summary>
    private string _NickName = string.Empty;

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NickName {
      get { return _NickName; }
      set { _NickName = value; }
    }

    private string _AvatarID = string.Empty;

    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarID {
      get { return _AvatarID; }
      set { _AvatarID = value; }
    }

    private string _AvatarCustomization = string.Empty;

    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AvatarCustomization {
      get { return _AvatarCustomization; }
      set { _AvatarCustomization = value; }
    }

    private double _Cliamed;

    /// <summary>
    /// Required double at tag 70; it is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"Cliamed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Cliamed {
      get { return _Cliamed; }
      set { _Cliamed = value; }
    }

    private long _Ranking;

    /// <summary>
    /// Ranking sits at tag 90 here, while the leaderboard rows use 80 and the match ranking rows
    /// use 50, so a ranking value cannot be read from one row type through another.
    /// </summary>
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A bare list of jackpot rows at tag 10 with no match identifier or self row; repeated fields
  /// keep their order, so rows decode in the order the sender wrote them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchJackpotRanking")]
  public class MatchJackpotRanking : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(10, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<MatchJackpotRankingItem> Rankings {
      get { return _Rankings; }
    }
    /// <summary>
    /// Created up front so the getter never returns null; decoding appends into this instance.
    /// </summary>
    private readonly System.Collections.Generic.List<MatchJackpotRankingItem> _Rankings = new System.Collections.Generic.List<MatchJackpotRankingItem>();
    /// <summary>
    /// Gives the serializer the same on-demand extension store every class here uses, so unknown
    /// fields in a jackpot list are kept on re-serialization.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  #endregion
}
