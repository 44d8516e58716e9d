/*
 * Declares protobuf-net message classes that hold data and have no logic of their own. Each
 * property wraps one private field, and protobuf-net reads and writes bytes by the property's
 * ProtoMember tag. The contract and member Name values are not written to the wire, so renaming a
 * C# member leaves the bytes unchanged, but changing a tag breaks every peer. The four leaderboard
 * pages share one shape: a repeated item list at tag 50 and an optional self item at tag 70. The
 * remaining classes are request and response pairs and a settlement notification.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
  #region Messages
  [global::ProtoBuf.ProtoContract(Name=@"UserBalanceRanking")]
  [global::System.Serializable]
  public partial class UserBalanceRanking : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net creates each instance through this empty constructor and then applies the wire
    /// fields. Rankings therefore already exists as an empty list, and SelfRanking stays null until
    /// tag 70 is read.
    /// </summary>
    public UserBalanceRanking() {}
    
    /// <summary>
    /// Readonly and initialised here, so Rankings is never null. There is no setter, so
    /// protobuf-net adds each decoded item to this same list, and senders fill it with Add instead
    /// of assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserBalanceRankingItem> _Rankings = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserBalanceRankingItem>();
    /// <summary>
    /// Tag 50 is a repeated field. Each item is written as its own length-delimited entry in list
    /// order and read back in that order. An empty list writes nothing, so a reader cannot tell an
    /// empty page from an absent one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserBalanceRankingItem> Rankings {
      get { return _Rankings; }
    }
  
    /// <summary>
    /// The requesting user's own entry, kept apart from the page list. It is null whenever the
    /// sender leaves it unset.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserBalanceRankingItem _SelfRanking;
    /// <summary>
    /// IsRequired false together with DefaultValue(null) means tag 70 is written only when the
    /// value is non-null. When the tag is absent on reading, the property stays null, so consumers
    /// must check it before dereferencing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserBalanceRankingItem SelfRanking {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }
    /// <summary>
    /// Starts null. protobuf-net keeps wire fields that this class does not map in this object
    /// while reading, and writes them back out when the message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference.
    /// Extensible.GetExtensionObject returns the existing store, or creates one when
    /// createIfMissing is true, or otherwise returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UserBalanceRankingItem")]
  [global::System.Serializable]
  public partial class UserBalanceRankingItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// One row of the balance leaderboard. It is the only item type whose Ranking is a long rather
    /// than an int.
    /// </summary>
    public UserBalanceRankingItem() {}
    
    private long _UserID;
    /// <summary>
    /// IsRequired true makes protobuf-net write this tag even when UserID is 0, so the receiver
    /// always sees it explicitly. TwosComplement is a plain varint: 300 takes two bytes, while any
    /// negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile _User;
    /// <summary>
    /// The profile is written under tag 30 as a length-delimited embedded message, nested inside
    /// this item's own bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile User {
      get { return _User; }
      set { _User = value; }
    }
  
    /// <summary>
    /// Balance is a binary double, so decimal amounts such as 0.1 are not held exactly, and
    /// equal-looking balances may compare unequal.
    /// </summary>
    private double _Balance;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Balance {
      get { return _Balance; }
      set { _Balance = value; }
    }
  
    /// <summary>
    /// Ranking is a long here but an int in the stakes, winning and tournament items. All four
    /// encode it as a varint under tag 80, so a value within int range decodes the same into either
    /// type, but code that copies positions between item types must convert.
    /// </summary>
    private long _Ranking;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    /// <summary>
    /// Same lazily created store for unknown fields as in UserBalanceRanking.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UserStakesRanking")]
  [global::System.Serializable]
  public partial class UserStakesRanking : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Stakes leaderboard page, laid out exactly like UserBalanceRanking: items at tag 50 and the
    /// self entry at tag 70, with UserStakesRankingItem as the element type.
    /// </summary>
    public UserStakesRanking() {}
    
    /// <summary>
    /// Never null, and filled in place by protobuf-net during reading rather than replaced.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserStakesRankingItem> _Rankings = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserStakesRankingItem>();
    [global::ProtoBuf.ProtoMember(50, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserStakesRankingItem> Rankings {
      get { return _Rankings; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserStakesRankingItem _SelfRanking;
    /// <summary>
    /// Written only when non-null; an absent tag leaves SelfRanking null after decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserStakesRankingItem SelfRanking {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UserStakesRankingItem")]
  [global::System.Serializable]
  public partial class UserStakesRankingItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// One stakes row. Its tag 40 metric is Stakes, and Ranking is an int.
    /// </summary>
    public UserStakesRankingItem() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile _User;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile User {
      get { return _User; }
      set { _User = value; }
    }
  
    /// <summary>
    /// Stakes uses tag 40, the same tag the balance and winning items use for their own double
    /// metric. A stakes item decoded with UserBalanceRankingItem would land its value in Balance
    /// with no error, so the decoding class must match the sender's.
    /// </summary>
    private double _Stakes;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Stakes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Stakes {
      get { return _Stakes; }
      set { _Stakes = value; }
    }
  
    /// <summary>
    /// Position under tag 80, held as an int, unlike the long in UserBalanceRankingItem.
    /// </summary>
    private int _Ranking;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UserWinningRanking")]
  [global::System.Serializable]
  public partial class UserWinningRanking : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Winnings leaderboard page with the same tag 50 list and tag 70 self entry as the balance and
    /// stakes pages.
    /// </summary>
    public UserWinningRanking() {}
    
    /// <summary>
    /// Never null; decoded items are appended here in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserWinningRankingItem> _Rankings = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserWinningRankingItem>();
    [global::ProtoBuf.ProtoMember(50, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserWinningRankingItem> Rankings {
      get { return _Rankings; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserWinningRankingItem _SelfRanking;
    /// <summary>
    /// Optional like the other self entries: written only when non-null, and null after reading
    /// when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserWinningRankingItem SelfRanking {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UserWinningRankingItem")]
  [global::System.Serializable]
  public partial class UserWinningRankingItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// One winnings row. It is the only item type with a field at tag 60, PnLPercent, carried
    /// alongside the numeric Winning.
    /// </summary>
    public UserWinningRankingItem() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile _User;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile User {
      get { return _User; }
      set { _User = value; }
    }
  
    /// <summary>
    /// Winning is the double metric at tag 40, the slot where the other item types keep their own
    /// value.
    /// </summary>
    private double _Winning;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Winning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Winning {
      get { return _Winning; }
      set { _Winning = value; }
    }
  
    /// <summary>
    /// PnLPercent is a string, so whatever text the sender puts here passes through unchanged.
    /// Nothing in this class parses or checks it, and a receiver that needs a number must parse it
    /// itself.
    /// </summary>
    private string _PnLPercent;
    /// <summary>
    /// Marked required, so this tag is written even for an empty string, and the receiver gets tag
    /// 60 explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"PnLPercent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PnLPercent {
      get { return _PnLPercent; }
      set { _PnLPercent = value; }
    }
  
    private int _Ranking;
    /// <summary>
    /// Int position under tag 80, matching the stakes and tournament items.
    /// </summary>
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UserTournamentWonRanking")]
  [global::System.Serializable]
  public partial class UserTournamentWonRanking : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tournament-wins leaderboard page, again with items at tag 50 and the optional self entry at
    /// tag 70.
    /// </summary>
    public UserTournamentWonRanking() {}
    
    /// <summary>
    /// Never null; protobuf-net adds items to this instance instead of assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserTournamentWonRankingItem> _Rankings = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserTournamentWonRankingItem>();
    [global::ProtoBuf.ProtoMember(50, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserTournamentWonRankingItem> Rankings {
      get { return _Rankings; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserTournamentWonRankingItem _SelfRanking;
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserTournamentWonRankingItem SelfRanking {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UserTournamentWonRankingItem")]
  [global::System.Serializable]
  public partial class UserTournamentWonRankingItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// One tournament-wins row. Its tag 40 metric is an integer count rather than the double the
    /// other item types use.
    /// </summary>
    public UserTournamentWonRankingItem() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile _User;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile User {
      get { return _User; }
      set { _User = value; }
    }
  
    /// <summary>
    /// WonCount is an int, while the balance, stakes and winning items hold a double at tag 40.
    /// Code shared across item types therefore cannot treat tag 40 as one type.
    /// </summary>
    private int _WonCount;
    /// <summary>
    /// Required, so a count of 0 is still written, and readers see zero rather than a missing
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"WonCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WonCount {
      get { return _WonCount; }
      set { _WonCount = value; }
    }
  
    private int _Ranking;
    /// <summary>
    /// Int position under tag 80.
    /// </summary>
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ranking {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"RankingRequest")]
  [global::System.Serializable]
  public partial class RankingRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Ranking query in which every field is required. Each is written even when 0, so a request
    /// with no match still carries MatchID 0 explicitly.
    /// </summary>
    public RankingRequest() {}

    private long _UserID;
    /// <summary>
    /// Tag 20 already needs a two-byte field key: (20 &lt;&lt; 3) | 0 is 160, which exceeds the 127
    /// that fits in one varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private long _MatchID;
    /// <summary>
    /// MatchID sits at tag 40, between UserID and Today.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
  
    /// <summary>
    /// Today is a long varint. This class attaches no unit or epoch to it, so sender and receiver
    /// must agree on what the number means.
    /// </summary>
    private long _Today;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"Today", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Today {
      get { return _Today; }
      set { _Today = value; }
    }
  
    /// <summary>
    /// RecordStart and RecordEnd form a range by name only. The class enforces neither their order
    /// nor non-negativity, and a negative int is still written, as a ten-byte varint.
    /// </summary>
    private int _RecordStart;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"RecordStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecordStart {
      get { return _RecordStart; }
      set { _RecordStart = value; }
    }
  
    private int _RecordEnd;
    /// <summary>
    /// Required like RecordStart, so an end of 0 is sent explicitly rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"RecordEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecordEnd {
      get { return _RecordEnd; }
      set { _RecordEnd = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.RankingType _RankingType;
    /// <summary>
    /// RankingType is an enum sent as its integer value under tag 100, with no member names on the
    /// wire. Its field key is 100 × 8 = 800, a two-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"RankingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.RankingType RankingType {
      get { return _RankingType; }
      set { _RankingType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"UserWeekyWonAmountRequest")]
  [global::System.Serializable]
  public partial class UserWeekyWonAmountRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Two-field request. Today sits at tag 30 here but at tag 60 in RankingRequest, so the two
    /// messages cannot be decoded with one contract.
    /// </summary>
    public UserWeekyWonAmountRequest() {}

    private long _UserID;
    /// <summary>
    /// Required, so UserID 0 is still written under tag 20.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private long _Today;
    /// <summary>
    /// Same day value as in RankingRequest, at a different tag; the class gives it no unit of its
    /// own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Today", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Today {
      get { return _Today; }
      set { _Today = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UserWeekyWonAmountResponse")]
  [global::System.Serializable]
  public partial class UserWeekyWonAmountResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries UserID and Today at the same tags, 20 and 30, as UserWeekyWonAmountRequest, then
    /// adds WonAmount at 40 and WeekNo at 50.
    /// </summary>
    public UserWeekyWonAmountResponse() {}
  
    private long _UserID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    
    private long _Today;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Today", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Today {
      get { return _Today; }
      set { _Today = value; }
    }

    /// <summary>
    /// WonAmount is a binary double, so a sum of decimal amounts may not round-trip to an exact
    /// decimal figure.
    /// </summary>
    private double _WonAmount;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"WonAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double WonAmount {
      get { return _WonAmount; }
      set { _WonAmount = value; }
    }
  
    /// <summary>
    /// WeekNo is an int set independently of Today; nothing in this class derives one from the
    /// other or checks that they agree.
    /// </summary>
    private int _WeekNo;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"WeekNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WeekNo {
      get { return _WeekNo; }
      set { _WeekNo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetRemindInfosRequest")]
  [global::System.Serializable]
  public partial class GetRemindInfosRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Uses tags 1 and 2. Their field keys, 8 and 16, each fit in one byte, whereas the ranking
    /// messages' tags of 20 and above need two bytes.
    /// </summary>
    public GetRemindInfosRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    /// <summary>
    /// Language is an enum written as its integer value; only the number, not the member name,
    /// travels on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetRemindInfosResponse")]
  [global::System.Serializable]
  public partial class GetRemindInfosResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds only a repeated RemindInfo list at tag 1. With an empty list and no extension data,
    /// the serialized response is zero bytes long.
    /// </summary>
    public GetRemindInfosResponse() {}
    
    /// <summary>
    /// Readonly and never null; protobuf-net appends each decoded RemindInfo to it in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.RemindInfo> _Infos = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.RemindInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.RemindInfo> Infos {
      get { return _Infos; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"RemindInfo")]
  [global::System.Serializable]
  public partial class RemindInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// One module's display data: a status, a corner with position, colour and text, a footer with
    /// the same three, reminder text and a popup flag. Tags 3 and 10 are not used by this class.
    /// </summary>
    public RemindInfo() {}
    
    private global::DRAROVO.GoalOn.Frontend.Protocol.AppModule _AppModule;
    /// <summary>
    /// AppModule is an enum at tag 1 and is required, so even its zero value is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AppModule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.AppModule AppModule {
      get { return _AppModule; }
      set { _AppModule = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.AppModuleStatus _Status;
    /// <summary>
    /// Status is an enum at tag 2, sent as its integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.AppModuleStatus Status {
      get { return _Status; }
      set { _Status = value; }
    }

    private global::DRAROVO.GoalOn.Frontend.Protocol.CornerPosition _CornerPosition;
    /// <summary>
    /// The corner and footer positions share the CornerPosition enum type, so a member added to
    /// that enum becomes valid for both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CornerPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.CornerPosition CornerPosition {
      get { return _CornerPosition; }
      set { _CornerPosition = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.PromotionCornerColor _CornerColor;
    /// <summary>
    /// CornerColor and FooterColor share PromotionCornerColor, so the corner and the footer accept
    /// the same set of colour values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"CornerColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.PromotionCornerColor CornerColor {
      get { return _CornerColor; }
      set { _CornerColor = value; }
    }

    private string _CornerDescription;
    /// <summary>
    /// Display text travels as a length-prefixed UTF-8 string; this class neither trims nor limits
    /// it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"CornerDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CornerDescription {
      get { return _CornerDescription; }
      set { _CornerDescription = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.PromotionCornerColor _FooterColor;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"FooterColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.PromotionCornerColor FooterColor {
      get { return _FooterColor; }
      set { _FooterColor = value; }
    }
  
    private string _FooterDescription;
    /// <summary>
    /// Footer text at tag 8, passed through as given, like the corner text.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"FooterDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FooterDescription {
      get { return _FooterDescription; }
      set { _FooterDescription = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.CornerPosition _FooterPosition;
    /// <summary>
    /// FooterPosition reuses CornerPosition at tag 9, so it has the same value range as the
    /// corner's position.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"FooterPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.CornerPosition FooterPosition {
      get { return _FooterPosition; }
      set { _FooterPosition = value; }
    }

    private string _RemindDescription;
    /// <summary>
    /// Reminder text at tag 11; it is not constrained by the other fields of this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"RemindDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RemindDescription {
      get { return _RemindDescription; }
      set { _RemindDescription = value; }
    }
  
    private bool _IsPopup;
    /// <summary>
    /// IsPopup is required, so false is still written as a varint 0 rather than left out, and
    /// receivers always see the flag explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"IsPopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsPopup {
      get { return _IsPopup; }
      set { _IsPopup = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"ObtainUserEnergyRequest")]
  [global::System.Serializable]
  public partial class ObtainUserEnergyRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Energy request whose six fields at tags 1 to 6 are all required and always written,
    /// including zero IDs.
    /// </summary>
    public ObtainUserEnergyRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
  
    private long _TournamentID;
    /// <summary>
    /// TournamentID is sent next to MatchID; the class does not require either to be non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
  
    private double _EnergyAmount;
    /// <summary>
    /// EnergyAmount is a double with no sign or range check here, so a zero or negative amount is
    /// sent exactly as set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"EnergyAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double EnergyAmount {
      get { return _EnergyAmount; }
      set { _EnergyAmount = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.EnergyObtainApproach _ObtainApproach;
    /// <summary>
    /// ObtainApproach is an enum sent as its integer value under tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ObtainApproach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.EnergyObtainApproach ObtainApproach {
      get { return _ObtainApproach; }
      set { _ObtainApproach = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    /// <summary>
    /// Language at tag 6, the same enum type used by the other requests in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"ObtainUserEnergyResponse")]
  [global::System.Serializable]
  public partial class ObtainUserEnergyResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Returns a double energy value, an ErrorCode and a list of approaches. Its Approachs list
    /// uses tag 4, while GetUserEnergyObtainApproachResponse uses tag 3.
    /// </summary>
    public ObtainUserEnergyResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private double _UserEnergy;
    /// <summary>
    /// UserEnergy is required and always written, even as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UserEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double UserEnergy {
      get { return _UserEnergy; }
      set { _UserEnergy = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.EnergyObtainErrorCode _ErrorCode;
    /// <summary>
    /// ErrorCode is required and written next to the result fields. Nothing in the class ties
    /// UserEnergy or Approachs to the code's value; all of them are written either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.EnergyObtainErrorCode ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
  
    /// <summary>
    /// Never null. An empty approach list writes no bytes, so the reader gets an empty list rather
    /// than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserEnergyObtainApproach> _Approachs = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserEnergyObtainApproach>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Approachs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserEnergyObtainApproach> Approachs {
      get { return _Approachs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetUserEnergyObtainApproachRequest")]
  [global::System.Serializable]
  public partial class GetUserEnergyObtainApproachRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Queries approaches by UserID and TournamentID with a language. Unlike
    /// ObtainUserEnergyRequest, it has no MatchID.
    /// </summary>
    public GetUserEnergyObtainApproachRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
  
    private global::DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    /// <summary>
    /// Language at tag 3, sent as the enum's integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetUserEnergyObtainApproachResponse")]
  [global::System.Serializable]
  public partial class GetUserEnergyObtainApproachResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Echoes UserID and TournamentID at tags 1 and 2, the same tags the request uses.
    /// </summary>
    public GetUserEnergyObtainApproachResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
  
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
  
    /// <summary>
    /// The repeated list sits at tag 3 here but at tag 4 in ObtainUserEnergyResponse, so each class
    /// must keep its own number for the list to decode.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserEnergyObtainApproach> _Approachs = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserEnergyObtainApproach>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Approachs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserEnergyObtainApproach> Approachs {
      get { return _Approachs; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"Super18PeriodSettledNotification")]
  [global::System.Serializable]
  public partial class Super18PeriodSettledNotification : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries only MatchID at tag 1 and PeriodID at tag 2. Both are required, so a PeriodID of 0
    /// is still written.
    /// </summary>
    public Super18PeriodSettledNotification() {}
    
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
  
    private int _PeriodID;
    /// <summary>
    /// PeriodID is an int while MatchID is a long; both are plain varints, and a negative PeriodID
    /// would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PeriodID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PeriodID {
      get { return _PeriodID; }
      set { _PeriodID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazily created store that keeps unknown fields across decode and re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
}
