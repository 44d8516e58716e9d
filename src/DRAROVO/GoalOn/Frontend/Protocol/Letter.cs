/*
 * Declares plain data contracts that protobuf-net converts to and from the protocol buffer wire
 * format, with no logic beyond property storage. Outer messages nest inner ones:
 * GetLettersResponse holds Letter objects, each Letter holds LetterReward items, and
 * FortuneRoulette holds RouletteItem entries, so reading an outer message fills those inner lists
 * in a single pass. Request and response pairs share the user and subject fields, and each
 * response adds a result flag, an error code or returned data. On the wire each property is
 * identified only by its ProtoMember tag number, so tags must stay fixed while property names can
 * change. Every class implements IExtensible and keeps a store for fields that the reader does not
 * recognize.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {

	/// <summary>
	/// The contract name "Jackpot" is the message name protobuf-net reports for this type, for
	/// example in schema output. Encoded bytes carry only tag numbers and values, so renaming the
	/// class does not change data already sent or stored.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Jackpot")]
	public class Jackpot : global::ProtoBuf.IExtensible {
		/// <summary>
		/// protobuf-net uses the public parameterless constructor to create an empty instance and
		/// then reads fields into it. Any field the input does not set keeps its C# default of 0,
		/// false or null.
		/// </summary>
		public Jackpot() {}

		private long _JackpotID;
		/// <summary>
		/// Tag 1 with the varint wire type gives the key byte (1 &lt;&lt; 3) | 0 = 8. Tags up to 15
		/// keep the key to a single byte, and the two IDs hold the only tags below 10 in this
		/// class. IsRequired = true makes protobuf-net write the value even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"JackpotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long JackpotID {
			get { return _JackpotID; }
			set { _JackpotID = value; }
		}
		private long _MatchID;
		/// <summary>
		/// TwosComplement writes a long as a plain varint. A small positive ID takes one or two
		/// bytes, but a negative value such as -1 is sign-extended to 64 bits and always takes ten
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long MatchID {
			get { return _MatchID; }
			set { _MatchID = value; }
		}
		private double _Points;
		/// <summary>
		/// Points at tag 10 and the doubles at tags 11 to 13 have one-byte keys, because 13
		/// &lt;&lt; 3 = 104 is below 128. Each double takes a fixed eight bytes on the wire
		/// whatever its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Points {
			get { return _Points; }
			set { _Points = value; }
		}
		private double _GuaranteePoints;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"GuaranteePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double GuaranteePoints {
			get { return _GuaranteePoints; }
			set { _GuaranteePoints = value; }
		}
		private double _ExperiencePoints;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"ExperiencePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double ExperiencePoints {
			get { return _ExperiencePoints; }
			set { _ExperiencePoints = value; }
		}
		private double _RewardPoints;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"RewardPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double RewardPoints {
			get { return _RewardPoints; }
			set { _RewardPoints = value; }
		}
		private long _StartDateTime;
		/// <summary>
		/// From tag 16 upward the key needs two bytes. Tag 20 as a varint gives 20 &lt;&lt; 3 =
		/// 160, which is above 127 and so spills into a second varint byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"StartDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long StartDateTime {
			get { return _StartDateTime; }
			set { _StartDateTime = value; }
		}
		private long _EndDateTime;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"EndDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long EndDateTime {
			get { return _EndDateTime; }
			set { _EndDateTime = value; }
		}
		/// <summary>
		/// ClaimableDateTime is optional. With DefaultValue(0), protobuf-net omits it from the
		/// output whenever it is 0, and a reader that finds no tag 22 keeps this initializer's 0,
		/// so the receiver cannot tell an unset value from an explicit 0. The initializer and the
		/// attribute must agree, or an omitted field would read back as a value different from the
		/// one the writer assumed.
		/// </summary>
		private long _ClaimableDateTime = default(long);
		[global::System.ComponentModel.DefaultValue(default(long))]
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ClaimableDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ClaimableDateTime {
			get { return _ClaimableDateTime; }
			set { _ClaimableDateTime = value; }
		}
		private double _EligibleAmount;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"EligibleAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double EligibleAmount {
			get { return _EligibleAmount; }
			set { _EligibleAmount = value; }
		}
		/// <summary>
		/// Status is written as the varint of the enum's underlying number. Reordering
		/// JackpotStatus members that lack explicit values changes those numbers and therefore what
		/// other peers read. A negative member would take ten bytes, like a negative long.
		/// </summary>
		private JackpotStatus _Status;
		[global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public JackpotStatus Status {
			get { return _Status; }
			set { _Status = value; }
		}
		/// <summary>
		/// ModifyTime follows the same omit-when-zero rule as ClaimableDateTime. Its attributes are
		/// listed in the opposite order, which has no effect on serialization.
		/// </summary>
		private long _ModifyTime = default(long);
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"ModifyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long ModifyTime {
			get { return _ModifyTime; }
			set { _ModifyTime = value; }
		}
		private bool _IsClaimed;
		/// <summary>
		/// A bool uses the Default format and is sent as a one-byte varint, 1 for true and 0 for
		/// false. Because the field is required, false is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"IsClaimed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsClaimed {
			get { return _IsClaimed; }
			set { _IsClaimed = value; }
		}
		private double _CliamedPoints;
		[global::ProtoBuf.ProtoMember(51, IsRequired = true, Name=@"CliamedPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double CliamedPoints {
			get { return _CliamedPoints; }
			set { _CliamedPoints = value; }
		}
		/// <summary>
		/// RewardType is typed as the IncentiveRewardType enum here, while
		/// RegistrationReward.RewardType below is a plain int. Both are varints on the wire, so
		/// only the C# type differs.
		/// </summary>
		private IncentiveRewardType _RewardType;
		[global::ProtoBuf.ProtoMember(52, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public IncentiveRewardType RewardType {
			get { return _RewardType; }
			set { _RewardType = value; }
		}
		/// <summary>
		/// BetFlag is the third optional member in this class. It is omitted when 0 and reads back
		/// as 0 when absent.
		/// </summary>
		private int _BetFlag = default(int);
		[global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"BetFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int BetFlag {
			get { return _BetFlag; }
			set { _BetFlag = value; }
		}

		/// <summary>
		/// Holds any input fields whose tags this class does not declare, so a message that is read
		/// and then written again keeps them. The field stays null until the store is requested
		/// with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The explicit interface implementation keeps this method off Jackpot's public members.
		/// Extensible.GetExtensionObject fills the ref field on demand, creating the store only
		/// when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// RegistrationReward numbers its tags from 10 in steps of 10. Gaps between tag numbers cost
	/// nothing on the wire and allow new fields to be given tags between the existing ones.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegistrationReward")]
	public class RegistrationReward : global::ProtoBuf.IExtensible {
		public RegistrationReward() {}
		
		private long _RewardID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"RewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long RewardID {
			get { return _RewardID; }
			set { _RewardID = value; }
		}
		/// <summary>
		/// RewardType is a bare int rather than an enum, so any value, including one with no named
		/// meaning, passes through unchecked.
		/// </summary>
		private int _RewardType;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RewardType {
			get { return _RewardType; }
			set { _RewardType = value; }
		}
		private double _RewardValue;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"RewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double RewardValue {
			get { return _RewardValue; }
			set { _RewardValue = value; }
		}
		private string _RewardName;
		/// <summary>
		/// Strings use the Default format: a UTF-8, length-delimited field. A five-character ASCII
		/// name under tag 40 takes two key bytes (40 &lt;&lt; 3 | 2 = 322), one length byte and
		/// five data bytes, eight bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"RewardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string RewardName {
			get { return _RewardName; }
			set { _RewardName = value; }
		}
		private string _RewardIconID;
		[global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"RewardIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string RewardIconID {
			get { return _RewardIconID; }
			set { _RewardIconID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// RouletteItem is the element type of FortuneRoulette.Items, and each instance is encoded
	/// there as a nested message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RouletteItem")]
	public class RouletteItem : global::ProtoBuf.IExtensible {
		public RouletteItem() {}
		
		private int _RouletteID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RouletteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RouletteID {
			get { return _RouletteID; }
			set { _RouletteID = value; }
		}
		private int _PropType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PropType {
			get { return _PropType; }
			set { _PropType = value; }
		}
		private string _PropName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PropName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PropName {
			get { return _PropName; }
			set { _PropName = value; }
		}
		private double _PropAmount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double PropAmount {
			get { return _PropAmount; }
			set { _PropAmount = value; }
		}
		/// <summary>
		/// ItemPosition and ItemWeight are stored as given. Nothing in this class checks that
		/// positions are unique, that weights are positive, or that they sum to any total.
		/// </summary>
		private int _ItemPosition;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ItemPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ItemPosition {
			get { return _ItemPosition; }
			set { _ItemPosition = value; }
		}
		private double _ItemWeight;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ItemWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double ItemWeight {
			get { return _ItemWeight; }
			set { _ItemWeight = value; }
		}
		private string _PropIconID;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"PropIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PropIconID {
			get { return _PropIconID; }
			set { _PropIconID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// FortuneRoulette carries limits (DailyChances, BetLimit, MinVipLevel, MinLevel) and an enable
	/// flag alongside its Items. This class only stores these values and enforces none of them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FortuneRoulette")]
	public class FortuneRoulette : global::ProtoBuf.IExtensible {
		public FortuneRoulette() {}
		
		private int _RouletteID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RouletteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RouletteID {
			get { return _RouletteID; }
			set { _RouletteID = value; }
		}
		private int _DailyChances;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"DailyChances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DailyChances {
			get { return _DailyChances; }
			set { _DailyChances = value; }
		}
		private long _BetLimit;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"BetLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long BetLimit {
			get { return _BetLimit; }
			set { _BetLimit = value; }
		}
		/// <summary>
		/// The list is created once and has no setter, so protobuf-net adds each decoded
		/// RouletteItem to this instance. An empty list writes nothing, and a message without tag 4
		/// reads back as an empty list, never null. Merging input into an object that already has
		/// items adds to those items rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RouletteItem> _Items = new global::System.Collections.Generic.List<RouletteItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RouletteItem> Items {
			get { return _Items; }
		}
		
		private int _RouletteLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"RouletteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RouletteLevel {
			get { return _RouletteLevel; }
			set { _RouletteLevel = value; }
		}
		private bool _IsEnable;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"IsEnable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsEnable {
			get { return _IsEnable; }
			set { _IsEnable = value; }
		}
		private int _MinVipLevel;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"MinVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MinVipLevel {
			get { return _MinVipLevel; }
			set { _MinVipLevel = value; }
		}
		private int _MinLevel;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"MinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MinLevel {
			get { return _MinLevel; }
			set { _MinLevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Letter is the element type of both lists in GetLettersResponse. Each letter carries its own
	/// reward items and its match and tournament references.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Letter")]
	public class Letter : global::ProtoBuf.IExtensible {
		public Letter() {}
		
		private int _ID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID {
			get { return _ID; }
			set { _ID = value; }
		}
		private string _Title;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Title {
			get { return _Title; }
			set { _Title = value; }
		}
		private string _Content;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Content {
			get { return _Content; }
			set { _Content = value; }
		}
		private long _CreatedTime;
		[global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"CreatedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long CreatedTime {
			get { return _CreatedTime; }
			set { _CreatedTime = value; }
		}
		private LetterType _Type;
		[global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LetterType Type {
			get { return _Type; }
			set { _Type = value; }
		}
		/// <summary>
		/// Nothing in this class ties RewardStatus to LetterRewards. A letter can report any claim
		/// status with any number of rewards, including none.
		/// </summary>
		private LetterRewardClaimStatus _RewardStatus;
		[global::ProtoBuf.ProtoMember(51, IsRequired = true, Name=@"RewardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LetterRewardClaimStatus RewardStatus {
			get { return _RewardStatus; }
			set { _RewardStatus = value; }
		}
		/// <summary>
		/// Each LetterReward is written as a separate length-delimited entry under tag 52, in list
		/// order, and is read back in that order. The same append-only list rules as
		/// FortuneRoulette.Items apply.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LetterReward> _LetterRewards = new global::System.Collections.Generic.List<LetterReward>();
		[global::ProtoBuf.ProtoMember(52, Name=@"LetterRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LetterReward> LetterRewards {
			get { return _LetterRewards; }
		}
		
		/// <summary>
		/// These three fields are required, so MatchID and TournamentID are written as 0 even on
		/// letters where no match applies. Readers therefore always see a value rather than an
		/// absent field.
		/// </summary>
		private LetterGotoMatchType _GotoMatchType;
		[global::ProtoBuf.ProtoMember(53, IsRequired = true, Name=@"GotoMatchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LetterGotoMatchType GotoMatchType {
			get { return _GotoMatchType; }
			set { _GotoMatchType = value; }
		}
		private long _MatchID;
		[global::ProtoBuf.ProtoMember(54, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long MatchID {
			get { return _MatchID; }
			set { _MatchID = value; }
		}
		private long _TournamentID;
		[global::ProtoBuf.ProtoMember(55, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long TournamentID {
			get { return _TournamentID; }
			set { _TournamentID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// GetLettersRequest identifies the user, the client platform and the language, and adds
	/// LastReadTime. Every field is required, so all four are always encoded.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLettersRequest")]
	public class GetLettersRequest : global::ProtoBuf.IExtensible {
		public GetLettersRequest() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		private ClientPlatform _Platform;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ClientPlatform Platform {
			get { return _Platform; }
			set { _Platform = value; }
		}
		private LanguageType _Language;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LanguageType Language {
			get { return _Language; }
			set { _Language = value; }
		}
		/// <summary>
		/// This class fixes no unit for LastReadTime. As a plain varint, values up to 2^35 - 1 fit
		/// in five bytes, and larger ones need more.
		/// </summary>
		private long _LastReadTime;
		[global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"LastReadTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long LastReadTime {
			get { return _LastReadTime; }
			set { _LastReadTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Letters are split across two repeated fields, tag 10 and tag 20. A Letter placed in both
	/// lists is serialized twice, and reading produces two separate Letter objects.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLettersResponse")]
	public class GetLettersResponse : global::ProtoBuf.IExtensible {
		public GetLettersResponse() {}
		
		/// <summary>
		/// Both lists start empty and stay non-null after reading, even when the sender had no
		/// letters of either kind.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Letter> _PublicLetters = new global::System.Collections.Generic.List<Letter>();
		[global::ProtoBuf.ProtoMember(10, Name=@"PublicLetters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Letter> PublicLetters {
			get { return _PublicLetters; }
		}
		
		private readonly global::System.Collections.Generic.List<Letter> _PrivateLetters = new global::System.Collections.Generic.List<Letter>();
		[global::ProtoBuf.ProtoMember(20, Name=@"PrivateLetters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Letter> PrivateLetters {
			get { return _PrivateLetters; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// RegisterDeviceRequest sends the user ID, the device token and the platform under tags 10, 20
	/// and 30.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterDeviceRequest")]
	public class RegisterDeviceRequest : global::ProtoBuf.IExtensible {
		public RegisterDeviceRequest() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		/// <summary>
		/// DeviceToken is stored as given, with no length or format check in this class.
		/// </summary>
		private string _DeviceToken;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"DeviceToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DeviceToken {
			get { return _DeviceToken; }
			set { _DeviceToken = value; }
		}
		private ClientPlatform _Platform;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ClientPlatform Platform {
			get { return _Platform; }
			set { _Platform = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// RegisterDeviceResponse reuses the request's tags 10, 20 and 30 for the same fields and adds
	/// Success at tag 40. Because of this shared numbering, the bytes of a request decode as a
	/// response with Success left false.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterDeviceResponse")]
	public class RegisterDeviceResponse : global::ProtoBuf.IExtensible {
		public RegisterDeviceResponse() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		private string _DeviceToken;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"DeviceToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DeviceToken {
			get { return _DeviceToken; }
			set { _DeviceToken = value; }
		}
		private ClientPlatform _Platform;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ClientPlatform Platform {
			get { return _Platform; }
			set { _Platform = value; }
		}
		private bool _Success;
		[global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Success {
			get { return _Success; }
			set { _Success = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// ChangeLanguageRequest pairs a user ID with the chosen LanguageType, both required and both
	/// encoded as varints.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeLanguageRequest")]
	public class ChangeLanguageRequest : global::ProtoBuf.IExtensible {
		public ChangeLanguageRequest() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		private LanguageType _Language;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LanguageType Language {
			get { return _Language; }
			set { _Language = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// ChangeLanguageResponse repeats the request's tags 10 and 20 and adds Success at tag 30, so
	/// an absent Success reads as false.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeLanguageResponse")]
	public class ChangeLanguageResponse : global::ProtoBuf.IExtensible {
		public ChangeLanguageResponse() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		private LanguageType _Language;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LanguageType Language {
			get { return _Language; }
			set { _Language = value; }
		}
		private bool _Success;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Success {
			get { return _Success; }
			set { _Success = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// LetterReward carries its own LetterID even when it travels inside a Letter's LetterRewards
	/// list. Nothing here keeps the two IDs equal, and Letter.ID is an int while this field is a
	/// long.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LetterReward")]
	public class LetterReward : global::ProtoBuf.IExtensible {
		public LetterReward() {}
		
		private long _LetterID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LetterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long LetterID {
			get { return _LetterID; }
			set { _LetterID = value; }
		}
		private int _PropType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PropType {
			get { return _PropType; }
			set { _PropType = value; }
		}
		/// <summary>
		/// Denomination is a double, so it is a fixed eight bytes on the wire. As with the other
		/// doubles here, amounts that are not exact binary fractions, such as 0.1, are stored
		/// approximately.
		/// </summary>
		private double _Denomination;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Denomination {
			get { return _Denomination; }
			set { _Denomination = value; }
		}
		private string _PropName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PropName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PropName {
			get { return _PropName; }
			set { _PropName = value; }
		}
		private string _IconID;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"IconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string IconID {
			get { return _IconID; }
			set { _IconID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// LetterID is a long here, while Letter.ID is an int. Both are varints, so a non-negative
	/// letter ID read from a Letter decodes unchanged when placed into this field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimLetterRewardRequest")]
	public class ClaimLetterRewardRequest : global::ProtoBuf.IExtensible {
		public ClaimLetterRewardRequest() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		private long _LetterID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LetterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long LetterID {
			get { return _LetterID; }
			set { _LetterID = value; }
		}
		private LanguageType _Language;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LanguageType Language {
			get { return _Language; }
			set { _Language = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// ClaimLetterRewardResponse returns the claimed letter's IDs, an ErrorCode enum, a nested
	/// Account message and a Package list. Tags 1 to 5 all fit one-byte keys.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimLetterRewardResponse")]
	public class ClaimLetterRewardResponse : global::ProtoBuf.IExtensible {
		public ClaimLetterRewardResponse() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		private long _LetterID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LetterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long LetterID {
			get { return _LetterID; }
			set { _LetterID = value; }
		}
		private ClaimLetterRewardResult _ErrorCode;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ClaimLetterRewardResult ErrorCode {
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}
		private Account _Account;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Account Account {
			get { return _Account; }
			set { _Account = value; }
		}
		/// <summary>
		/// Package follows the same rules as the other repeated message fields: each PackageProp is
		/// a separate tag-5 entry, the list is never null after reading, and merging adds to
		/// existing entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PackageProp> _Package = new global::System.Collections.Generic.List<PackageProp>();
		[global::ProtoBuf.ProtoMember(5, Name=@"Package", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PackageProp> Package {
			get { return _Package; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// DeleteLetterRequest names one user and any number of letter IDs to act on in a single
	/// message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteLetterRequest")]
	public class DeleteLetterRequest : global::ProtoBuf.IExtensible {
		public DeleteLetterRequest() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		/// <summary>
		/// The list is not packed, so each ID is written with its own key. For example, IDs 5, 6
		/// and 7 take six bytes: key byte 16 (2 &lt;&lt; 3) plus one value byte for each. Duplicate
		/// IDs are kept as separate entries, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _LetterIDs = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(2, Name=@"LetterIDs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> LetterIDs {
			get { return _LetterIDs; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
