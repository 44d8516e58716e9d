/*
 * Describes friend and social messages as protobuf-net contracts: friend applications and their
 * approval, lists of applications and friends, friendship change notices, online status batches,
 * an identity pair, a profile record and a wrapped timestamp. Each class only holds data, and its
 * numbered tags, not property names or declaration order, decide the wire format, so tags must
 * stay fixed for peers to keep decoding each other. ApplyFriendResult nests ApplyFriend entries,
 * FriendStatusMessage nests FriendStatusResult entries, and FriendResult and FriendStatusChanged
 * carry User records. Every class implements IExtensible so fields this contract does not know are
 * kept on decode and written back on re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// One friend application: its ApplyID, the applicant's ClientID, ApplyDate, and the display
    /// fields NickName, AvatarID, AvatarCustomization and UserLevel. Five fields are required and
    /// always written, while the two avatar strings are optional and default to empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ApplyFriend")]
    public class ApplyFriend : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// protobuf-net creates an instance through this parameterless constructor before filling
        /// its fields from the stream, so decoding depends on it.
        /// </summary>
        public ApplyFriend() { }

        private long _ApplyID;
        /// <summary>
        /// Tag 10 with a varint wire type gives a one-byte key, (10 &lt;&lt; 3) | 0 = 80.
        /// TwosComplement writes the long as a plain varint, so small positive IDs take one or two
        /// bytes while any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ApplyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ApplyID
        {
            get { return _ApplyID; }
            set { _ApplyID = value; }
        }
        private long _ClientID;
        /// <summary>
        /// Tag 20 needs a two-byte key because 20 &lt;&lt; 3 = 160 is above 127, the largest value
        /// one varint byte holds; every tag from 16 upward pays this extra byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private long _ApplyDate;
        /// <summary>
        /// IsRequired = true makes protobuf-net write the field even when it is 0, so an encoded
        /// ApplyFriend always contains tag 30, even for a zero date.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"ApplyDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ApplyDate
        {
            get { return _ApplyDate; }
            set { _ApplyDate = value; }
        }
        private string _NickName;
        /// <summary>
        /// A string is written as a length prefix followed by its UTF-8 bytes; because it is
        /// required, an empty NickName still costs the key and a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }
        /// <summary>
        /// The empty-string initialiser matches the DefaultValue("") below, so an ApplyFriend whose
        /// avatar was never set writes nothing for tag 50, and one decoded without tag 50 reads
        /// back as an empty string, not null.
        /// </summary>
        private string _AvatarID = string.Empty;
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string AvatarID
        {
            get { return _AvatarID; }
            set { _AvatarID = value; }
        }
        private string _AvatarCustomization = string.Empty;
        /// <summary>
        /// Same optional pattern as AvatarID: omitted from the output when empty, and empty when
        /// absent from the input.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string AvatarCustomization
        {
            get { return _AvatarCustomization; }
            set { _AvatarCustomization = value; }
        }
        private long _UserLevel;
        /// <summary>
        /// The key for tag 70 is (70 &lt;&lt; 3) | 0 = 560, which takes two varint bytes; a level
        /// of 5 then adds one value byte, three bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name = @"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserLevel
        {
            get { return _UserLevel; }
            set { _UserLevel = value; }
        }

        /// <summary>
        /// Storage for unknown fields met while decoding; Extensible.GetExtensionObject creates it
        /// on first need when createIfMissing is true and may otherwise leave it null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so the hook is reachable only through an IExtensible reference
        /// and stays off the message's public members.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an ApplyID with an ApprovalStatus decision; both fields are required and written even
    /// at their zero values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ApprovalFriend")]
    public class ApprovalFriend : global::ProtoBuf.IExtensible
    {

        public ApprovalFriend() { }

        private long _ApplyID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ApplyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ApplyID
        {
            get { return _ApplyID; }
            set { _ApplyID = value; }
        }
        private ApprovalStatus _Status;
        /// <summary>
        /// Enums with TwosComplement are written as their underlying integer, so renumbering an
        /// ApprovalStatus member changes what peers decode, while renaming it does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ApprovalStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A ClientID together with the ApplyFriend entries listed for it; an empty Appliers list adds
    /// no bytes, so the encoded message can be just the ClientID field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ApplyFriendResult")]
    public class ApplyFriendResult : global::ProtoBuf.IExtensible
    {

        public ApplyFriendResult() { }

        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        /// <summary>
        /// Readonly and exposed without a setter, so protobuf-net adds each decoded element to this
        /// same list; decoding into an object that already holds entries appends to them instead of
        /// replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ApplyFriend> _Appliers = new global::System.Collections.Generic.List<ApplyFriend>();
        /// <summary>
        /// Each ApplyFriend is written as its own length-prefixed entry under tag 20, in list
        /// order, and decoded back in that order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, Name = @"Appliers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ApplyFriend> Appliers
        {
            get { return _Appliers; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notice of a friendship change: ChangedType, Status and the nested Friend are required, while
    /// ApplyID, ApplyDate and ApprovalDate are optional and left out when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FriendStatusChanged")]
    public class FriendStatusChanged : global::ProtoBuf.IExtensible
    {

        public FriendStatusChanged() { }

        private FriendStatusChangeType _ChangedType;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ChangedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FriendStatusChangeType ChangedType
        {
            get { return _ChangedType; }
            set { _ChangedType = value; }
        }
        private long _ApplyID;
        /// <summary>
        /// DefaultValue(default(long)) is 0, so ApplyID is skipped when it is 0 and an absent tag
        /// 20 decodes as 0; a reader therefore cannot tell an explicit zero from a missing value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"ApplyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long ApplyID
        {
            get { return _ApplyID; }
            set { _ApplyID = value; }
        }
        private long _ApplyDate;
        /// <summary>
        /// The order of the two attributes is irrelevant; tag 30 follows the same skip-when-zero
        /// rule as ApplyID.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"ApplyDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ApplyDate
        {
            get { return _ApplyDate; }
            set { _ApplyDate = value; }
        }
        private ApprovalStatus _Status;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ApprovalStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private long _ApprovalDate;
        /// <summary>
        /// Tag 50 also follows the skip-when-zero rule, so an ApprovalDate of 0 is never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"ApprovalDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long ApprovalDate
        {
            get { return _ApprovalDate; }
            set { _ApprovalDate = value; }
        }
        private User _Friend;
        /// <summary>
        /// Friend is a nested User message, written length-prefixed under tag 60; its own fields
        /// follow the User contract's rules.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name = @"Friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public User Friend
        {
            get { return _Friend; }
            set { _Friend = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A batch of FriendStatusResult entries with no other fields; an empty batch encodes to zero
    /// bytes apart from any retained unknown fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FriendStatusMessage")]
    public class FriendStatusMessage : global::ProtoBuf.IExtensible
    {

        public FriendStatusMessage() { }

        /// <summary>
        /// Same readonly-list handling as ApplyFriendResult.Appliers: decoding appends to the
        /// existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FriendStatusResult> _Friends = new global::System.Collections.Generic.List<FriendStatusResult>();
        [global::ProtoBuf.ProtoMember(10, Name = @"Friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FriendStatusResult> Friends
        {
            get { return _Friends; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One ClientID with its IsOnLine flag, both required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FriendStatusResult")]
    public class FriendStatusResult : global::ProtoBuf.IExtensible
    {

        public FriendStatusResult() { }

        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private bool _IsOnLine;
        /// <summary>
        /// A bool is written as a varint 0 or 1; since it is required, false still costs three
        /// bytes: a two-byte key for tag 20 plus the value byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"IsOnLine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOnLine
        {
            get { return _IsOnLine; }
            set { _IsOnLine = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a ClientID with an AccessToken string; both are required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserIdentity")]
    public class UserIdentity : global::ProtoBuf.IExtensible
    {

        public UserIdentity() { }

        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private string _AccessToken;
        /// <summary>
        /// The token is carried as a length-prefixed UTF-8 string under tag 20, whose
        /// length-delimited key is (20 &lt;&lt; 3) | 2 = 162, two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken
        {
            get { return _AccessToken; }
            set { _AccessToken = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A flat profile record combining account, avatar, activity, club and ranking values; all
    /// sixteen fields are required, so every one is written on each encode, zeros and empty strings
    /// included.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SocialUserInfo")]
    public class SocialUserInfo : global::ProtoBuf.IExtensible
    {

        public SocialUserInfo() { }

        private long _UserID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private string _NickName;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }
        private UserType _UserType;
        /// <summary>
        /// UserType is an enum sent as its integer value, so its member numbers must stay stable
        /// across peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"UserType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UserType UserType
        {
            get { return _UserType; }
            set { _UserType = value; }
        }
        private string _UserSource;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name = @"UserSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UserSource
        {
            get { return _UserSource; }
            set { _UserSource = value; }
        }
        private string _UserChannel;
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name = @"UserChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UserChannel
        {
            get { return _UserChannel; }
            set { _UserChannel = value; }
        }
        /// <summary>
        /// Unlike ApplyFriend.AvatarID, this field has no empty-string initialiser or DefaultValue,
        /// so a fresh SocialUserInfo holds null here until it is assigned.
        /// </summary>
        private string _AvatarID;
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name = @"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AvatarID
        {
            get { return _AvatarID; }
            set { _AvatarID = value; }
        }
        private string _AvatarCustomization;
        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name = @"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AvatarCustomization
        {
            get { return _AvatarCustomization; }
            set { _AvatarCustomization = value; }
        }
        private long _RegisteredTime;
        /// <summary>
        /// The key for tag 80 is (80 &lt;&lt; 3) | 0 = 640, two bytes; in this class only UserID at
        /// tag 10 gets a one-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name = @"RegisteredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RegisteredTime
        {
            get { return _RegisteredTime; }
            set { _RegisteredTime = value; }
        }
        private long _UserLevel;
        [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name = @"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserLevel
        {
            get { return _UserLevel; }
            set { _UserLevel = value; }
        }
        private long _OffLineTime;
        [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name = @"OffLineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long OffLineTime
        {
            get { return _OffLineTime; }
            set { _OffLineTime = value; }
        }
        private long _ClubID;
        [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name = @"ClubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClubID
        {
            get { return _ClubID; }
            set { _ClubID = value; }
        }
        private string _ClubName;
        [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name = @"ClubName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClubName
        {
            get { return _ClubName; }
            set { _ClubName = value; }
        }
        private long _JoinDate;
        [global::ProtoBuf.ProtoMember(130, IsRequired = true, Name = @"JoinDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long JoinDate
        {
            get { return _JoinDate; }
            set { _JoinDate = value; }
        }
        private int _MemberTitle;
        /// <summary>
        /// An int with TwosComplement is sign-extended to 64 bits on the wire, so a MemberTitle of
        /// -1 takes ten bytes while 3 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(140, IsRequired = true, Name = @"MemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MemberTitle
        {
            get { return _MemberTitle; }
            set { _MemberTitle = value; }
        }
        private int _CupNum;
        [global::ProtoBuf.ProtoMember(150, IsRequired = true, Name = @"CupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CupNum
        {
            get { return _CupNum; }
            set { _CupNum = value; }
        }
        private double _WeeklyPnl;
        [global::ProtoBuf.ProtoMember(160, IsRequired = true, Name = @"WeeklyPnl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double WeeklyPnl
        {
            get { return _WeeklyPnl; }
            set { _WeeklyPnl = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one long under tag 10; the contract itself fixes no unit or epoch for it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SocialDateTime")]
    public class SocialDateTime : global::ProtoBuf.IExtensible
    {

        public SocialDateTime() { }

        private long _UTCDateTime;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"UTCDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UTCDateTime
        {
            get { return _UTCDateTime; }
            set { _UTCDateTime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A ClientID and the User records listed for it, with the same append-on-decode list handling
    /// as ApplyFriendResult.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FriendResult")]
    public class FriendResult : global::ProtoBuf.IExtensible
    {

        public FriendResult() { }

        private long _ClientID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        private readonly global::System.Collections.Generic.List<User> _Friends = new global::System.Collections.Generic.List<User>();
        [global::ProtoBuf.ProtoMember(20, Name = @"Friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<User> Friends
        {
            get { return _Friends; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
