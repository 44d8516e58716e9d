/*
 * Declares the protobuf-net message contracts for exposure records, user achievements, missions,
 * activity degrees, completed-mission hints, timeout logging and user level settings. Most
 * operations are a Request/Response class pair: the request carries a user ID and, in most pairs,
 * a language, and the matching response reuses the same field numbers for those values and adds
 * results. Results include lists, a nested account, or an error code. Each class is a plain
 * property bag over private fields. Each class also keeps an extension object so that fields it
 * does not know about are kept when a message is read and written again.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
  /// <summary>
  /// The contract name is the message name on the wire, and the tag numbers in the ProtoMember
  /// attributes are what other parties match on. Renumbering a member or reusing a tag breaks
  /// compatibility with anything that already reads or writes these messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Exposure")]
  public class Exposure : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Backing fields start at the type default; required members are written whatever their value,
    /// so a 0 here still goes on the wire.
    /// </summary>
    private long _ClientID;
    private long _TournamentID;
    private long _NodeID;
    private int _Period;
    private double _ExposureValue;
    private long _Timestamp;
    /// <summary>
    /// Holds unknown fields captured during deserialization; it stays null until protobuf-net asks
    /// for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// IsRequired = true makes protobuf-net always emit this field, even when it is 0, so readers
    /// get an explicit value instead of an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }

    /// <summary>
    /// TwosComplement writes the long as a plain varint, so negative IDs take the full ten-byte
    /// encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NodeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long NodeID
    {
      get { return _NodeID; }
      set { _NodeID = value; }
    }

    /// <summary>
    /// Tags jump from 3 to 11 and 12; the gaps are simply unused numbers and later members can be
    /// placed there without disturbing existing ones.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Period
    {
      get { return _Period; }
      set { _Period = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"ExposureValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ExposureValue
    {
      get { return _ExposureValue; }
      set { _ExposureValue = value; }
    }

    /// <summary>
    /// Optional with a DefaultValue of 0: when Timestamp is 0 nothing is written for tag 80, and a
    /// reader that finds no tag 80 leaves the field at 0. A sent 0 and an absent timestamp
    /// therefore look the same to the receiver.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Timestamp
    {
      get { return _Timestamp; }
      set { _Timestamp = value; }
    }

    /// <summary>
    /// Explicit interface implementation, so it is reached only through IExtensible. The library
    /// helper returns the stored extension, creating and storing one in extensionObject when it is
    /// null and createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Per-client progress record; it travels inside GetAchievementResponse, and only ClientID is
  /// mandatory.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Achievement")]
  public class Achievement : global::ProtoBuf.IExtensible {
    private long _ClientID;
    /// <summary>
    /// The explicit default(int) initializers match the DefaultValue attributes below, which is
    /// what lets protobuf-net skip zero values without changing what a reader sees.
    /// </summary>
    private int _UserLevel = default(int);
    private double _Payout = default(double);
    private double _ExperiencePoints = default(double);
    private double _RewardPoints = default(double);
    private int _GoldBadges = default(int);
    private int _SilverBadges = default(int);
    private int _CurrentLevelMinPoints = default(int);
    private int _NextLevelRequiredPoints = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Only required member of the message; every other member may be missing on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ClientID
    {
      get { return _ClientID; }
      set { _ClientID = value; }
    }

    /// <summary>
    /// Example: with UserLevel = 3 and every other optional member at 0, only tags 1 and 20 are
    /// serialized. A reader then gets 0 for Payout, points and badge counts, which is the same
    /// result as if they had been sent as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserLevel
    {
      get { return _UserLevel; }
      set { _UserLevel = value; }
    }

    /// <summary>
    /// Payout, ExperiencePoints and RewardPoints are doubles, so a value such as 0.0 is skipped as
    /// equal to the default.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"Payout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Payout
    {
      get { return _Payout; }
      set { _Payout = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"ExperiencePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double ExperiencePoints
    {
      get { return _ExperiencePoints; }
      set { _ExperiencePoints = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"RewardPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RewardPoints
    {
      get { return _RewardPoints; }
      set { _RewardPoints = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"GoldBadges", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GoldBadges
    {
      get { return _GoldBadges; }
      set { _GoldBadges = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"SilverBadges", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SilverBadges
    {
      get { return _SilverBadges; }
      set { _SilverBadges = value; }
    }

    /// <summary>
    /// Taken together with NextLevelRequiredPoints these two ints describe the bounds of the
    /// current level; both default to 0 and are omitted when 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"CurrentLevelMinPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurrentLevelMinPoints
    {
      get { return _CurrentLevelMinPoints; }
      set { _CurrentLevelMinPoints = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"NextLevelRequiredPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NextLevelRequiredPoints
    {
      get { return _NextLevelRequiredPoints; }
      set { _NextLevelRequiredPoints = value; }
    }

    /// <summary>
    /// Same extension hook as in the other contracts; unknown tags sent by a newer peer end up
    /// here.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries only the user whose achievement is asked for; tag 1 is required and is written even
  /// for user ID 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAchievementRequest")]
  public class GetAchievementRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs the user ID with a nested Achievement, whose own ClientID is a separate value with its
  /// own tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAchievementResponse")]
  public class GetAchievementResponse : global::ProtoBuf.IExtensible {
    private long _UserID;
    private Achievement _Achievement;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// DataFormat.Default on a class-typed member means the Achievement is written as a
    /// length-prefixed embedded message under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Achievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Achievement Achievement
    {
      get { return _Achievement; }
      set { _Achievement = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Filters for a mission query: a required user and language, an optional single mission ID and
  /// zero or more mission type numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserMissionsRequest")]
  public class GetUserMissionsRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    /// <summary>
    /// LanguageType is an enum that is serialized as the varint of its underlying value, so
    /// renumbering its members changes what is sent.
    /// </summary>
    private LanguageType _Language;
    private int _MissionID = default(int);
    /// <summary>
    /// The list is created once and the field is readonly, so callers fill it with Add rather than
    /// assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _MissionType = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Getter-only repeated field: protobuf-net adds decoded items into the existing list. For
    /// example, types 1 and 4 are written as two separate tag-2 entries, an empty list writes
    /// nothing, and merging into an instance that already holds items appends to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"MissionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> MissionType { get { return _MissionType; } }

    /// <summary>
    /// Language has tag 3 but is declared after MissionType; declaration order does not matter,
    /// only the tag numbers do.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    /// <summary>
    /// Optional mission ID; 0 is never written, so a request for mission 0 looks the same as a
    /// request with no mission ID.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Repeats the request's query fields under the same tag numbers (1, 2, 3, 10) and adds the
  /// matching missions under tag 20.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserMissionsResponse")]
  public class GetUserMissionsResponse : global::ProtoBuf.IExtensible {
    private long _UserID;
    private LanguageType _Language;
    private int _MissionID = default(int);
    private readonly global::System.Collections.Generic.List<int> _MissionType = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Readonly list of Mission messages; it is empty, not null, when the response contains no
    /// missions.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Mission> _Missions = new global::System.Collections.Generic.List<Mission>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"MissionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> MissionType { get { return _MissionType; } }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }

    /// <summary>
    /// Each Mission is written as its own tag-20 embedded message, one per list entry; an empty
    /// list adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, Name=@"Missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Mission> Missions { get { return _Missions; } }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Identifies one mission to claim for one user; unlike in the query request, MissionID here is
  /// required and written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimMissionRequest")]
  public class ClaimMissionRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    private int _MissionID;
    private LanguageType _Language;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Result of a mission claim: an always-present error code plus optional details of what was
  /// granted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimMissionResponse")]
  public class ClaimMissionResponse : global::ProtoBuf.IExtensible {
    private long _UserID;
    private int _MissionID = default(int);
    private LanguageType _Language;
    /// <summary>
    /// Enum error code with no initializer, so a freshly constructed response holds the enum's zero
    /// value until it is set.
    /// </summary>
    private ClaimMissionErrorCode _ErrorCode;
    /// <summary>
    /// Props granted by the claim; it starts empty and stays empty when nothing was granted.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MissionProp> _ClaimedProps = new global::System.Collections.Generic.List<MissionProp>();
    /// <summary>
    /// default(Mission) is null for a class, which agrees with the DefaultValue(null) on the
    /// property.
    /// </summary>
    private Mission _Mission = default(Mission);

    private Account _Account = default(Account);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MissionID
    {
      get { return _MissionID; }
      set { _MissionID = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    /// <summary>
    /// Required, so the code is sent even when it is the enum's zero member; receivers can rely on
    /// it being present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ClaimMissionErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }

    /// <summary>
    /// Repeated embedded messages under tag 10, read into the readonly list in the same way as the
    /// mission list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"ClaimedProps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MissionProp> ClaimedProps { get { return _ClaimedProps; } }

    /// <summary>
    /// Optional nested message: when it is null nothing is written for tag 20, and a reader that
    /// finds no tag 20 leaves it null, so consumers must check it for null before use.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"Mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Mission Mission
    {
      get { return _Mission; }
      set { _Mission = value; }
    }

    /// <summary>
    /// Optional account snapshot; it follows the same rule, being absent on the wire and null on
    /// read when not set.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Query for activity degrees: a required user and language, with an optional degree ID that is
  /// omitted when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserActivityDegreeRequest")]
  public class GetUserActivityDegreeRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    private LanguageType _Language;
    private int _DegreeID = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    /// <summary>
    /// DegreeID 0 is treated as not present and is never serialized.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"DegreeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DegreeID
    {
      get { return _DegreeID; }
      set { _DegreeID = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Echoes the query fields and returns the degree list plus a required degree account summary.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserActivityDegreeResponse")]
  public class GetUserActivityDegreeResponse : global::ProtoBuf.IExtensible {
    private long _UserID;
    private LanguageType _Language;
    private int _DegreeID = default(int);
    private readonly global::System.Collections.Generic.List<ActivityDegree> _Degrees = new global::System.Collections.Generic.List<ActivityDegree>();
    /// <summary>
    /// No initializer, so the account is null until it is assigned.
    /// </summary>
    private ActivityDegreeAccount _DegreeAccount;

    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"DegreeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DegreeID
    {
      get { return _DegreeID; }
      set { _DegreeID = value; }
    }

    /// <summary>
    /// Required embedded message under tag 15; it sits between the optional DegreeID (10) and
    /// Degrees (20) in wire order, which follows tag numbers and not declaration order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"DegreeAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ActivityDegreeAccount DegreeAccount
    {
      get { return _DegreeAccount; }
      set { _DegreeAccount = value; }
    }

    /// <summary>
    /// Repeated ActivityDegree messages, read into the readonly list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, Name=@"Degrees", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActivityDegree> Degrees { get { return _Degrees; } }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Claim counterpart for activity degrees, mirroring ClaimMissionRequest field for field, with
  /// DegreeID in place of MissionID.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimActivityDegreeRequest")]
  public class ClaimActivityDegreeRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    private int _DegreeID;
    private LanguageType _Language;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
        get { return _UserID; }
        set { _UserID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"DegreeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DegreeID
    {
      get { return _DegreeID; }
      set { _DegreeID = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Result of a degree claim; it combines the mission claim's error code, granted props, optional
  /// item and optional account with the required degree account from the degree query.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimActivityDegreeResponse")]
  public class ClaimActivityDegreeResponse : global::ProtoBuf.IExtensible {
    private long _UserID;
    private int _DegreeID;
    private LanguageType _Language;
    private ClaimActivityDegreeErrorCode _ErrorCode;
    private readonly global::System.Collections.Generic.List<ActivityDegreeProp> _ClaimedProps = new global::System.Collections.Generic.List<ActivityDegreeProp>();
    /// <summary>
    /// Required degree account, separate from the optional Account further down; the two use
    /// different tags (15 and 30).
    /// </summary>
    private ActivityDegreeAccount _DegreeAccount;

    /// <summary>
    /// Optional single degree; null means it was not sent.
    /// </summary>
    private ActivityDegree _Degree = default(ActivityDegree);

    private Account _Account = default(Account);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
        get { return _UserID; }
        set { _UserID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"DegreeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DegreeID {
        get { return _DegreeID; }
        set { _DegreeID = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
        get { return _Language; }
        set { _Language = value; }
    }

    /// <summary>
    /// Required error code; it is written even for the enum's zero member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ClaimActivityDegreeErrorCode ErrorCode {
        get { return _ErrorCode; }
        set { _ErrorCode = value; }
      }

    [global::ProtoBuf.ProtoMember(10, Name=@"ClaimedProps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActivityDegreeProp> ClaimedProps { get { return _ClaimedProps; } }

    /// <summary>
    /// Same tag 15 as in GetUserActivityDegreeResponse, so both messages carry the degree account
    /// under one number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"DegreeAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ActivityDegreeAccount DegreeAccount {
        get { return _DegreeAccount; }
        set { _DegreeAccount = value; }
    }

    /// <summary>
    /// DefaultValue(null) together with IsRequired = false means a null Degree adds nothing to the
    /// message.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"Degree", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ActivityDegree Degree
    {
      get { return _Degree; }
      set { _Degree = value; }
    }

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Account Account
    {
      get { return _Account; }
      set { _Account = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Takes only a user ID; the reply is a single flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCompletedMissionHintRequest")]
  public class GetCompletedMissionHintRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a single boolean answer; the required tag means false is sent explicitly rather than
  /// omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCompletedMissionHintResponse")]
  public class GetCompletedMissionHintResponse : global::ProtoBuf.IExtensible {
    private bool _HasCompletedMissions;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A bool with DataFormat.Default is written as a varint 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HasCompletedMissions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool HasCompletedMissions
    {
      get { return _HasCompletedMissions; }
      set { _HasCompletedMissions = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries a user ID, a URL and a message type as strings, all required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeoutLogRequest")]
  public class TimeoutLogRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    private string _Url;
    private string _MessageType;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Required string members are length-prefixed UTF-8 on the wire; both string members start as
    /// null because the fields have no initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Url
    {
      get { return _Url; }
      set { _Url = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MessageType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MessageType
    {
      get { return _MessageType; }
      set { _MessageType = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Returns the user ID together with a flag reporting the result of the logging call.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeoutLogResponse")]
  public class TimeoutLogResponse : global::ProtoBuf.IExtensible {
    private long _UserID;
    private bool _IsLoged;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Required bool, sent even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsLoged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsLoged
    {
      get { return _IsLoged; }
      set { _IsLoged = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Settings query with a required user and language and an optional level number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserLevelSettingsRequest")]
  public class GetUserLevelSettingsRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    private LanguageType _Language;
    private int _UserLevel = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    /// <summary>
    /// Optional level under tag 3; level 0 is not written and reads back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserLevel
    {
      get { return _UserLevel; }
      set { _UserLevel = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Claim request for level props that names only the user and language; no level or item ID is
  /// part of it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimUserLevelPropsRequest")]
  public class ClaimUserLevelPropsRequest : global::ProtoBuf.IExtensible {
    private long _UserID;
    private LanguageType _Language;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Required enum under tag 2, written as its numeric value even when that value is the zero
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
