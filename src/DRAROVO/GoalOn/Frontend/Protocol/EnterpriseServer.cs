/*
 * Defines the protobuf-net message contracts for incentive features: a per-user flag, relief fund
 * payouts and claims, roulette and fortune roulette lookups and claims, and login reward entries.
 * Each class is a plain property bag. Its wire identity comes from the ProtoMember field numbers
 * and types, not from property names or Name strings, so peers stay compatible only while those
 * numbers and types stay the same. Required members are always written, even at zero. Optional
 * members with a DefaultValue are skipped when they equal that default, and they read back as that
 * default when absent. Every class implements IExtensible, so fields this side does not know are
 * kept in a lazily created extension object and written back out when the message is serialised
 * again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRAROVO.GoalOn.Frontend.Protocol {

    /// <summary>
    /// Carries one user's incentive flag as a bare int. Both members are required, so a Flag of 0
    /// is still sent as a key byte 0x10 followed by a value byte 0x00 rather than being omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserIncentiveFlagResponse")]
    public class GetUserIncentiveFlagResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encoded as a plain varint because of TwosComplement. An id of 300 takes two bytes (0xAC
        /// 0x02), while any negative value is sign-extended to ten bytes.
        /// </summary>
        private long _UserID;

        /// <summary>
        /// Field number 1 with varint wire type gives the key byte (1 &lt;&lt; 3) | 0 = 0x08. The
        /// Name string is not written in the binary encoding, so renaming it or the property leaves
        /// the bytes unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// The class puts no range on this int. Under TwosComplement a negative flag would cost ten
        /// bytes on the wire, while 0 to 127 fit in one.
        /// </summary>
        private int _Flag;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

        /// <summary>
        /// Starts null and is only allocated by the protobuf-net helper when an unknown field is
        /// read or an extension is requested with createIfMissing true. It is what lets
        /// unrecognised fields survive a read-then-write cycle.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the field by ref so the helper can store a newly created extension back into this
        /// instance. With createIfMissing false, a message that never held unknown fields gets null
        /// back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Payout notice naming a user and an amount. It has exactly the same tags and types as
    /// ClaimReliefFundRequest, so the bytes of one parse as the other; only the C# type tells them
    /// apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DoleOutReliefFundMessage")]
    public class DoleOutReliefFundMessage : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// A double, so fractional amounts round-trip exactly. Because it is required, an amount of
        /// 0.0 is still written.
        /// </summary>
        private double _Amount;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Claim for a relief fund amount on behalf of a user. The class itself places no range or sign
    /// rule on Amount; any such rule comes from the code that handles the message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimReliefFundRequest")]
    public class ClaimReliefFundRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private double _Amount;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Echoes the user and amount of a claim and adds the outcome code. It also carries an Account,
    /// which is present on the wire only when it was set before serialising.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimReliefFundResponse")]
    public class ClaimReliefFundResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private double _Amount;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// The enum is written as the varint of its underlying number, so renumbering
        /// ReliefFundClaimErrorCode members changes what peers read. Being required, even the zero
        /// member is sent.
        /// </summary>
        private ReliefFundClaimErrorCode _ErrorCode;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ReliefFundClaimErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// A nested message written length-prefixed under tag 4. With IsRequired false and
        /// DefaultValue(null), a null Account writes nothing and an absent one reads back as null,
        /// so consumers must check for null before use.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.Account _Account;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Holds only a required UserID. Its whole encoding is the key byte 0x08 followed by the id's
    /// varint; for id 300 that is three bytes in total.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserRouletteRequest")]
    public class GetUserRouletteRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reports a user's roulette state: which roulette, its level, two long claim times, and int
    /// counters for claimability and daily chances. All seven members are required, so zero values
    /// such as an IsClaimable of 0 are always emitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserRouletteResponse")]
    public class GetUserRouletteResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _RouletteID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RouletteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteID
        {
            get { return _RouletteID; }
            set { _RouletteID = value; }
        }

        /// <summary>
        /// Neither the unit nor the epoch of these times is fixed by this class. Only the raw long
        /// crosses the wire, so both ends must agree on how to read it.
        /// </summary>
        private long _LastClaimTime;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LastClaimTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LastClaimTime
        {
            get { return _LastClaimTime; }
            set { _LastClaimTime = value; }
        }

        private long _NextClaimTime;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NextClaimTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextClaimTime
        {
            get { return _NextClaimTime; }
            set { _NextClaimTime = value; }
        }

        /// <summary>
        /// An int rather than a bool, so any value round-trips. The class does not restrict it to 0
        /// or 1.
        /// </summary>
        private int _IsClaimable;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"IsClaimable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsClaimable
        {
            get { return _IsClaimable; }
            set { _IsClaimable = value; }
        }

        private int _DailyChances;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"DailyChances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DailyChances
        {
            get { return _DailyChances; }
            set { _DailyChances = value; }
        }

        private int _RouletteLevel;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"RouletteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteLevel
        {
            get { return _RouletteLevel; }
            set { _RouletteLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Selects a roulette by id for a user and a language. ClaimRouletteRequest and
    /// ClaimFortuneRouletteRequest reuse the same three-field layout at tags 1 to 3, so the bytes
    /// of all three are interchangeable.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRouletteRequest")]
    public class GetRouletteRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _RouletteID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RouletteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteID
        {
            get { return _RouletteID; }
            set { _RouletteID = value; }
        }

        /// <summary>
        /// LanguageType is sent as its numeric value, so both ends need the same enum numbering.
        /// Being required, the zero member is sent too.
        /// </summary>
        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns a roulette's items for a language together with its level. Items sits at tag 4,
    /// between Language and RouletteLevel; only the tag numbers decide the wire layout, not the
    /// order of the properties.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRouletteResponse")]
    public class GetRouletteResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private int _RouletteID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RouletteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteID
        {
            get { return _RouletteID; }
            set { _RouletteID = value; }
        }

        private LanguageType _Language;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        /// <summary>
        /// Readonly and created here, so Items is never null and has no setter. Protobuf-net fills
        /// it by adding each decoded RouletteItem. An empty list writes nothing, so empty and
        /// absent read back the same, and deserialising into an existing instance appends to
        /// whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RouletteItem> _Items = new global::System.Collections.Generic.List<RouletteItem>();

        [global::ProtoBuf.ProtoMember(4, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RouletteItem> Items
        {
            get { return _Items; }
        }

        private int _RouletteLevel;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"RouletteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteLevel
        {
            get { return _RouletteLevel; }
            set { _RouletteLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same tags and types as GetRouletteRequest. The bytes alone cannot say whether a lookup or a
    /// claim is meant; that must come from outside the message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimRouletteRequest")]
    public class ClaimRouletteRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _RouletteID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RouletteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteID
        {
            get { return _RouletteID; }
            set { _RouletteID = value; }
        }

        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Result of a roulette claim. The identifiers and language are echoed at tags 1 to 3 and the
    /// outcome sits at 4. The prize details are optional at 5 to 9, the times are optional at 20
    /// and 21, the counters are required at 30 and 31, and an optional Account sits at 40. Tags
    /// above 15 need two-byte keys.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimRouletteResponse")]
    public class ClaimRouletteResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _RouletteID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RouletteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteID
        {
            get { return _RouletteID; }
            set { _RouletteID = value; }
        }

        private LanguageType _Language;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        /// <summary>
        /// IncentiveErrorCode travels as its underlying number. It is required, so an outcome equal
        /// to the enum's zero value is still present on the wire.
        /// </summary>
        private IncentiveErrorCode _ErrorCode;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IncentiveErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// Optional with a zero default, so protobuf-net omits it when it is 0, and a reader that
        /// sees no tag 5 gets 0. A zero type and a missing one therefore cannot be told apart.
        /// </summary>
        private int _ClaimedPropType;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ClaimedPropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ClaimedPropType
        {
            get { return _ClaimedPropType; }
            set { _ClaimedPropType = value; }
        }

        /// <summary>
        /// Same default rule as ClaimedPropType: an amount of exactly 0.0 is not written and reads
        /// back as 0.0 when absent.
        /// </summary>
        private double _ClaimedPropAmount;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ClaimedPropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double ClaimedPropAmount
        {
            get { return _ClaimedPropAmount; }
            set { _ClaimedPropAmount = value; }
        }

        /// <summary>
        /// Initialised to string.Empty to match DefaultValue(""). An empty name is not written, and
        /// when the tag is absent the field keeps this empty string rather than becoming null.
        /// </summary>
        private string _ClaimedPropName = string.Empty;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ClaimedPropName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ClaimedPropName
        {
            get { return _ClaimedPropName; }
            set { _ClaimedPropName = value; }
        }

        /// <summary>
        /// Follows the same empty-string default as ClaimedPropName, so an absent icon id reads
        /// back as "" and never as null.
        /// </summary>
        private string _ClaimedPropIconID = string.Empty;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ClaimedPropIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ClaimedPropIconID
        {
            get { return _ClaimedPropIconID; }
            set { _ClaimedPropIconID = value; }
        }

        /// <summary>
        /// Same zero-default rule as ClaimedPropType. A position of 0 is dropped on the wire, so a
        /// reader cannot distinguish position 0 from no position.
        /// </summary>
        private int _ClaimedItemPosition;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ClaimedItemPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ClaimedItemPosition
        {
            get { return _ClaimedItemPosition; }
            set { _ClaimedItemPosition = value; }
        }

        /// <summary>
        /// Optional here, although the same field is required in GetUserRouletteResponse. A zero
        /// time is omitted, and tags 20 and 21 each need a two-byte key (160 and 168 as varints).
        /// </summary>
        private long _LastClaimTime;

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"LastClaimTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long LastClaimTime
        {
            get { return _LastClaimTime; }
            set { _LastClaimTime = value; }
        }

        private long _NextClaimTime;

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"NextClaimTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long NextClaimTime
        {
            get { return _NextClaimTime; }
            set { _NextClaimTime = value; }
        }

        /// <summary>
        /// Required at tag 30, so even 0 is written. That costs a two-byte key (240 encodes as 0xF0
        /// 0x01) plus one value byte.
        /// </summary>
        private int _IsClaimable;

        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"IsClaimable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsClaimable
        {
            get { return _IsClaimable; }
            set { _IsClaimable = value; }
        }

        /// <summary>
        /// Required at tag 31, whose key is 248 (0xF8 0x01). The fortune roulette claim response
        /// uses the same tag number for its DailyChances.
        /// </summary>
        private int _DailyChances;

        [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"DailyChances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DailyChances
        {
            get { return _DailyChances; }
            set { _DailyChances = value; }
        }

        /// <summary>
        /// Optional nested message at tag 40. Its key is (40 &lt;&lt; 3) | 2 = 322, a two-byte
        /// varint, followed by a length prefix and the Account bytes. A null Account writes none of
        /// this.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.Account _Account;

        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Requests the fortune roulettes for a user in a language. Unlike the single-roulette requests
    /// it has no RouletteID, so Language sits at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFortuneRoulettesRequest")]
    public class GetFortuneRoulettesRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds only a repeated list of FortuneRoulette messages. An empty list encodes to zero bytes
    /// and decodes back to an empty, non-null list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFortuneRoulettesResponse")]
    public class GetFortuneRoulettesResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created here, so callers change it through Add or Clear rather than
        /// replacing it. Each element is written as its own tag-1, length-delimited entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FortuneRoulette> _Roulettes = new global::System.Collections.Generic.List<FortuneRoulette>();

        [global::ProtoBuf.ProtoMember(1, Name=@"Roulettes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FortuneRoulette> Roulettes
        {
            get { return _Roulettes; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same user, roulette and language layout at tags 1 to 3 as GetRouletteRequest and
    /// ClaimRouletteRequest.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimFortuneRouletteRequest")]
    public class ClaimFortuneRouletteRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _RouletteID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RouletteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteID
        {
            get { return _RouletteID; }
            set { _RouletteID = value; }
        }

        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Fortune roulette claim result: a required outcome code at tag 1, optional prize details at
    /// tags 2 to 6, the required DailyChances at tag 31 and an optional Account at tag 8. It echoes
    /// no user, roulette or timing fields, and its tags differ from ClaimRouletteResponse, so the
    /// two responses are not wire-compatible.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimFortuneRouletteResponse")]
    public class ClaimFortuneRouletteResponse : global::ProtoBuf.IExtensible
    {
        private IncentiveErrorCode _ErrorCode;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IncentiveErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// Optional with a zero default at tag 2. The prize fields here carry the same
        /// omit-when-default behaviour as in ClaimRouletteResponse, but under tags 2 to 6 instead
        /// of 5 to 9.
        /// </summary>
        private int _ClaimedPropType;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ClaimedPropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ClaimedPropType
        {
            get { return _ClaimedPropType; }
            set { _ClaimedPropType = value; }
        }

        private double _ClaimedPropAmount;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ClaimedPropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double ClaimedPropAmount
        {
            get { return _ClaimedPropAmount; }
            set { _ClaimedPropAmount = value; }
        }

        /// <summary>
        /// Starts as string.Empty so that an absent tag 4 leaves an empty name rather than null,
        /// matching DefaultValue("").
        /// </summary>
        private string _ClaimedPropName = string.Empty;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ClaimedPropName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ClaimedPropName
        {
            get { return _ClaimedPropName; }
            set { _ClaimedPropName = value; }
        }

        private string _ClaimedPropIconID = string.Empty;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ClaimedPropIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ClaimedPropIconID
        {
            get { return _ClaimedPropIconID; }
            set { _ClaimedPropIconID = value; }
        }

        private int _ClaimedItemPosition;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ClaimedItemPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ClaimedItemPosition
        {
            get { return _ClaimedItemPosition; }
            set { _ClaimedItemPosition = value; }
        }

        /// <summary>
        /// Declared before Account but tagged 31, against Account's 8. Wire order and identity
        /// follow the tag numbers, so moving declarations changes nothing, while renumbering breaks
        /// peers.
        /// </summary>
        private int _DailyChances;

        [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"DailyChances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DailyChances
        {
            get { return _DailyChances; }
            set { _DailyChances = value; }
        }

        /// <summary>
        /// Optional. A null Account sends nothing, and a missing tag 8 reads back as null.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.Account _Account;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Describes one login day's reward: ids, value, display names, reward type, and int fields for
    /// claimability, day type and specialness. All nine members are required, so every one of them
    /// is always written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginReward")]
    public class LoginReward : global::ProtoBuf.IExtensible
    {
        private int _LoginDayID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LoginDayID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LoginDayID
        {
            get { return _LoginDayID; }
            set { _LoginDayID = value; }
        }

        private int _LoginRewardID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LoginRewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LoginRewardID
        {
            get { return _LoginRewardID; }
            set { _LoginRewardID = value; }
        }

        /// <summary>
        /// A required double, so a reward value of 0.0 is still sent rather than left to a default.
        /// </summary>
        private double _LoginRewardValue;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LoginRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double LoginRewardValue
        {
            get { return _LoginRewardValue; }
            set { _LoginRewardValue = value; }
        }

        /// <summary>
        /// Has no initializer, unlike the optional strings in the claim responses, so a new
        /// LoginReward holds null here until it is set.
        /// </summary>
        private string _LoginDayName;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LoginDayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LoginDayName
        {
            get { return _LoginDayName; }
            set { _LoginDayName = value; }
        }

        /// <summary>
        /// IncentiveRewardType is sent as its numeric value, so its numbering must match on both
        /// ends.
        /// </summary>
        private IncentiveRewardType _LoginRewardType;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LoginRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IncentiveRewardType LoginRewardType
        {
            get { return _LoginRewardType; }
            set { _LoginRewardType = value; }
        }

        /// <summary>
        /// Like LoginDayName, this starts as null on a new instance because no initializer is
        /// given.
        /// </summary>
        private string _LoginRewardName;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"LoginRewardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LoginRewardName
        {
            get { return _LoginRewardName; }
            set { _LoginRewardName = value; }
        }

        /// <summary>
        /// An int, not a bool, so any value round-trips. 0 is still written because the member is
        /// required.
        /// </summary>
        private int _Claimable;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Claimable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Claimable
        {
            get { return _Claimable; }
            set { _Claimable = value; }
        }

        private int _LoginDayType;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"LoginDayType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LoginDayType
        {
            get { return _LoginDayType; }
            set { _LoginDayType = value; }
        }

        /// <summary>
        /// Like Claimable, an int whose range the class does not limit; only the two ends' shared
        /// reading gives it meaning.
        /// </summary>
        private int _IsSpecial;

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"IsSpecial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsSpecial
        {
            get { return _IsSpecial; }
            set { _IsSpecial = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
