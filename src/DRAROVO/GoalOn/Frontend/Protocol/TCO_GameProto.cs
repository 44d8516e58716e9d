/*
 * Declares protobuf-net message contracts for tournament data: a reward-ranking response, a
 * members request/response pair, a Tournament snapshot, the definition node it embeds with its
 * definition and reward, and a reward ticket. No class has logic of its own; protobuf-net reads
 * the ProtoContract and ProtoMember attributes to encode and decode each property by its field
 * number, and the Name strings never reach the binary wire. A Tournament nests a
 * TournamentDefinitionNode, which may in turn nest a TournamentDefinition and a TournamentReward,
 * so one message can carry a three-level tree. Every class implements IExtensible so that fields
 * it does not declare survive a decode and re-encode.
 */
using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {


[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentRewardResponse")]
  public partial class GetTournamentRewardResponse : pb::IExtensible {
    /// <summary>
    /// Context for the reward list: user, match and tournament-definition IDs plus language, then
    /// the ranked items and totals. Every scalar member is IsRequired, so protobuf-net writes it
    /// even when it holds 0, false or the zero enum value, and a reader cannot use absence to tell
    /// "not set" from "zero".
    /// </summary>
    private long _UserID;
    /// <summary>
    /// Field numbers 1 to 15 give a one-byte tag; for field 1 as a varint the tag is (1 &lt;&lt; 3)
    /// | 0 = 8. TwosComplement writes the long as a plain varint: 300 becomes the two bytes AC 02,
    /// while any negative value such as -1 takes the full 10 bytes because no zigzag step is
    /// applied.
    /// </summary>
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
    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }
    /// <summary>
    /// The enum goes on the wire as its numeric value, so renumbering a LanguageType member changes
    /// what existing peers decode for the same bytes.
    /// </summary>
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// The list is readonly and created up front, and the property has no setter: callers fill it
    /// with Rankings.Add, and protobuf-net appends decoded items into this same instance. Each item
    /// is written as its own length-prefixed field 5 entry; an empty list writes nothing, and
    /// Rankings never returns null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRewardItem> _Rankings = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRewardItem>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRewardItem> Rankings {
      get { return _Rankings; }
    }
  
    /// <summary>
    /// Participants and RewardParticipants are set independently; nothing in this class derives
    /// them from Rankings.Count, so a sender must assign both itself.
    /// </summary>
    private int _Participants;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Participants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Participants {
      get { return _Participants; }
      set { _Participants = value; }
    }
    private int _RewardParticipants;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"RewardParticipants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardParticipants {
      get { return _RewardParticipants; }
      set { _RewardParticipants = value; }
    }
    private TournamentType _TournamentType;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"TournamentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TournamentType TournamentType {
      get { return _TournamentType; }
      set { _TournamentType = value; }
    }
    /// <summary>
    /// The total is carried as text, not a number, and with no initializer it starts null until
    /// assigned, unlike TournamentDefinition's field of the same name, which is optional and starts
    /// as "".
    /// </summary>
    private string _RewardTotalAmount;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"RewardTotalAmount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardTotalAmount {
      get { return _RewardTotalAmount; }
      set { _RewardTotalAmount = value; }
    }
    private string _RewardTotalIconID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"RewardTotalIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardTotalIconID {
      get { return _RewardTotalIconID; }
      set { _RewardTotalIconID = value; }
    }
    private int _RewardTotalCount;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"RewardTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardTotalCount {
      get { return _RewardTotalCount; }
      set { _RewardTotalCount = value; }
    }
    /// <summary>
    /// MinWinAmount is a double while RewardTotalAmount is a string, so comparing the two needs an
    /// explicit conversion by the caller.
    /// </summary>
    private double _MinWinAmount;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"MinWinAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double MinWinAmount {
      get { return _MinWinAmount; }
      set { _MinWinAmount = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net meets a field number this contract does not declare; the
    /// unknown data is stored here and written back on the next serialize, so bytes from a peer
    /// with a wider contract are not lost when this object is relayed.
    /// </summary>
    private pb::IExtension extensionObject = null;
    /// <summary>
    /// Explicit interface implementation keeps the hook off the public surface.
    /// Extensible.GetExtensionObject allocates into the ref field only when createIfMissing is
    /// true; otherwise it returns the current value, which may be null.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentMembersRequest")]
  public partial class GetTournamentMembersRequest : pb::IExtensible {
    /// <summary>
    /// Asks for the members of one tournament, identified by three required IDs and an optional
    /// TournamentID.
    /// </summary>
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
    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }
    /// <summary>
    /// Optional with DefaultValue 0 and a matching initializer: a value of 0 is left off the wire,
    /// and a reader that finds no field 4 keeps the initializer 0, so "sent as 0" and "not sent"
    /// decode alike. The initializer and DefaultValue must change together: with an initializer of
    /// -1 but DefaultValue still 0, an object holding 0 is omitted and then decodes as -1.
    /// </summary>
    private long _TournamentID = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private pb::IExtension extensionObject = null;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTournamentMembersResponse")]
  public partial class GetTournamentMembersResponse : pb::IExtensible {
    /// <summary>
    /// Repeats the request's three IDs under the same field numbers 1 to 3, but TournamentID is
    /// field 5 here and field 4 in the request. Each contract is decoded separately, so the numbers
    /// need not match, but changing one does not change the other.
    /// </summary>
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
    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }
    /// <summary>
    /// Same list handling as Rankings in GetTournamentRewardResponse: get-only, never null, filled
    /// in place, each profile written as a separate length-prefixed field 4 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile> _Members = new global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::DRAROVO.GoalOn.Frontend.Protocol.UserBasicProfile> Members {
      get { return _Members; }
    }
    
    private long _TournamentID = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TournamentID {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    /// <summary>
    /// MemberCount is a separate required int; nothing here ties it to Members.Count, so a receiver
    /// should not assume the two are equal.
    /// </summary>
    private int _MemberCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MemberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MemberCount {
      get { return _MemberCount; }
      set { _MemberCount = value; }
    }
    private pb::IExtension extensionObject = null;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tournament")]
  public partial class Tournament : pb::IExtensible {
    /// <summary>
    /// Field numbers are spaced in tens, with 45 wedged between 40 and 50, so members can be added
    /// between existing ones without renumbering. Only field 10 keeps a one-byte tag; field 20 as a
    /// varint gives (20 &lt;&lt; 3) | 0 = 160, which is at least 128 and so needs two bytes.
    /// </summary>
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _UserID;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(45, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// Required nested message written length-prefixed (DataFormat.Default). It has no initializer
    /// and starts null, so a sender has to assign it.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.Match _MatchProfile;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"MatchProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.Match MatchProfile {
      get { return _MatchProfile; }
      set { _MatchProfile = value; }
    }
    /// <summary>
    /// Holds the definition ID, optional reward ID and optional full Definition and Reward objects;
    /// see TournamentDefinitionNode below.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.TournamentDefinitionNode _DefinitonNode;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"DefinitonNode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.TournamentDefinitionNode DefinitonNode {
      get { return _DefinitonNode; }
      set { _DefinitonNode = value; }
    }
    /// <summary>
    /// Optional count: 0 is omitted on write, and a missing field decodes back to 0.
    /// </summary>
    private int _TotalParticipantCount = default(int);
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"TotalParticipantCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TotalParticipantCount {
      get { return _TotalParticipantCount; }
      set { _TotalParticipantCount = value; }
    }
    /// <summary>
    /// Required enum: written as its numeric value even when it is the zero member.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.TournamentState _State;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.TournamentState State {
      get { return _State; }
      set { _State = value; }
    }
    /// <summary>
    /// Optional bool with default false: only true is put on the wire, and a reader without field
    /// 90 keeps false.
    /// </summary>
    private bool _IsJoined = default(bool);
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"IsJoined", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsJoined {
      get { return _IsJoined; }
      set { _IsJoined = value; }
    }
    /// <summary>
    /// Optional nested message defaulting to null: nothing is written while it is null, and a
    /// reader without field 100 leaves it null, so callers must check for null before using it.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem _SelfRanking = null;
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"SelfRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.TournamentRankingItem SelfRanking {
      get { return _SelfRanking; }
      set { _SelfRanking = value; }
    }
    /// <summary>
    /// Same null rule as SelfRanking: omitted when null, left null when field 110 is absent.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.Account _TournamentAccount = null;
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"TournamentAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.Account TournamentAccount {
      get { return _TournamentAccount; }
      set { _TournamentAccount = value; }
    }
    /// <summary>
    /// Optional count with default 0, handled like TotalParticipantCount: 0 and "absent" decode the
    /// same.
    /// </summary>
    private int _OrderCount = default(int);
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"OrderCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OrderCount {
      get { return _OrderCount; }
      set { _OrderCount = value; }
    }
    private pb::IExtension extensionObject = null;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentDefinitionNode")]
  public partial class TournamentDefinitionNode : pb::IExtensible {
    /// <summary>
    /// Pairs a required definition ID with an optional reward ID, and may embed the full Definition
    /// and Reward objects. Both objects default to null, so a node can travel with only its IDs;
    /// nothing here checks that the embedded objects' own IDs match the node's IDs.
    /// </summary>
    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }
    /// <summary>
    /// A reward ID of 0 is omitted on write and decodes back to 0, so 0 serves as the "no reward"
    /// value on the wire.
    /// </summary>
    private long _TournamentRewardID = default(long);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"TournamentRewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TournamentRewardID {
      get { return _TournamentRewardID; }
      set { _TournamentRewardID = value; }
    }
    /// <summary>
    /// Left null unless the sender fills it; consumers need to null-check before reading any
    /// definition settings.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.TournamentDefinition _Definition = null;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"Definition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.TournamentDefinition Definition {
      get { return _Definition; }
      set { _Definition = value; }
    }
    private global::DRAROVO.GoalOn.Frontend.Protocol.TournamentReward _Reward = null;
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.TournamentReward Reward {
      get { return _Reward; }
      set { _Reward = value; }
    }
    /// <summary>
    /// Field 99 is placed apart from the tens sequence; its tag (99 &lt;&lt; 3) = 792 takes two
    /// bytes. The default false is omitted on write.
    /// </summary>
    private bool _TournamentRewardable = default(bool);
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"TournamentRewardable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool TournamentRewardable {
      get { return _TournamentRewardable; }
      set { _TournamentRewardable = value; }
    }
    private pb::IExtension extensionObject = null;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentDefinition")]
  public partial class TournamentDefinition : pb::IExtensible {
    /// <summary>
    /// Most members are required numbers and are written even when 0; the text fields and a few
    /// counts are optional. Field numbers run 10 to 170, then skip to 210 to 230, leaving 180 to
    /// 200 unused.
    /// </summary>
    private long _TournamentDefinitionID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TournamentDefinitionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentDefinitionID {
      get { return _TournamentDefinitionID; }
      set { _TournamentDefinitionID = value; }
    }
    /// <summary>
    /// Optional string with default "": an empty description is left off the wire, and a reader
    /// without field 20 gets "" rather than null.
    /// </summary>
    private string _Description = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Description {
      get { return _Description; }
      set { _Description = value; }
    }

    /// <summary>
    /// Cost, Fee and InitBalance are required doubles; this class applies no range or sign checks
    /// to them.
    /// </summary>
    private double _Cost;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Cost {
      get { return _Cost; }
      set { _Cost = value; }
    }
    private double _Fee;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Fee {
      get { return _Fee; }
      set { _Fee = value; }
    }
    private double _InitBalance;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"InitBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double InitBalance {
      get { return _InitBalance; }
      set { _InitBalance = value; }
    }
    /// <summary>
    /// ClientPerRoomLimit and RoomLimit accept any int, including 0 or negatives; a negative value
    /// is written as a 10-byte varint under TwosComplement.
    /// </summary>
    private int _ClientPerRoomLimit;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"ClientPerRoomLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientPerRoomLimit {
      get { return _ClientPerRoomLimit; }
      set { _ClientPerRoomLimit = value; }
    }
    private int _RoomLimit;
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"RoomLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomLimit {
      get { return _RoomLimit; }
      set { _RoomLimit = value; }
    }
    private double _WinnerPayout;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"WinnerPayout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double WinnerPayout {
      get { return _WinnerPayout; }
      set { _WinnerPayout = value; }
    }
    private int _NumberOfWinners;
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"NumberOfWinners", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NumberOfWinners {
      get { return _NumberOfWinners; }
      set { _NumberOfWinners = value; }
    }
    private int _MinimumClients;
    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"MinimumClients", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MinimumClients {
      get { return _MinimumClients; }
      set { _MinimumClients = value; }
    }
    /// <summary>
    /// PromoType and JoinType are plain ints, not enums, so any number passes through unchecked;
    /// this file gives no meaning to their values.
    /// </summary>
    private int _PromoType;
    [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name=@"PromoType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PromoType {
      get { return _PromoType; }
      set { _PromoType = value; }
    }
    /// <summary>
    /// Flags is a raw long; this file defines no bit meanings, so any value passes through
    /// unchanged.
    /// </summary>
    private long _Flags;
    [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name=@"Flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Flags {
      get { return _Flags; }
      set { _Flags = value; }
    }
    private string _ShowInCountry = "";
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"ShowInCountry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ShowInCountry {
      get { return _ShowInCountry; }
      set { _ShowInCountry = value; }
    }
    private int _Weight;
    [global::ProtoBuf.ProtoMember(140, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Weight {
      get { return _Weight; }
      set { _Weight = value; }
    }
    /// <summary>
    /// Optional field 150 defaulting to "", while GetTournamentRewardResponse carries a required
    /// field of the same name as field 9 that starts null; code copying between them has to handle
    /// both starting states.
    /// </summary>
    private string _RewardTotalAmount = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"RewardTotalAmount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RewardTotalAmount {
      get { return _RewardTotalAmount; }
      set { _RewardTotalAmount = value; }
    }
    private string _RewardTotalIconID = "";
    [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"RewardTotalIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RewardTotalIconID {
      get { return _RewardTotalIconID; }
      set { _RewardTotalIconID = value; }
    }
    /// <summary>
    /// Optional count: 0 is omitted and decodes back to 0.
    /// </summary>
    private int _RewardTotalCount = default(int);
    [global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"RewardTotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RewardTotalCount {
      get { return _RewardTotalCount; }
      set { _RewardTotalCount = value; }
    }
    private int _JoinType;
    [global::ProtoBuf.ProtoMember(210, IsRequired = true, Name=@"JoinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int JoinType {
      get { return _JoinType; }
      set { _JoinType = value; }
    }
    /// <summary>
    /// Optional ticket count with default 0; it is stored next to JoinType, but nothing here makes
    /// one depend on the other.
    /// </summary>
    private int _JoinTicketNum = default(int);
    [global::ProtoBuf.ProtoMember(220, IsRequired = false, Name=@"JoinTicketNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int JoinTicketNum {
      get { return _JoinTicketNum; }
      set { _JoinTicketNum = value; }
    }
    /// <summary>
    /// Required enum written as its numeric value.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.TournamentLevel _TournamentLevel;
    [global::ProtoBuf.ProtoMember(230, IsRequired = true, Name=@"TournamentLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.TournamentLevel TournamentLevel {
      get { return _TournamentLevel; }
      set { _TournamentLevel = value; }
    }
    private pb::IExtension extensionObject = null;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TournamentReward")]
  public partial class TournamentReward : pb::IExtensible {
    /// <summary>
    /// Only TournamentRewardID is required; every other member is optional, with "" or 0 as its
    /// default, so the smallest valid message carries just field 100, whose tag (100 &lt;&lt; 3) =
    /// 800 takes two bytes. Fields 115 and 117 sit between 110 and 120.
    /// </summary>
    private long _TournamentRewardID;
    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"TournamentRewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentRewardID {
      get { return _TournamentRewardID; }
      set { _TournamentRewardID = value; }
    }
    private long _TournamentRewardTemplateID = default(long);
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"TournamentRewardTemplateID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TournamentRewardTemplateID {
      get { return _TournamentRewardTemplateID; }
      set { _TournamentRewardTemplateID = value; }
    }
    /// <summary>
    /// The template name and content are optional strings; "" is omitted on write and a reader
    /// without the field gets "", never null.
    /// </summary>
    private string _TournamentRewardTemplateName = "";
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"TournamentRewardTemplateName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TournamentRewardTemplateName {
      get { return _TournamentRewardTemplateName; }
      set { _TournamentRewardTemplateName = value; }
    }
    private string _TournamentRewardTemplateContent = "";
    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"TournamentRewardTemplateContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TournamentRewardTemplateContent {
      get { return _TournamentRewardTemplateContent; }
      set { _TournamentRewardTemplateContent = value; }
    }
    private string _TournamentRewardIconID = "";
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"TournamentRewardIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TournamentRewardIconID {
      get { return _TournamentRewardIconID; }
      set { _TournamentRewardIconID = value; }
    }
    /// <summary>
    /// Amount and type are free text rather than numbers or enums; this class does no parsing or
    /// validation of either.
    /// </summary>
    private string _TournamentRewardAmount = "";
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"TournamentRewardAmount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TournamentRewardAmount {
      get { return _TournamentRewardAmount; }
      set { _TournamentRewardAmount = value; }
    }
    private string _TournamentRewardType = "";
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"TournamentRewardType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string TournamentRewardType {
      get { return _TournamentRewardType; }
      set { _TournamentRewardType = value; }
    }
    /// <summary>
    /// Optional double with default 0: a bonus of exactly 0 is omitted on write, and a missing
    /// field decodes back to 0.
    /// </summary>
    private double _TournamentRewardBonus = default(double);
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"TournamentRewardBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double TournamentRewardBonus {
      get { return _TournamentRewardBonus; }
      set { _TournamentRewardBonus = value; }
    }
    private pb::IExtension extensionObject = null;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardTournamentTicket")]
  public partial class RewardTournamentTicket : pb::IExtensible {
    /// <summary>
    /// All nine members are required and are written even at default values. The string member has
    /// no initializer, so it starts null until set.
    /// </summary>
    private long _TicketID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TicketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TicketID {
      get { return _TicketID; }
      set { _TicketID = value; }
    }
    private long _UserID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// Required enum written as its numeric value.
    /// </summary>
    private global::DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType _TicketType;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"TicketType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::DRAROVO.GoalOn.Frontend.Protocol.IncentiveRewardType TicketType {
      get { return _TicketType; }
      set { _TicketType = value; }
    }
    private int _TicketNum;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"TicketNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TicketNum {
      get { return _TicketNum; }
      set { _TicketNum = value; }
    }
    /// <summary>
    /// CreatedDate and ExpirationDate are raw longs; this file fixes no unit or epoch, so any
    /// conversion must match what the peer writes.
    /// </summary>
    private long _CreatedDate;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"CreatedDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long CreatedDate {
      get { return _CreatedDate; }
      set { _CreatedDate = value; }
    }
    /// <summary>
    /// IsDurable is an int, not a bool, so any integer passes through unchanged; nothing here maps
    /// it to true or false.
    /// </summary>
    private int _IsDurable;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"IsDurable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int IsDurable {
      get { return _IsDurable; }
      set { _IsDurable = value; }
    }
    private long _ExpirationDate;
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"ExpirationDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ExpirationDate {
      get { return _ExpirationDate; }
      set { _ExpirationDate = value; }
    }
    /// <summary>
    /// Required with no initializer, so it starts null, unlike TournamentDefinition.Description,
    /// which starts as "".
    /// </summary>
    private string _Description;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Description {
      get { return _Description; }
      set { _Description = value; }
    }
    /// <summary>
    /// MatchID is field 90 here, while the request and response contracts above use field 2 for the
    /// same name; each number belongs to its own contract only.
    /// </summary>
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private pb::IExtension extensionObject = null;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
