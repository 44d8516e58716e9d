/*
 * Defines the protobuf-net message contracts for tournament operations: fetching reward tickets,
 * joining a tournament, reading a tournament account, claiming a reward, announcing a state
 * change, and requesting rankings, participant counts and lists, and reward details. Each class is
 * a plain data holder whose public properties are mapped to protobuf field numbers by ProtoMember
 * attributes. The numbers, not the property names or declaration order, identify fields on the
 * wire, so renumbering one breaks decoding for any peer built against the old number. Responses
 * carry the same identifier fields as their requests, usually under the same tags. Every class
 * implements IExtensible so that unknown fields are kept and written again when the message is
 * reserialized.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Request naming a user, a match, a reward type and a language. All four fields are required, so
  /// protobuf-net writes each one even when it holds zero or the enum's zero value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentTicketRequest")]
  public class GetTournamentTicketRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    /// <summary>
    /// Tag 10 with TwosComplement writes the long as a varint of its two's-complement bits. An ID
    /// of 300 takes two bytes, while any negative value, such as -1, takes the full ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private long _MatchID;
    /// <summary>
    /// Tags in this class step by ten (10, 20, 30, 40). Any free number between them can take a new
    /// field without renumbering the existing ones.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private IncentiveRewardType _RewardType;
    /// <summary>
    /// An enum under TwosComplement is sent as the varint of its underlying integer value.
    /// Renumbering IncentiveRewardType members therefore changes what a peer decodes, even if the
    /// member names stay the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IncentiveRewardType RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }

    /// <summary>
    /// Required, so a LanguageType whose underlying value is zero is still written explicitly
    /// rather than left for the reader to assume.
    /// </summary>
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tag no property here claims, so they survive a decode
    /// and re-encode instead of being dropped. It stays null until protobuf-net first needs to
    /// store such a field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Explicit IExtensible implementation. Extensible.GetExtensionObject allocates the store into
    /// extensionObject only when createIfMissing is true; otherwise it can return null when nothing
    /// unknown was read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to GetTournamentTicketRequest. UserID and MatchID keep tags 10 and 20, but Language and
  /// RewardType trade places: they take tags 30 and 40 here, against 40 and 30 in the request. Code
  /// that maps fields between the two classes by number must treat them separately.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentTicketResponse")]
  public class GetTournamentTicketResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private long _MatchID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    /// <summary>
    /// Tag 30 here, whereas the request uses tag 30 for RewardType.
    /// </summary>
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    private IncentiveRewardType _RewardType;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IncentiveRewardType RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }

    /// <summary>
    /// The list is created once and is readonly, so protobuf-net fills it by adding each decoded
    /// RewardTournamentTicket instead of replacing it. Decoding into an instance that already holds
    /// tickets appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RewardTournamentTicket> _Tickets = new global::System.Collections.Generic.List<RewardTournamentTicket>();
    /// <summary>
    /// Repeated field without IsRequired. Each ticket is written as its own length-prefixed tag-50
    /// entry. An empty list writes nothing, and a reader then sees an empty list, never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, Name=@"Tickets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RewardTournamentTicket> Tickets
    {
      // Getter only: callers change the contents but never swap out the list itself.
      get { return _Tickets; }
    }

    /// <summary>
    /// Each instance owns its own extension store, so unknown fields read into one message never
    /// appear on another.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Request to join a tournament definition. UserID, TournamentDefinitionID and Language are
  /// required, while MatchID, RewardTournamentTicketID and JoinType are optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinTournamentRequest")]
  public class JoinTournamentRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// A definition ID, not a tournament instance ID. The response repeats it under the same tag 2.
    /// </summary>
    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID
    {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }

    /// <summary>
    /// Optional fields carry a DefaultValue that matches their initializer. protobuf-net omits any
    /// value equal to that default, so a MatchID of 0 is not sent, and the receiver cannot tell 0
    /// from absent.
    /// </summary>
    private long _MatchID = default(long);
    /// <summary>
    /// Declared before tags 4 and 3, but tag numbers, not source order, identify each field when
    /// reading.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private long _RewardTournamentTicketID = default(long);
    /// <summary>
    /// Zero is the default, so a request that names no ticket and one that names ticket 0 encode to
    /// identical bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RewardTournamentTicketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long RewardTournamentTicketID
    {
      get { return _RewardTournamentTicketID; }
      set { _RewardTournamentTicketID = value; }
    }

    /// <summary>
    /// A plain int with default 0. An omitted field and an explicit 0 decode to the same value.
    /// </summary>
    private int _JoinType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"JoinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int JoinType
    {
      get { return _JoinType; }
      set { _JoinType = value; }
    }

    private LanguageType _Language;
    /// <summary>
    /// Required even though it is declared last. With tag 6 it follows the optional tags 3 to 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Result of a join attempt. It repeats the request's tags 1, 2, 3, 5 and 6 with the same types,
  /// and adds the joined tournament, two account snapshots and a required ErrorCode under tags 10
  /// to 12 and 20.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinTournamentResponse")]
  public class JoinTournamentResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Same tag and meaning as in JoinTournamentRequest, so the request's value can be copied
    /// across directly.
    /// </summary>
    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID
    {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }

    private int _JoinType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"JoinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int JoinType
    {
      get { return _JoinType; }
      set { _JoinType = value; }
    }

    private long _MatchID = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }

    /// <summary>
    /// Nested messages default to null with DefaultValue(null). A null property is not written, and
    /// a reader leaves it null, so consumers must check before dereferencing.
    /// </summary>
    private Tournament _PlayerTournament = null;
    /// <summary>
    /// DataFormat.Default on a message type writes the Tournament as a length-prefixed sub-message
    /// under tag 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"PlayerTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Tournament PlayerTournament
    {
      get { return _PlayerTournament; }
      set { _PlayerTournament = value; }
    }

    private Account _PlayerAccount = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"PlayerAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Account PlayerAccount
    {
      get { return _PlayerAccount; }
      set { _PlayerAccount = value; }
    }

    /// <summary>
    /// Separate from PlayerAccount under tag 12. Both use the Account type, and either can be null
    /// independently of the other.
    /// </summary>
    private Account _PlayerTournamentAccount = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"PlayerTournamentAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Account PlayerTournamentAccount
    {
      get { return _PlayerTournamentAccount; }
      set { _PlayerTournamentAccount = value; }
    }

    private TournamentErrorCode _ErrorCode;
    /// <summary>
    /// Required, so it is always written, including when it holds the enum's zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TournamentErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request for one user's account in a given tournament, optionally tied to a match through
  /// MatchID.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentAccountRequest")]
  public class GetTournamentAccountRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Here the tournament is named by TournamentID, unlike the join messages, which use
    /// TournamentDefinitionID.
    /// </summary>
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }

    private long _MatchID = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply carrying the tournament account. TournamentAccount stays null when unset and is then
  /// left off the wire entirely.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentAccountResponse")]
  public class GetTournamentAccountResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }

    private Account _TournamentAccount = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TournamentAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Account TournamentAccount
    {
      get { return _TournamentAccount; }
      set { _TournamentAccount = value; }
    }

    /// <summary>
    /// Uses tag 5 as in the request. Tag 4 is unused in both classes.
    /// </summary>
    private long _MatchID = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Request to claim the reward of a tournament within a match. All three identifiers are required
  /// and use tags 10, 20 and 30.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimTournamentRewardRequest")]
  public class ClaimTournamentRewardRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private long _MatchID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    /// <summary>
    /// Required like the other two identifiers, so an unset value is sent as 0 rather than omitted.
    /// </summary>
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a claim. The three identifiers keep the request's tags 10, 20 and 30, followed by a
  /// required ErrorCode and optional reward details.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimTournamentRewardResponse")]
  public class ClaimTournamentRewardResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private long _MatchID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }

    private TournamentErrorCode _ErrorCode;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TournamentErrorCode ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }

    /// <summary>
    /// Reward details are strings that default to the empty string. An empty value is not written,
    /// and a reader that receives no field keeps the empty initializer rather than null.
    /// </summary>
    private string _GiftItemID = "";
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"GiftItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string GiftItemID
    {
      get { return _GiftItemID; }
      set { _GiftItemID = value; }
    }

    private string _RewardIconID = "";
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"RewardIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardIconID
    {
      get { return _RewardIconID; }
      set { _RewardIconID = value; }
    }

    /// <summary>
    /// RewardType is a string here, unlike the IncentiveRewardType enum in the ticket messages, so
    /// its values are not limited to an enum's members.
    /// </summary>
    private string _RewardType = "";
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }

    /// <summary>
    /// The amount is carried as text, not as a number, so reading it as a quantity requires
    /// parsing.
    /// </summary>
    private string _RewardAmount = "";
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"RewardAmount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardAmount
    {
      get { return _RewardAmount; }
      set { _RewardAmount = value; }
    }

    private Account _PlayerAccount = null;
    /// <summary>
    /// Tag 200 sits well above the others. Field numbers 1 to 15 take a one-byte key, and 16 to
    /// 2047 take two, so this key costs two bytes, the same as tags 20 to 80.
    /// </summary>
    [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"PlayerAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Account PlayerAccount
    {
      get { return _PlayerAccount; }
      set { _PlayerAccount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Message reporting a tournament's State within a match together with JoinedClientCount. All
  /// four fields are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentStateChangedMessage")]
  public class TournamentStateChangedMessage : global::ProtoBuf.IExtensible
  {
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    /// <summary>
    /// Identifies the tournament by TournamentID, the same field used by the account, claim and
    /// ranking messages.
    /// </summary>
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }

    private TournamentState _State;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TournamentState State
    {
      get { return _State; }
      set { _State = value; }
    }

    /// <summary>
    /// A count under TwosComplement costs one byte for 0 to 127 and two bytes up to 16383, while a
    /// negative value would take ten.
    /// </summary>
    private int _JoinedClientCount;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"JoinedClientCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int JoinedClientCount
    {
      get { return _JoinedClientCount; }
      set { _JoinedClientCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request for a tournament's ranking, scoped by user, match, tournament and language, all
    /// required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentRankingRequest")]
  public class GetTournamentRankingRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private long _MatchID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }

    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply that holds only the ranking object. The backing field has no initializer, so it stays
  /// null until a value is assigned or decoded.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentRankingResponse")]
  public class GetTournamentRankingResponse : global::ProtoBuf.IExtensible
  {
    private TournamentRanking _TournamentRanking;
    /// <summary>
    /// Required nested message under tag 10, written as a length-prefixed sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TournamentRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TournamentRanking TournamentRanking
    {
      get { return _TournamentRanking; }
      set { _TournamentRanking = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Requests participant counts for one user. UserID is the only field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentParticipantsRequest")]
  public class GetTournamentParticipantsRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply with three participant counts. All are required, so each is written even when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentParticipantsResponse")]
  public class GetTournamentParticipantsResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// UnRewardableParticipants and RewardableParticipants are independent counts. Nothing in this
    /// contract ties them to Super18Participants or to a total.
    /// </summary>
    private int _UnRewardableParticipants;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UnRewardableParticipants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnRewardableParticipants
    {
      get { return _UnRewardableParticipants; }
      set { _UnRewardableParticipants = value; }
    }

    private int _RewardableParticipants;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"RewardableParticipants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardableParticipants
    {
      get { return _RewardableParticipants; }
      set { _RewardableParticipants = value; }
    }
    
    /// <summary>
    /// Tag 35 breaks the step-of-ten pattern but is still unique within this class, which is all
    /// that decoding needs.
    /// </summary>
    private int _Super18Participants;
    [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"Super18Participants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Super18Participants
    {
      get { return _Super18Participants; }
      set { _Super18Participants = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request naming a user and an optional Rewardable string. Tags here start at 1 rather than
    /// 10.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentParticipantsByTypeRequest")]
  public class GetTournamentParticipantsByTypeRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// Defaults to the empty string. An empty value is left off the wire and reads back as the
    /// empty initializer.
    /// </summary>
    private string _Rewardable = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rewardable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Rewardable
    {
      get { return _Rewardable; }
      set { _Rewardable = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply that repeats UserID and Rewardable under tags 1 and 2 and returns a list of
  /// TournamentParticipants under tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentParticipantsByTypeResponse")]
  public class GetTournamentParticipantsByTypeResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private string _Rewardable = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rewardable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Rewardable
    {
      get { return _Rewardable; }
      set { _Rewardable = value; }
    }

    /// <summary>
    /// Readonly list filled in place during decoding, as in GetTournamentTicketResponse.
    /// Deserializing into a reused instance appends to any existing entries, and an empty list is
    /// sent as no tag-3 entries at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TournamentParticipants> _Participants = new global::System.Collections.Generic.List<TournamentParticipants>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Participants", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TournamentParticipants> Participants
    {
      get { return _Participants; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Request for the reward of a tournament definition within a match, in a given language. All
  /// four fields are required and use tags 1 to 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentRewardRequest")]
  public class GetTournamentRewardRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private long _MatchID;
    /// <summary>
    /// Tag 2 here, whereas the claim messages put MatchID under tag 20.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID
    {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }

    private LanguageType _Language;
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
