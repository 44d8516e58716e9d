#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRAROVO.GoalOn.Frontend.Protocol {

    /// <summary>
    /// All three fields are required, so protobuf-net writes ClientID, ClubID and Tab even when
    /// they hold 0. An instance built with the parameterless constructor and no setters still
    /// serializes as three zero-valued fields, and a receiver always finds all three keys.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DestoryClub")]
    public class DestoryClub : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor before assigning
        /// fields read from the stream. Until its tag is read, each property keeps its type default
        /// of 0.
        /// </summary>
        public DestoryClub() {}

        /// <summary>
        /// The backing field is the only state, and the property neither validates nor transforms
        /// it. A varint field's key is (tag &lt;&lt; 3) | 0, so tag 10 gives 80, which fits in one
        /// byte. Tag 20 gives 160, which is above 127 and so takes two key bytes.
        /// </summary>
        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private long _ClubID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        /// <summary>
        /// TwosComplement writes an int as a plain varint without zigzag. A non-negative Tab such
        /// as 3 takes one byte, but a negative value is sign-extended and takes ten bytes.
        /// </summary>
        private int _Tab;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Tab", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Tab
        {
            get { return _Tab; }
            set { _Tab = value; }
        }
        /// <summary>
        /// This holds fields whose tags the class does not declare. It stays null until
        /// GetExtensionObject is called with createIfMissing true, which happens when such a field
        /// arrives. Its contents are written back out on reserialization, so unknown data from the
        /// sender survives a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The ref parameter lets the shared helper create and store the extension in this
        /// instance's field. Called with createIfMissing false, the helper only reads the field and
        /// allocates nothing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// ClubID is declared first but carries tag 40, the highest in this message. protobuf-net
    /// matches members by tag, so reordering the properties in source changes nothing. Renumbering
    /// any tag breaks compatibility with a peer still using the old number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromoteMember")]
    public class PromoteMember : global::ProtoBuf.IExtensible
    {
        public PromoteMember() {}

        private long _ClubID;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private long _MemberID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MemberID
        {
            get { return _MemberID; }
            set { _MemberID = value; }
        }
        /// <summary>
        /// Title is a raw int with no enum mapping here. Any value the sender sets is carried
        /// through as is, including negatives, which cost ten bytes.
        /// </summary>
        private int _Title;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The identifiers use different tags than in PromoteMember: ClubID is 20 here versus 40 there,
    /// and MemberID is 30 versus 20. Reading PromoteMember bytes as this type would not fail on
    /// tags. ClubID would receive the member identifier, MemberID would receive Title, and tag 40
    /// would land in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveClubMember")]
    public class RemoveClubMember : global::ProtoBuf.IExtensible
    {
        public RemoveClubMember() {}

        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private long _ClubID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private long _MemberID;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MemberID
        {
            get { return _MemberID; }
            set { _MemberID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This message carries only the two identifiers, at tags 10 and 20. For example, ClientID 5
    /// and ClubID 7 serialize to five bytes. That is one key byte (80) plus one value byte for
    /// ClientID, then two key bytes (160 as a varint) plus one value byte for ClubID.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuitClub")]
    public class QuitClub : global::ProtoBuf.IExtensible
    {
        public QuitClub() {}

        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private long _ClubID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Fund is the only fractional value among the requests. The contract applies no rounding or
    /// range check, so zero or negative amounts serialize like any other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateClub")]
    public class DonateClub : global::ProtoBuf.IExtensible
    {
        public DonateClub() {}

        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private long _ClubID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private double _Fund;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Fund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Fund
        {
            get { return _Fund; }
            set { _Fund = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The reply pairs an error code with a full Club snapshot. Club is written as a
    /// length-delimited nested message. Its key is (20 &lt;&lt; 3) | 2 = 162, followed by the byte
    /// length and then all of Club's own fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateClubResult")]
    public class DonateClubResult : global::ProtoBuf.IExtensible
    {
        public DonateClubResult() {}

        /// <summary>
        /// The enum is encoded as a varint of its underlying numeric value. Reordering or
        /// renumbering its members changes what a peer decodes.
        /// </summary>
        private DonateClubErrorCode _ErrorCode;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DonateClubErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// DataFormat.Default on a class-typed member means the nested Club is written using its
        /// own contract. Every tag declared in Club therefore appears inside this field's
        /// length-delimited block.
        /// </summary>
        private Club _Club;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Club", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Club Club
        {
            get { return _Club; }
            set { _Club = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This has the same tag layout as QuitClub, with ClientID at 10 and ClubID at 20. For equal
    /// values the two payloads are byte-identical, and nothing in the bytes tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimClubTicket")]
    public class ClaimClubTicket : global::ProtoBuf.IExtensible
    {
        public ClaimClubTicket() {}

        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private long _ClubID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The reply uses ClaimClubIncentiveErrorCode as its error type. Tag 20 holds a ClubMember
    /// sub-message rather than a Club, with key (20 &lt;&lt; 3) | 2 = 162 followed by its length.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimClubTicketResult")]
    public class ClaimClubTicketResult : global::ProtoBuf.IExtensible
    {
        public ClaimClubTicketResult() {}

        private ClaimClubIncentiveErrorCode _ErrorCode;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ClaimClubIncentiveErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private ClubMember _Member;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ClubMember Member
        {
            get { return _Member; }
            set { _Member = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The layout matches DonateClubResult, with an error code at tag 10 and a nested Club at tag
    /// 20. Only the enum type differs, so the two replies share one wire shape.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeClubResult")]
    public class ChangeClubResult : global::ProtoBuf.IExtensible
    {
        public ChangeClubResult() {}

        private ChangeClubErrorCode _ErrorCode;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChangeClubErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private Club _Club;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Club", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Club Club
        {
            get { return _Club; }
            set { _Club = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Both thresholds are plain required ints, and the message carries no identifiers. A
    /// requirement of 0 is still written explicitly rather than omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClubCreateRequirement")]
    public class ClubCreateRequirement : global::ProtoBuf.IExtensible
    {
        public ClubCreateRequirement() {}

        /// <summary>
        /// As a TwosComplement varint, values below 128 take one byte. A value such as 1000 takes
        /// two bytes, since 1000 needs ten bits and each varint byte holds seven.
        /// </summary>
        private int _Balance;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Balance
        {
            get { return _Balance; }
            set { _Balance = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The message mixes varint identifiers with length-delimited strings. For a string the key is
    /// (tag &lt;&lt; 3) | 2, so MemberName at tag 30 gets key 242 and ModifierName at tag 50 gets
    /// 402, each taking two key bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnMemberStatusChanged")]
    public class OnMemberStatusChanged : global::ProtoBuf.IExtensible
    {
        public OnMemberStatusChanged() {}

        private long _ClubID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private long _MemberID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MemberID
        {
            get { return _MemberID; }
            set { _MemberID = value; }
        }
        /// <summary>
        /// DataFormat.Default writes the string as UTF-8 behind a length prefix. A five-character
        /// ASCII name costs two key bytes, one length byte and five data bytes, eight in all.
        /// </summary>
        private string _MemberName;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MemberName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MemberName
        {
            get { return _MemberName; }
            set { _MemberName = value; }
        }
        /// <summary>
        /// Status is a raw int with no enum mapping in this contract. Whatever integer the sender
        /// sets reaches the receiver unchanged.
        /// </summary>
        private int _Status;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private string _ModifierName;
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"ModifierName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ModifierName
        {
            get { return _ModifierName; }
            set { _ModifierName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The tag layout is identical to OnMemberStatusChanged, and only the name of tag 40 differs
    /// (MemberTitle versus Status). The two messages serialize to the same bytes for the same
    /// values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnMemberTitleChanged")]
    public class OnMemberTitleChanged : global::ProtoBuf.IExtensible
    {
        public OnMemberTitleChanged() {}

        private long _ClubID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private long _MemberID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MemberID
        {
            get { return _MemberID; }
            set { _MemberID = value; }
        }
        private string _MemberName;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MemberName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MemberName
        {
            get { return _MemberName; }
            set { _MemberName = value; }
        }
        private int _MemberTitle;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"MemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MemberTitle
        {
            get { return _MemberTitle; }
            set { _MemberTitle = value; }
        }
        private string _ModifierName;
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"ModifierName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ModifierName
        {
            get { return _ModifierName; }
            set { _ModifierName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 10 to 30 match the other member messages. Tag 40 here holds a double instead of an int,
    /// so bytes from one of the int-valued messages do not carry over to this type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnMemberDonatedCoins")]
    public class OnMemberDonatedCoins : global::ProtoBuf.IExtensible
    {
        public OnMemberDonatedCoins() {}

        private long _ClubID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private long _MemberID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MemberID
        {
            get { return _MemberID; }
            set { _MemberID = value; }
        }
        private string _MemberName;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MemberName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MemberName
        {
            get { return _MemberName; }
            set { _MemberName = value; }
        }
        private double _DonateCoins;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"DonateCoins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double DonateCoins
        {
            get { return _DonateCoins; }
            set { _DonateCoins = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This is the largest record. Its tags step by 10 from 10 to 80, jump to 150, and continue by
    /// 10 to 370. All fields are required except ClubLevel, GetTicketDuration and MaxGetTicketNum,
    /// which are optional with default 0. Every tag above 15 needs two key bytes, so only ClubID
    /// has a one-byte key.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Club")]
    public class Club : global::ProtoBuf.IExtensible
    {
        public Club() {}

        private long _ClubID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private string _ClubName;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ClubName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClubName
        {
            get { return _ClubName; }
            set { _ClubName = value; }
        }
        private long _CreatorID;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"CreatorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CreatorID
        {
            get { return _CreatorID; }
            set { _CreatorID = value; }
        }
        private long _CreateDate;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"CreateDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }
        /// <summary>
        /// Because the field is optional and DefaultValue is 0, protobuf-net skips writing it when
        /// it holds 0. A reader missing the field keeps the initializer, so absent and zero look
        /// the same. The initializer and the attribute must agree. For example, an initializer of 1
        /// with DefaultValue 0 means a writer holding 0 omits the field and the reader then sees 1.
        /// </summary>
        private int _ClubLevel = default(int);
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"ClubLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ClubLevel
        {
            get { return _ClubLevel; }
            set { _ClubLevel = value; }
        }
        /// <summary>
        /// The same omission rule applies. A zero duration is not sent, and a reader gets 0 from
        /// the initializer.
        /// </summary>
        private long _GetTicketDuration = default(long);
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"GetTicketDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long GetTicketDuration
        {
            get { return _GetTicketDuration; }
            set { _GetTicketDuration = value; }
        }
        /// <summary>
        /// MaxGetTicketNum is optional like the two fields above it. Only non-zero values occupy
        /// bytes on the wire.
        /// </summary>
        private int _MaxGetTicketNum = default(int);
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"MaxGetTicketNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MaxGetTicketNum
        {
            get { return _MaxGetTicketNum; }
            set { _MaxGetTicketNum = value; }
        }
        /// <summary>
        /// Unlike its three optional neighbours, MaxMemberNum is required, so a 0 is still written
        /// explicitly.
        /// </summary>
        private int _MaxMemberNum;
        [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"MaxMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxMemberNum
        {
            get { return _MaxMemberNum; }
            set { _MaxMemberNum = value; }
        }
        /// <summary>
        /// Tag 150 with the length-delimited wire type gives key (150 &lt;&lt; 3) | 2 = 1202, which
        /// is a two-byte varint.
        /// </summary>
        private string _AvatarID;
        [global::ProtoBuf.ProtoMember(150, IsRequired = true, Name=@"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AvatarID
        {
            get { return _AvatarID; }
            set { _AvatarID = value; }
        }
        private string _AvatarCustomization;
        [global::ProtoBuf.ProtoMember(160, IsRequired = true, Name=@"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AvatarCustomization
        {
            get { return _AvatarCustomization; }
            set { _AvatarCustomization = value; }
        }
        /// <summary>
        /// DonateNum is a double while the two thresholds that follow are long. Comparing them in
        /// C# converts the long to double.
        /// </summary>
        private double _DonateNum;
        [global::ProtoBuf.ProtoMember(170, IsRequired = true, Name=@"DonateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double DonateNum
        {
            get { return _DonateNum; }
            set { _DonateNum = value; }
        }
        private long _NextLevelRequiredDonateNum;
        [global::ProtoBuf.ProtoMember(180, IsRequired = true, Name=@"NextLevelRequiredDonateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextLevelRequiredDonateNum
        {
            get { return _NextLevelRequiredDonateNum; }
            set { _NextLevelRequiredDonateNum = value; }
        }
        private long _CurrentLevelMinDonateNum;
        [global::ProtoBuf.ProtoMember(190, IsRequired = true, Name=@"CurrentLevelMinDonateNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CurrentLevelMinDonateNum
        {
            get { return _CurrentLevelMinDonateNum; }
            set { _CurrentLevelMinDonateNum = value; }
        }
        private int _LowestUserLevel;
        [global::ProtoBuf.ProtoMember(200, IsRequired = true, Name=@"LowestUserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LowestUserLevel
        {
            get { return _LowestUserLevel; }
            set { _LowestUserLevel = value; }
        }
        private string _ClubDesc;
        [global::ProtoBuf.ProtoMember(210, IsRequired = true, Name=@"ClubDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClubDesc
        {
            get { return _ClubDesc; }
            set { _ClubDesc = value; }
        }
        /// <summary>
        /// This is an int, not a bool. Any integer the sender sets is transmitted, and the contract
        /// does not restrict it to 0 or 1.
        /// </summary>
        private int _Didmissed;
        [global::ProtoBuf.ProtoMember(220, IsRequired = true, Name=@"Didmissed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Didmissed
        {
            get { return _Didmissed; }
            set { _Didmissed = value; }
        }
        private long _ApplyDismisseDate;
        [global::ProtoBuf.ProtoMember(230, IsRequired = true, Name=@"ApplyDismisseDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ApplyDismisseDate
        {
            get { return _ApplyDismisseDate; }
            set { _ApplyDismisseDate = value; }
        }
        private string _ClubAnnouncement;
        [global::ProtoBuf.ProtoMember(240, IsRequired = true, Name=@"ClubAnnouncement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClubAnnouncement
        {
            get { return _ClubAnnouncement; }
            set { _ClubAnnouncement = value; }
        }
        private int _WinTournamentsTimes;
        [global::ProtoBuf.ProtoMember(250, IsRequired = true, Name=@"WinTournamentsTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WinTournamentsTimes
        {
            get { return _WinTournamentsTimes; }
            set { _WinTournamentsTimes = value; }
        }
        /// <summary>
        /// ClubCoins and ClubExperience are doubles, while the cost and requirement fields further
        /// down are int or long. Code comparing them mixes numeric types.
        /// </summary>
        private double _ClubCoins;
        [global::ProtoBuf.ProtoMember(260, IsRequired = true, Name=@"ClubCoins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double ClubCoins
        {
            get { return _ClubCoins; }
            set { _ClubCoins = value; }
        }
        private double _ClubExperience;
        [global::ProtoBuf.ProtoMember(270, IsRequired = true, Name=@"ClubExperience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double ClubExperience
        {
            get { return _ClubExperience; }
            set { _ClubExperience = value; }
        }
        /// <summary>
        /// This class does not tie ClubMemberNum to MaxMemberNum or NextMaxMemberNum. A message
        /// where the member count exceeds the maximum still serializes and deserializes without
        /// error.
        /// </summary>
        private int _ClubMemberNum;
        [global::ProtoBuf.ProtoMember(280, IsRequired = true, Name=@"ClubMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClubMemberNum
        {
            get { return _ClubMemberNum; }
            set { _ClubMemberNum = value; }
        }
        private int _ClubLevelCanUpgrade;
        [global::ProtoBuf.ProtoMember(290, IsRequired = true, Name=@"ClubLevelCanUpgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClubLevelCanUpgrade
        {
            get { return _ClubLevelCanUpgrade; }
            set { _ClubLevelCanUpgrade = value; }
        }
        private string _CreatorName;
        [global::ProtoBuf.ProtoMember(300, IsRequired = true, Name=@"CreatorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CreatorName
        {
            get { return _CreatorName; }
            set { _CreatorName = value; }
        }
        private int _OnlineNum;
        [global::ProtoBuf.ProtoMember(310, IsRequired = true, Name=@"OnlineNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OnlineNum
        {
            get { return _OnlineNum; }
            set { _OnlineNum = value; }
        }
        private int _NextMaxMemberNum;
        [global::ProtoBuf.ProtoMember(320, IsRequired = true, Name=@"NextMaxMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NextMaxMemberNum
        {
            get { return _NextMaxMemberNum; }
            set { _NextMaxMemberNum = value; }
        }
        /// <summary>
        /// This cost is an int, while the ClubCoins balance it would be compared against is a
        /// double.
        /// </summary>
        private int _UpgradeClubCapacityNeedCoins;
        [global::ProtoBuf.ProtoMember(330, IsRequired = true, Name=@"UpgradeClubCapacityNeedCoins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UpgradeClubCapacityNeedCoins
        {
            get { return _UpgradeClubCapacityNeedCoins; }
            set { _UpgradeClubCapacityNeedCoins = value; }
        }
        private long _DismissedDuration;
        [global::ProtoBuf.ProtoMember(340, IsRequired = true, Name=@"DismissedDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long DismissedDuration
        {
            get { return _DismissedDuration; }
            set { _DismissedDuration = value; }
        }
        private long _NextExperienceRequiredNum;
        [global::ProtoBuf.ProtoMember(350, IsRequired = true, Name=@"NextExperienceRequiredNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextExperienceRequiredNum
        {
            get { return _NextExperienceRequiredNum; }
            set { _NextExperienceRequiredNum = value; }
        }
        private int _EveryDayMaxDonateTimes;
        [global::ProtoBuf.ProtoMember(360, IsRequired = true, Name=@"EveryDayMaxDonateTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EveryDayMaxDonateTimes
        {
            get { return _EveryDayMaxDonateTimes; }
            set { _EveryDayMaxDonateTimes = value; }
        }
        /// <summary>
        /// Tag 370, the highest here, gives varint key (370 &lt;&lt; 3) | 0 = 2960. That still fits
        /// in two bytes, since every tag up to 2047 keeps a two-byte key.
        /// </summary>
        private int _ManagerNum;
        [global::ProtoBuf.ProtoMember(370, IsRequired = true, Name=@"ManagerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ManagerNum
        {
            get { return _ManagerNum; }
            set { _ManagerNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This wraps a repeated Club field and declares no IsRequired. An empty list writes nothing,
    /// and reading an empty payload leaves Clubs empty. Each element is written as a separate
    /// tag-10 length-delimited record, so clubs arrive in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClubCollection")]
    public class ClubCollection : global::ProtoBuf.IExtensible
    {
        public ClubCollection() {}

        /// <summary>
        /// The list is created at construction and never reassigned, so Clubs is never null and
        /// callers fill it with Add rather than assignment. When merging into an instance that
        /// already holds clubs, decoded entries are appended after the existing ones. Each
        /// element's key is (10 &lt;&lt; 3) | 2 = 82, a single byte.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Club> _Clubs = new global::System.Collections.Generic.List<Club>();
        [global::ProtoBuf.ProtoMember(10, Name=@"Clubs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Club> Clubs
        {
            get { return _Clubs; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
