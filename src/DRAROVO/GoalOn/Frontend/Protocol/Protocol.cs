/*
 * Defines protobuf-net message contracts for matches, their betting markets and selections, plus
 * the wrapper and collection messages that nest them for transfer. Each class is a plain set of
 * properties, and its ProtoMember tags, not the property names, fix the wire layout, so tags must
 * stay unique and unchanged within a class. A GameRunner or Super18Runner ties one Match profile
 * to its markets, GameMarket holds GameSelection items, and the collection types carry lists of
 * these as single messages. Every class implements IExtensible, so fields with tags it does not
 * declare are kept on read and written out again on serialization.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// Match describes one fixture: identifiers and display names for its country, competition,
    /// season, round, teams and arena, plus live scores, period and market states. Tags run in
    /// steps of ten from 10 to 360, with 275 placed between 270 and 280, so a new member can take a
    /// free number in a gap without shifting any existing tag.
    /// </summary>
    [global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"Match")]
    public class Match : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this parameterless constructor to create the instance before filling
        /// members from the stream, so every member not present on the wire keeps its field
        /// initializer or its CLR default.
        /// </summary>
        public Match() {}
        
        private long _MatchID;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this member even when it is zero, so the
        /// value always appears on the wire. TwosComplement encodes it as a plain varint, which
        /// means a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchID
        {
            get { return _MatchID; }
            set { _MatchID = value; }
        }
        /// <summary>
        /// A required string with no initializer: a new Match holds null here until it is assigned
        /// or read from a stream, unlike the optional string members further down, which start as
        /// empty strings.
        /// </summary>
        private string _MatchName;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MatchName
        {
            get { return _MatchName; }
            set { _MatchName = value; }
        }
        private long _MatchTime;
        /// <summary>
        /// MatchTime is a raw long, and the contract fixes no unit or epoch for it, so producers
        /// and consumers must agree on one outside this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MatchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchTime
        {
            get { return _MatchTime; }
            set { _MatchTime = value; }
        }
        private SportType _SportType;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"SportType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SportType SportType
        {
            get { return _SportType; }
            set { _SportType = value; }
        }
        private long _CountryID;
        /// <summary>
        /// Each ID and its display name travel as separate required members; nothing here checks
        /// that a name matches its ID, so whoever fills the message must set both together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"CountryID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CountryID
        {
            get { return _CountryID; }
            set { _CountryID = value; }
        }
        private string _CountryName;
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"CountryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CountryName
        {
            get { return _CountryName; }
            set { _CountryName = value; }
        }
        private long _CompetitionID;
        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"CompetitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CompetitionID
        {
            get { return _CompetitionID; }
            set { _CompetitionID = value; }
        }
        private string _CompetitionName;
        [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"CompetitionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CompetitionName
        {
            get { return _CompetitionName; }
            set { _CompetitionName = value; }
        }
        private long _SeasonID;
        [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"SeasonID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SeasonID
        {
            get { return _SeasonID; }
            set { _SeasonID = value; }
        }
        private string _SeasonName;
        [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"SeasonName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SeasonName
        {
            get { return _SeasonName; }
            set { _SeasonName = value; }
        }
        private long _RoundID;
        [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name=@"RoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RoundID
        {
            get { return _RoundID; }
            set { _RoundID = value; }
        }
        private string _RoundName;
        [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name=@"RoundName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RoundName
        {
            get { return _RoundName; }
            set { _RoundName = value; }
        }
        /// <summary>
        /// Home and away sides use mirrored pairs of ID and name members; the contract does not
        /// forbid HomeTeamID and AwayTeamID from being equal.
        /// </summary>
        private long _HomeTeamID;
        [global::ProtoBuf.ProtoMember(130, IsRequired = true, Name=@"HomeTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long HomeTeamID
        {
            get { return _HomeTeamID; }
            set { _HomeTeamID = value; }
        }
        private string _HomeTeamName;
        [global::ProtoBuf.ProtoMember(140, IsRequired = true, Name=@"HomeTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HomeTeamName
        {
            get { return _HomeTeamName; }
            set { _HomeTeamName = value; }
        }
        private long _AwayTeamID;
        [global::ProtoBuf.ProtoMember(150, IsRequired = true, Name=@"AwayTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long AwayTeamID
        {
            get { return _AwayTeamID; }
            set { _AwayTeamID = value; }
        }
        private string _AwayTeamName;
        [global::ProtoBuf.ProtoMember(160, IsRequired = true, Name=@"AwayTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AwayTeamName
        {
            get { return _AwayTeamName; }
            set { _AwayTeamName = value; }
        }
        private long _ArenaID;
        /// <summary>
        /// Optional member: with IsRequired = false and DefaultValue(0), protobuf-net omits ArenaID
        /// when it is 0, and a reader that finds it missing leaves the field at 0, so an unsent
        /// arena and arena 0 look the same on receipt.
        /// </summary>
        [global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"ArenaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long ArenaID
        {
            get { return _ArenaID; }
            set { _ArenaID = value; }
        }
        /// <summary>
        /// The string.Empty initializer matches DefaultValue(""), so a missing ArenaName reads back
        /// as "" rather than null. If the initializer and the attribute ever differed, a value
        /// equal to the attribute default would be dropped on write and then read back as the
        /// initializer instead.
        /// </summary>
        private string _ArenaName = string.Empty;
        [global::ProtoBuf.ProtoMember(180, IsRequired = false, Name=@"ArenaName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ArenaName
        {
            get { return _ArenaName; }
            set { _ArenaName = value; }
        }
        private string _HomeTeamScore = string.Empty;
        /// <summary>
        /// Scores are strings rather than numbers, so the contract puts no numeric range on them;
        /// an empty score is left off the wire and reads back as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(190, IsRequired = false, Name=@"HomeTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string HomeTeamScore
        {
            get { return _HomeTeamScore; }
            set { _HomeTeamScore = value; }
        }
        private string _AwayTeamScore = string.Empty;
        [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"AwayTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string AwayTeamScore
        {
            get { return _AwayTeamScore; }
            set { _AwayTeamScore = value; }
        }
        private EventState _State;
        /// <summary>
        /// State and Stage are required, so their zero value is still written; the optional members
        /// around them are dropped when they equal their defaults.
        /// </summary>
        [global::ProtoBuf.ProtoMember(210, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EventState State
        {
            get { return _State; }
            set { _State = value; }
        }
        private EventStage _Stage;
        [global::ProtoBuf.ProtoMember(220, IsRequired = true, Name=@"Stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EventStage Stage
        {
            get { return _Stage; }
            set { _Stage = value; }
        }
        private int _Weight;
        /// <summary>
        /// Weight is optional with a default of 0, so a weight of 0 never reaches the wire and
        /// reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(230, IsRequired = false, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private bool _Hidden;
        /// <summary>
        /// Hidden and IsHot are required bools, so false is written explicitly rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(240, IsRequired = true, Name=@"Hidden", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Hidden
        {
            get { return _Hidden; }
            set { _Hidden = value; }
        }
        private bool _IsHot;
        [global::ProtoBuf.ProtoMember(250, IsRequired = true, Name=@"IsHot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsHot
        {
            get { return _IsHot; }
            set { _IsHot = value; }
        }
        private MatchPeriod _MatchPeriod;
        /// <summary>
        /// MatchPeriod is required, while the two period times that follow are optional, so a
        /// message always carries a period but may carry no times for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(260, IsRequired = true, Name=@"MatchPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MatchPeriod MatchPeriod
        {
            get { return _MatchPeriod; }
            set { _MatchPeriod = value; }
        }
        private long _MatchPeriodTime;
        /// <summary>
        /// An optional long with a default of 0: 0 is dropped on write, so a reader cannot tell an
        /// unsent period time from one set to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(270, IsRequired = false, Name=@"MatchPeriodTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long MatchPeriodTime
        {
            get { return _MatchPeriodTime; }
            set { _MatchPeriodTime = value; }
        }
        private long _MatchPeriodEndTime;
        /// <summary>
        /// protobuf-net writes members in tag order, so tag 275 places this member between
        /// MatchPeriodTime at 270 and MarketState at 280 without renumbering any later tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(275, IsRequired = false, Name=@"MatchPeriodEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long MatchPeriodEndTime
        {
            get { return _MatchPeriodEndTime; }
            set { _MatchPeriodEndTime = value; }
        }
        private GameMarketState _MarketState;
        /// <summary>
        /// MarketState, Super18MarketState and Super7MarketState share the GameMarketState type and
        /// are all required, so the match summary always carries one state for each of the three.
        /// </summary>
        [global::ProtoBuf.ProtoMember(280, IsRequired = true, Name=@"MarketState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMarketState MarketState
        {
            get { return _MarketState; }
            set { _MarketState = value; }
        }
        private string _RegularHomeTeamScore = string.Empty;
        /// <summary>
        /// The regular-time, overtime and penalty-shootout score pairs at tags 290 to 340 are
        /// optional strings that default to empty; any pair left empty is not sent at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(290, IsRequired = false, Name=@"RegularHomeTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string RegularHomeTeamScore
        {
            get { return _RegularHomeTeamScore; }
            set { _RegularHomeTeamScore = value; }
        }
        private string _RegularAwayTeamScore = string.Empty;
        [global::ProtoBuf.ProtoMember(300, IsRequired = false, Name=@"RegularAwayTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string RegularAwayTeamScore
        {
            get { return _RegularAwayTeamScore; }
            set { _RegularAwayTeamScore = value; }
        }
        private string _OverTimeHomeTeamScore = string.Empty;
        [global::ProtoBuf.ProtoMember(310, IsRequired = false, Name=@"OverTimeHomeTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string OverTimeHomeTeamScore
        {
            get { return _OverTimeHomeTeamScore; }
            set { _OverTimeHomeTeamScore = value; }
        }
        private string _OverTimeAwayTeamScore = string.Empty;
        [global::ProtoBuf.ProtoMember(320, IsRequired = false, Name=@"OverTimeAwayTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string OverTimeAwayTeamScore
        {
            get { return _OverTimeAwayTeamScore; }
            set { _OverTimeAwayTeamScore = value; }
        }
        private string _PenaltyShootHomeTeamScore = string.Empty;
        [global::ProtoBuf.ProtoMember(330, IsRequired = false, Name=@"PenaltyShootHomeTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string PenaltyShootHomeTeamScore
        {
            get { return _PenaltyShootHomeTeamScore; }
            set { _PenaltyShootHomeTeamScore = value; }
        }
        private string _PenaltyShootAwayTeamScore = string.Empty;
        [global::ProtoBuf.ProtoMember(340, IsRequired = false, Name=@"PenaltyShootAwayTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string PenaltyShootAwayTeamScore
        {
            get { return _PenaltyShootAwayTeamScore; }
            set { _PenaltyShootAwayTeamScore = value; }
        }
        private GameMarketState _Super18MarketState;
        /// <summary>
        /// Required like MarketState, so this state is written even when it holds the type's zero
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(350, IsRequired = true, Name=@"Super18MarketState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMarketState Super18MarketState
        {
            get { return _Super18MarketState; }
            set { _Super18MarketState = value; }
        }
        private GameMarketState _Super7MarketState;
        [global::ProtoBuf.ProtoMember(360, IsRequired = true, Name=@"Super7MarketState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMarketState Super7MarketState
        {
            get { return _Super7MarketState; }
            set { _Super7MarketState = value; }
        }
        /// <summary>
        /// Holds fields read with tags this class does not declare. Extensible.GetExtensionObject
        /// creates the object on first demand when createIfMissing is true; otherwise it returns
        /// whatever is stored, which may be null.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the extension store can only be reached through an
        /// IExtensible reference and stays off the public surface of the class.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// GameMarket describes one betting market on a match: its rule and period type, the period
    /// range it spans, its state, betting delay, results and the selections it offers. MatchID
    /// links it to a Match by value only; nothing here checks that the match exists.
    /// </summary>
    [global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"GameMarket")]
    public class GameMarket : global::ProtoBuf.IExtensible
    {
        public GameMarket() {}
        
        private long _MatchID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchID
        {
            get { return _MatchID; }
            set { _MatchID = value; }
        }
        private long _MarketID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MarketID
        {
            get { return _MarketID; }
            set { _MarketID = value; }
        }
        private GameRuleType _RuleType;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"RuleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameRuleType RuleType
        {
            get { return _RuleType; }
            set { _RuleType = value; }
        }
        private GamePeriodType _PeriodType;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"PeriodType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GamePeriodType PeriodType
        {
            get { return _PeriodType; }
            set { _PeriodType = value; }
        }
        private long _CreatedTime;
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"CreatedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CreatedTime
        {
            get { return _CreatedTime; }
            set { _CreatedTime = value; }
        }
        private int _PeriodValue;
        /// <summary>
        /// PeriodValue, PeriodBegin and PeriodEnd are required ints with no check that PeriodBegin
        /// is at most PeriodEnd; any ordering must be kept by the code that fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"PeriodValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PeriodValue
        {
            get { return _PeriodValue; }
            set { _PeriodValue = value; }
        }
        private int _PeriodBegin;
        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"PeriodBegin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PeriodBegin
        {
            get { return _PeriodBegin; }
            set { _PeriodBegin = value; }
        }
        private int _PeriodEnd;
        [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"PeriodEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PeriodEnd
        {
            get { return _PeriodEnd; }
            set { _PeriodEnd = value; }
        }
        private GameMarketState _State;
        [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMarketState State
        {
            get { return _State; }
            set { _State = value; }
        }
        private int _BettingDelay;
        /// <summary>
        /// BettingDelay is a bare int with no unit in the contract; because it is required, a delay
        /// of 0 is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"BettingDelay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BettingDelay
        {
            get { return _BettingDelay; }
            set { _BettingDelay = value; }
        }
        private string _OpenResult = string.Empty;
        /// <summary>
        /// OpenResult and SettledResult start empty and are omitted while empty, so a reader sees
        /// "" for either one when no value was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"OpenResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string OpenResult
        {
            get { return _OpenResult; }
            set { _OpenResult = value; }
        }
        private string _SettledResult = string.Empty;
        [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"SettledResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string SettledResult
        {
            get { return _SettledResult; }
            set { _SettledResult = value; }
        }
        private long _SettledTime;
        /// <summary>
        /// SettledTime defaults to 0 and is left off the wire at 0, so a received 0 can mean either
        /// an explicit 0 or nothing sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"SettledTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long SettledTime
        {
            get { return _SettledTime; }
            set { _SettledTime = value; }
        }
        private double _QuotaAppetite;
        [global::ProtoBuf.ProtoMember(140, IsRequired = true, Name=@"QuotaAppetite", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double QuotaAppetite
        {
            get { return _QuotaAppetite; }
            set { _QuotaAppetite = value; }
        }
        private string _VerifyResult;
        /// <summary>
        /// VerifyResult is required but has no initializer, so unlike OpenResult and SettledResult
        /// it is null on a new GameMarket until it is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(150, IsRequired = true, Name=@"VerifyResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string VerifyResult
        {
            get { return _VerifyResult; }
            set { _VerifyResult = value; }
        }
        /// <summary>
        /// The list is created once and exposed through a getter only. protobuf-net fills it by
        /// appending each decoded GameSelection, so deserializing into an instance that already
        /// holds items adds to them rather than replacing them. Change its contents with Add or
        /// Clear, since the property cannot be reassigned.
        /// </summary>
        private readonly List<global::DRAROVO.GoalOn.Frontend.Protocol.GameSelection> _Selections = new List<global::DRAROVO.GoalOn.Frontend.Protocol.GameSelection>();
        /// <summary>
        /// Repeated members carry no IsRequired setting. An empty list writes nothing and reads
        /// back as an empty list, never as null, because of the field initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(160, Name=@"Selections", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::DRAROVO.GoalOn.Frontend.Protocol.GameSelection> Selections
        {
            get { return _Selections; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// GameRunner bundles one Match profile with the markets for that match. Its own MatchID is a
    /// separate required member, so nothing keeps it equal to MatchProfile.MatchID or to each
    /// market's MatchID; producers must set them consistently.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameRunner")]
    public class GameRunner : global::ProtoBuf.IExtensible
    {
        public GameRunner() {}
        
        private long _MatchID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchID
        {
            get { return _MatchID; }
            set { _MatchID = value; }
        }
        private Match _MatchProfile;
        /// <summary>
        /// MatchProfile has no initializer, so it is null on a new GameRunner; when set, the nested
        /// Match is encoded as an embedded message inside this one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Match MatchProfile
        {
            get { return _MatchProfile; }
            set { _MatchProfile = value; }
        }
        /// <summary>
        /// Like GameMarket.Selections, this get-only list is appended to on deserialization, so
        /// reusing an instance accumulates markets.
        /// </summary>
        private readonly List<GameMarket> _Markets = new List<GameMarket>();
        [global::ProtoBuf.ProtoMember(30, Name=@"Markets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameMarket> Markets
        {
            get { return _Markets; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// A protobuf message has one root type, so a list of runners travels inside a wrapper like
    /// this; its only member is the list at tag 10.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameRunnerCollection")]
    public class GameRunnerCollection : global::ProtoBuf.IExtensible
    {
        public GameRunnerCollection() {}
        
        private readonly List<GameRunner> _Runners = new List<GameRunner>();
        [global::ProtoBuf.ProtoMember(10, Name=@"Runners", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameRunner> Runners
        {
            get { return _Runners; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wraps a flat list of markets on its own, without the Match profile that GameRunner carries
    /// alongside them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameMarketCollection")]
    public class GameMarketCollection : global::ProtoBuf.IExtensible
    {
        public GameMarketCollection() {}
        
        private readonly List<GameMarket> _Markets = new List<GameMarket>();
        [global::ProtoBuf.ProtoMember(10, Name=@"Markets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameMarket> Markets
        {
            get { return _Markets; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wraps a list of Match profiles without any markets; the list is filled by appending, like
    /// the others in this file.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchCollection")]
    public class MatchCollection : global::ProtoBuf.IExtensible
    {
        public MatchCollection() {}
        
        private readonly List<Match> _Matches = new List<Match>();
        [global::ProtoBuf.ProtoMember(10, Name=@"Matches", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Match> Matches
        {
            get { return _Matches; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// GameSelection is one entry in a GameMarket's Selections: an ID, an optional display name,
    /// the values V1, V2 and V3, back and lay odds, a stake limit and a status. SelectionID is an
    /// int, narrower than the long IDs used by the other classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameSelection")]
    public class GameSelection : global::ProtoBuf.IExtensible
    {
        public GameSelection() {}
        
        private int _SelectionID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"SelectionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SelectionID
        {
            get { return _SelectionID; }
            set { _SelectionID = value; }
        }
        private string _SelectionName = string.Empty;
        /// <summary>
        /// SelectionName is the only optional member of GameSelection; an empty name is omitted on
        /// write and reads back as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"SelectionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string SelectionName
        {
            get { return _SelectionName; }
            set { _SelectionName = value; }
        }
        private double _V1;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"V1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double V1
        {
            get { return _V1; }
            set { _V1 = value; }
        }
        private double _V2;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"V2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double V2
        {
            get { return _V2; }
            set { _V2 = value; }
        }
        private double _V3;
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"V3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double V3
        {
            get { return _V3; }
            set { _V3 = value; }
        }
        private double _BackOdds;
        /// <summary>
        /// BackOdds and LayOdds are independent required doubles; the contract enforces no relation
        /// between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"BackOdds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double BackOdds
        {
            get { return _BackOdds; }
            set { _BackOdds = value; }
        }
        private double _LayOdds;
        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"LayOdds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double LayOdds
        {
            get { return _LayOdds; }
            set { _LayOdds = value; }
        }
        private double _MaxStakeLimit;
        /// <summary>
        /// MaxStakeLimit has no unit or range in the contract; because it is required, a value of 0
        /// is still sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"MaxStakeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MaxStakeLimit
        {
            get { return _MaxStakeLimit; }
            set { _MaxStakeLimit = value; }
        }
        private SelectionStatus _Status;
        [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SelectionStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// MatchParticipants pairs a match ID with a single long, Participants. Both members are
    /// required, so zero values are written explicitly.
    /// </summary>
    [global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"MatchParticipants")]
    public class MatchParticipants : global::ProtoBuf.IExtensible
    {
        public MatchParticipants() {}
        
        private long _MatchID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchID
        {
            get { return _MatchID; }
            set { _MatchID = value; }
        }
        private long _Participants;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Participants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Participants
        {
            get { return _Participants; }
            set { _Participants = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Super18MarketPeriod groups the markets of one period of a match together with that period's
    /// own state. Unlike the earlier classes, its tags run from 1 to 4, and each of these fits a
    /// one-byte field key; changing them would stop existing data from decoding correctly.
    /// </summary>
    [global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"Super18MarketPeriod")]
    public class Super18MarketPeriod : global::ProtoBuf.IExtensible
    {
        public Super18MarketPeriod() {}
        
        private int _PeriodID;
        /// <summary>
        /// Nothing in this class ties PeriodID to the PeriodValue, PeriodBegin or PeriodEnd of the
        /// GameMarket items it contains.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PeriodID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PeriodID
        {
            get { return _PeriodID; }
            set { _PeriodID = value; }
        }
        private long _MatchID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchID
        {
            get { return _MatchID; }
            set { _MatchID = value; }
        }
        private GameMarketState _MarketState;
        /// <summary>
        /// This period-level state is separate from each contained market's own State and from
        /// Match.Super18MarketState; the contract keeps them as independent values with no rule
        /// linking them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MarketState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameMarketState MarketState
        {
            get { return _MarketState; }
            set { _MarketState = value; }
        }
        private readonly List<GameMarket> _Markets = new List<GameMarket>();
        /// <summary>
        /// Filled by appending during deserialization, so a reused period object collects markets
        /// from every stream read into it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"Markets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameMarket> Markets
        {
            get { return _Markets; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries a list of Super18MarketPeriod items as one message, at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Super18MarketPeriodCollection")]
    public class Super18MarketPeriodCollection : global::ProtoBuf.IExtensible
    {
        public Super18MarketPeriodCollection() {}
        
        private readonly List<Super18MarketPeriod> _Periods = new List<Super18MarketPeriod>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Periods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Super18MarketPeriod> Periods
        {
            get { return _Periods; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Super18Runner is the period-grouped counterpart of GameRunner: one Match profile plus a list
    /// of Super18MarketPeriod entries instead of a flat market list, with tags 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Super18Runner")]
    public class Super18Runner : global::ProtoBuf.IExtensible
    {
        public Super18Runner() {}
        
        private long _MatchID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MatchID
        {
            get { return _MatchID; }
            set { _MatchID = value; }
        }
        private Match _MatchProfile;
        /// <summary>
        /// MatchProfile is null until it is set, as in GameRunner, and the MatchID at tag 1 is not
        /// checked against it or against the MatchID of each period.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Match MatchProfile
        {
            get { return _MatchProfile; }
            set { _MatchProfile = value; }
        }
        private readonly List<Super18MarketPeriod> _PeriodMarkets = new List<Super18MarketPeriod>();
        /// <summary>
        /// Like the other get-only lists, this one is appended to on deserialization, so reusing an
        /// instance accumulates periods.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"PeriodMarkets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Super18MarketPeriod> PeriodMarkets
        {
            get { return _PeriodMarkets; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wraps a list of Super18Runner items as one message, at tag 1, in the same way that
    /// GameRunnerCollection wraps GameRunner items.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Super18RunnerCollection")]
    public class Super18RunnerCollection : global::ProtoBuf.IExtensible
    {
        public Super18RunnerCollection() {}
        
        private readonly List<Super18Runner> _Runners = new List<Super18Runner>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Runners", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Super18Runner> Runners
        {
            get { return _Runners; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
