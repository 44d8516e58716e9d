/*
 * Defines protobuf-net message contracts for tournament rankings, reward tiers, participation
 * figures, per-match trading summaries and a solo-order request and response. Each class is a
 * property bag; the ProtoMember tag numbers identify fields on the wire, not the property names or
 * declaration order. IsRequired and DefaultValue decide whether a field is written when it holds
 * its default. The types nest: TournamentRanking holds a list and an optional self entry of
 * TournamentRankingItem, UserTradingSummary holds UserTradingItem rows, and UserSoloOrdersResponse
 * holds UserSinglePlayerOrder rows. Every class keeps an extension object so that fields it does
 * not declare survive a read followed by a write.
 */
using pb = global::ProtoBuf;
using pbc = global::System.Collections.Generic;
using pbr = global::System.Reflection;
using pbd = global::System.Diagnostics;
using scg = global::System.Collections.Generic;
using gip2 = global::ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages
  #region TournamentRanking
  /// <summary>
  /// A ranking snapshot for one user in one tournament and match. It holds header identifiers and
  /// state, a flag for whether the tournament pays out, the ranked entries, the reader's own entry
  /// and the reward totals.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TournamentRanking")]
  public class TournamentRanking : pb::IExtensible
  {
    /// <summary>
    /// Required under tag 5, so the serializer writes it even when it is 0. Its key byte is 5
    /// &lt;&lt; 3 | 0 = 40, followed by the value as a two's-complement varint, so a negative ID
    /// such as -1 takes ten bytes.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Required under tag 10, whose key is 80. A MatchID of 0 is still sent rather than dropped.
    /// </summary>
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    /// <summary>
    /// The enum is sent as its underlying number in a varint. Because the field is required, a
    /// value of 0 is written explicitly rather than being left to absence.
    /// </summary>
    private TournamentState _State;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TournamentState State
    {
      get { return _State; }
      set { _State = value; }
    }
    /// <summary>
    /// Optional with a DefaultValue of false, so false is never written, and a payload without tag
    /// 40 leaves the field false. A receiver therefore cannot tell an explicit false from an absent
    /// field.
    /// </summary>
    private bool _TournamentRewardable;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"TournamentRewardable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool TournamentRewardable
    {
      get { return _TournamentRewardable; }
      set { _TournamentRewardable = value; }
    }
    /// <summary>
    /// The field is readonly and set here, so the list is never null and callers add to it instead
    /// of replacing it. The deserializer appends each incoming tag-50 sub-message to this same
    /// instance, so reading into an object that already holds entries adds to them. The key is 50
    /// &lt;&lt; 3 | 2 = 402, a two-byte varint, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem> _Rankings = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem>();
    [global::ProtoBuf.ProtoMember(50, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem> Rankings
    {
      get { return _Rankings; }
    }
  
    /// <summary>
    /// The amount is carried as text, so the serializer does no arithmetic or range check on it.
    /// The initializer and DefaultValue agree, so the field is skipped when it equals that default,
    /// and an absent field reads back as the initial value rather than null.
    /// </summary>
    private string _RewardTotalAmount = "";
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"RewardTotalAmount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardTotalAmount
    {
      get { return _RewardTotalAmount; }
      set { _RewardTotalAmount = value; }
    }
    /// <summary>
    /// Uses the same default handling as RewardTotalAmount, under tag 80.
    /// </summary>
    private string _RewardTotalIconID = "";
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"RewardTotalIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardTotalIconID
    {
      get { return _RewardTotalIconID; }
      set { _RewardTotalIconID = value; }
    }
    /// <summary>
    /// Optional int under tag 90. A value of 0 is not written, and a negative count would be
    /// sign-extended to a ten-byte varint.
    /// </summary>
    private int _RewardTotalCount;
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"RewardTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RewardTotalCount
    {
      get { return _RewardTotalCount; }
      set { _RewardTotalCount = value; }
    }
    /// <summary>
    /// Optional nested TournamentRankingItem under tag 60, even though it is declared after tag 90.
    /// Only the tag fixes its identity, so moving the declaration has no wire effect. When null it
    /// is omitted, and a reader that never sees tag 60 leaves it null, so callers must check for
    /// null before use.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem _SelfRanking = null;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem SelfRanking
    {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }
  
    /// <summary>
    /// Stores fields read from a payload that this class does not declare. GetExtensionObject
    /// creates the store lazily, and only when createIfMissing is true. The serializer writes the
    /// stored data back out, so unknown tags survive a round trip.
    /// </summary>
    private gip2::IExtension extensionObject;
  	gip2::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return gip2::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
  #region TournamentRankingItem
  /// <summary>
  /// One row of a tournament leaderboard, and also the shape of TournamentRanking.SelfRanking. It
  /// holds the entry's identity, totals, position, balance, claim flag and reward fields. GiftItem
  /// at tag 70 is declared before Ranking at tag 50; declaration order has no effect on the wire.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TournamentRankingItem")]
  public class TournamentRankingItem : pb::IExtensible
  {
    /// <summary>
    /// A new item starts at NotFound because that member has the value 0. Since the field is
    /// required, that 0 is still sent.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem.TournamentRealtimeRankingType _RankingType;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"RankingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem.TournamentRealtimeRankingType RankingType
    {
      get { return _RankingType; }
      set { _RankingType = value; }
    }
    /// <summary>
    /// Required under tag 20, so a UserID of 0 is written like any other value.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// A required UserBasicProfile sub-message. It has no initializer, so it stays null until it is
    /// assigned or read from a payload.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile _User;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile User
    {
      get { return _User; }
      set { _User = value; }
    }
    /// <summary>
    /// Required, so a total of 0.0 is sent too.
    /// </summary>
    private double _TotalValue;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"TotalValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double TotalValue
    {
      get { return _TotalValue; }
      set { _TotalValue = value; }
    }
    /// <summary>
    /// Optional text under tag 70. It is skipped when equal to its declared default and reads back
    /// as that default when absent.
    /// </summary>
    private string _GiftItem = "";
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"GiftItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string GiftItem
    {
      get { return _GiftItem; }
      set { _GiftItem = value; }
    }
    /// <summary>
    /// The position is a long under tag 50. Nothing in this class ties it to the item's index in
    /// the containing Rankings list, whose order is whatever the sender wrote.
    /// </summary>
    private long _Ranking;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    /// <summary>
    /// Optional double; 0.0 is not written, and an absent tag 60 leaves it at 0.0.
    /// </summary>
    private double _RankingByValue;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"RankingByValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double RankingByValue
    {
      get { return _RankingByValue; }
      set { _RankingByValue = value; }
    }
    /// <summary>
    /// Required under tag 80, so a zero balance is still written.
    /// </summary>
    private double _Balance;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Balance
    {
      get { return _Balance; }
      set { _Balance = value; }
    }
    /// <summary>
    /// Held as an int rather than a bool, so any int value round-trips. The value 0 is both the
    /// default and the value omitted from the wire.
    /// </summary>
    private int _IsClaimed;
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"IsClaimed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int IsClaimed
    {
      get { return _IsClaimed; }
      set { _IsClaimed = value; }
    }
    /// <summary>
    /// This row keeps its own copy of the match and tournament IDs at tags 100 and 110. The class
    /// does nothing to keep them equal to the enclosing TournamentRanking's values.
    /// </summary>
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    /// <summary>
    /// This field and the two reward strings after it are optional text with matching initializer
    /// and DefaultValue. Each is skipped when equal to that value and restored to it when absent.
    /// </summary>
    private string _RewardIconID = "";
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"RewardIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardIconID
    {
      get { return _RewardIconID; }
      set { _RewardIconID = value; }
    }
    private string _RewardAmount = "";
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"RewardAmount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardAmount
    {
      get { return _RewardAmount; }
      set { _RewardAmount = value; }
    }
    private string _RewardType = "";
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }
    /// <summary>
    /// ProtoEnum pins each member name to a wire number. Renaming a member leaves existing payloads
    /// readable, while changing a Value changes what is read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TournamentRealtimeRankingType")]
    public enum TournamentRealtimeRankingType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NotFound", Value=0)]
      NotFound = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PnL", Value=1)]
      PnL = 1
    }
    
    /// <summary>
    /// Unknown-field store, with the same lazy creation and round-trip behaviour as in
    /// TournamentRanking.
    /// </summary>
    private gip2::IExtension extensionObject;
  	gip2::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return gip2::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
  #region TournamentRewardItem
  /// <summary>
  /// A reward tier: a ranking or a BeginRanking-to-EndRanking band, with its description, icon,
  /// amount, bonus and type. All of its tags are below 16, so each field key fits in one byte; for
  /// example, tag 5 with wire type 2 gives 42.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TournamentRewardItem")]
  public class TournamentRewardItem : pb::IExtensible
  {
    /// <summary>
    /// Ranking is a long, while BeginRanking and EndRanking are ints, so band bounds beyond the int
    /// range cannot be expressed.
    /// </summary>
    private long _Ranking;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    /// <summary>
    /// This and the next two strings are required and have no initializer, unlike this file's
    /// optional strings. They are null until assigned or read.
    /// </summary>
    private string _RewardDescription;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RewardDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardDescription
    {
      get { return _RewardDescription; }
      set { _RewardDescription = value; }
    }
    private string _RewardIconID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RewardIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardIconID
    {
      get { return _RewardIconID; }
      set { _RewardIconID = value; }
    }
    private string _RewardAmount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"RewardAmount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardAmount
    {
      get { return _RewardAmount; }
      set { _RewardAmount = value; }
    }
    /// <summary>
    /// Required double, so a zero bonus is still written.
    /// </summary>
    private double _Bonus;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Bonus
    {
      get { return _Bonus; }
      set { _Bonus = value; }
    }
    /// <summary>
    /// Optional. An initializer matches its DefaultValue, so a default value is omitted on write
    /// and restored on read.
    /// </summary>
    private string _RewardType = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }
    /// <summary>
    /// Nothing in this class orders the two bounds. A band from 4 to 10 is just the varints 4 and
    /// 10 under keys 64 and 72, and a reversed pair is carried the same way.
    /// </summary>
    private int _BeginRanking;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"BeginRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BeginRanking
    {
      get { return _BeginRanking; }
      set { _BeginRanking = value; }
    }
    private int _EndRanking;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"EndRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EndRanking
    {
      get { return _EndRanking; }
      set { _EndRanking = value; }
    }
  
    private gip2::IExtension extensionObject;
  	gip2::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return gip2::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
  #region TournamentParticipants
  /// <summary>
  /// Three required figures under tags 1 to 3: two ints and a double cost. All three are written
  /// even when zero.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TournamentParticipants")]
  public class TournamentParticipants : pb::IExtensible
  {
    /// <summary>
    /// Held as an int, not a bool, so values other than 0 and 1 round-trip unchanged.
    /// </summary>
    private int _Rewardable;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Rewardable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rewardable
    {
      get { return _Rewardable; }
      set { _Rewardable = value; }
    }
    private double _Cost;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Cost
    {
      get { return _Cost; }
      set { _Cost = value; }
    }
    private int _Participants;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Participants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Participants
    {
      get { return _Participants; }
      set { _Participants = value; }
    }
  
    private gip2::IExtension extensionObject;
  	gip2::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return gip2::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
  #region UserTradingSummary
  /// <summary>
  /// Groups a user's trading rows: UserID under tag 10 and the Items list under tag 50.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"UserTradingSummary")]
  public class UserTradingSummary : pb::IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Readonly and never null, like TournamentRanking.Rankings. Incoming tag-50 sub-messages are
    /// appended to this instance, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserTradingItem> _Items = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserTradingItem>();
    [global::ProtoBuf.ProtoMember(50, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserTradingItem> Items
    {
      get { return _Items; }
    }
  
    private gip2::IExtension extensionObject;
  	gip2::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return gip2::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
  #region UserTradingItem
  /// <summary>
  /// A per-match trading record for a user, optionally tied to a tournament. Only MatchID,
  /// HomeTeam, AwayTeam and MatchTime are required. Every other member is optional, with a
  /// DefaultValue equal to its initializer, so a record for a plain match can leave out all
  /// tournament fields and still read back with zeros and defaults.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"UserTradingItem")]
  public class UserTradingItem : pb::IExtensible
  {
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    /// <summary>
    /// Both the initializer and DefaultValue are UserTradingTarget.Match. A value of Match is
    /// therefore omitted on write and restored on read, while any other value is sent under tag 12.
    /// If the two ever differed, an omitted Match would read back as the initializer.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserTradingTarget _TradingTarget = global::DRAROVO.GoalOn.Frontend.Protocol.UserTradingTarget.Match;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"TradingTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::DRAROVO.GoalOn.Frontend.Protocol.UserTradingTarget.Match)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserTradingTarget TradingTarget
    {
      get { return _TradingTarget; }
      set { _TradingTarget = value; }
    }
    /// <summary>
    /// Optional; 0 is not written, so a record without a tournament sends no tag 15 at all.
    /// </summary>
    private long _TournamentID = default(long);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private string _LeagueName = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"LeagueName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string LeagueName
    {
      get { return _LeagueName; }
      set { _LeagueName = value; }
    }
    /// <summary>
    /// Required strings with no initializer, so they are null until assigned or read.
    /// </summary>
    private string _HomeTeam;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"HomeTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HomeTeam
    {
      get { return _HomeTeam; }
      set { _HomeTeam = value; }
    }
    private string _AwayTeam;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"AwayTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwayTeam
    {
      get { return _AwayTeam; }
      set { _AwayTeam = value; }
    }
    /// <summary>
    /// Required long under tag 70, written as a varint even when 0.
    /// </summary>
    private long _MatchTime;
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"MatchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchTime
    {
      get { return _MatchTime; }
      set { _MatchTime = value; }
    }
    /// <summary>
    /// Optional text under tag 80, skipped when equal to its default.
    /// </summary>
    private string _FinalScore = "";
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"FinalScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string FinalScore
    {
      get { return _FinalScore; }
      set { _FinalScore = value; }
    }
    /// <summary>
    /// Optional double; 0.0 is not sent, so a break-even record and one without a PnL look the same
    /// to the receiver.
    /// </summary>
    private double _PnL = default(double);
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"PnL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double PnL
    {
      get { return _PnL; }
      set { _PnL = value; }
    }
    /// <summary>
    /// Tag 99 gives the key 99 &lt;&lt; 3 = 792, a two-byte varint. A count of 0 is omitted.
    /// </summary>
    private int _OrderCount = default(int);
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"OrderCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OrderCount
    {
      get { return _OrderCount; }
      set { _OrderCount = value; }
    }
    /// <summary>
    /// Optional bool; false is omitted and an absent tag 100 reads as false.
    /// </summary>
    private bool _Settled = default(bool);
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"Settled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool Settled
    {
      get { return _Settled; }
      set { _Settled = value; }
    }
    /// <summary>
    /// This and TournamentDefinitionID at 151 are optional longs. A value of 0 is omitted, and an
    /// absent field reads back as 0.
    /// </summary>
    private long _TournamentTemplateID = default(long);
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"TournamentTemplateID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TournamentTemplateID
    {
      get { return _TournamentTemplateID; }
      set { _TournamentTemplateID = value; }
    }
    private long _TournamentDefinitionID = default(long);
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TournamentDefinitionID
    {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }
    /// <summary>
    /// TournamentCost and the following TournamentFee are optional doubles. Either is omitted when
    /// 0.0.
    /// </summary>
    private double _TournamentCost = default(double);
    [global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"TournamentCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double TournamentCost
    {
      get { return _TournamentCost; }
      set { _TournamentCost = value; }
    }
    private double _TournamentFee = default(double);
    [global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"TournamentFee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double TournamentFee
    {
      get { return _TournamentFee; }
      set { _TournamentFee = value; }
    }
    /// <summary>
    /// Optional int under tag 170; 0 is omitted.
    /// </summary>
    private int _RewardTemplateID = default(int);
    [global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"RewardTemplateID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RewardTemplateID
    {
      get { return _RewardTemplateID; }
      set { _RewardTemplateID = value; }
    }
    /// <summary>
    /// The property shares its name with the TournamentRanking class but is an int. Inside
    /// UserTradingItem the simple name TournamentRanking binds to this property, so code here that
    /// needs the class must qualify it with its namespace.
    /// </summary>
    private int _TournamentRanking = default(int);
    [global::ProtoBuf.ProtoMember(210, IsRequired = false, Name=@"TournamentRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TournamentRanking
    {
      get { return _TournamentRanking; }
      set { _TournamentRanking = value; }
    }
    /// <summary>
    /// An int property with the same name as the TournamentParticipants class, so the same
    /// name-binding rule as for TournamentRanking applies.
    /// </summary>
    private int _TournamentParticipants = default(int);
    [global::ProtoBuf.ProtoMember(220, IsRequired = false, Name=@"TournamentParticipants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TournamentParticipants
    {
      get { return _TournamentParticipants; }
      set { _TournamentParticipants = value; }
    }
    /// <summary>
    /// Optional text under tag 230, skipped when equal to its default.
    /// </summary>
    private string _GiftItemID = "";
    [global::ProtoBuf.ProtoMember(230, IsRequired = false, Name=@"GiftItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string GiftItemID
    {
      get { return _GiftItemID; }
      set { _GiftItemID = value; }
    }
    /// <summary>
    /// This and IsUseTicket are ints rather than bools. Any int value round-trips, and 0 is omitted
    /// from the wire.
    /// </summary>
    private int _IsTournamentValid = default(int);
    [global::ProtoBuf.ProtoMember(240, IsRequired = false, Name=@"IsTournamentValid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int IsTournamentValid
    {
      get { return _IsTournamentValid; }
      set { _IsTournamentValid = value; }
    }
    private int _IsUseTicket = default(int);
    [global::ProtoBuf.ProtoMember(250, IsRequired = false, Name=@"IsUseTicket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int IsUseTicket
    {
      get { return _IsUseTicket; }
      set { _IsUseTicket = value; }
    }
  
    /// <summary>
    /// Unknown-field store, with the same lazy creation and round-trip behaviour as in
    /// TournamentRanking.
    /// </summary>
    private gip2::IExtension extensionObject;
  	gip2::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return gip2::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
  #region UserSoloOrdersRequest
  /// <summary>
  /// A request identified by user, match and tournament, with a language and a record window. All
  /// six fields are required, so each is written even when zero.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"UserSoloOrdersRequest")]
  public class UserSoloOrdersRequest : pb::IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    /// <summary>
    /// Required enum sent as its underlying number, so its zero value is written explicitly.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Nothing in this class orders RecordStart and RecordEnd. A window of 0 to 20 is sent as
    /// varints under keys 240 and 320, the second of which takes two bytes.
    /// </summary>
    private long _RecordStart;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"RecordStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RecordStart
    {
      get { return _RecordStart; }
      set { _RecordStart = value; }
    }
    private long _RecordEnd;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"RecordEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RecordEnd
    {
      get { return _RecordEnd; }
      set { _RecordEnd = value; }
    }
  
    private gip2::IExtension extensionObject;
  	gip2::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return gip2::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
  #region UserSoloOrdersResponse
  /// <summary>
  /// Echoes the UserID under tag 10 and returns the orders as a repeated sub-message under tag 50.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"UserSoloOrdersResponse")]
  public class UserSoloOrdersResponse : pb::IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Readonly and never null. Each tag-50 sub-message read is appended to this list, so reading
    /// into a reused response adds to any orders already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserSinglePlayerOrder> _Orders = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserSinglePlayerOrder>();
    [global::ProtoBuf.ProtoMember(50, Name=@"Orders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserSinglePlayerOrder> Orders
    {
      get { return _Orders; }
    }
  
    private gip2::IExtension extensionObject;
  	gip2::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return gip2::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  #endregion
}
