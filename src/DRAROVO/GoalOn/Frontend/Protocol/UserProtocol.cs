/*
 * Declares the protobuf-net message contracts for the account exchanges: registration of visitors
 * and of named users, login by username or phone number, logout, phone-number checks, access-token
 * verification and upgrading a user by phone number. Requests carry credentials plus optional time
 * zone, device, channel, source and address data. Five responses wrap the shared LoginResult, and
 * four others return only a LoginErrorCode. Every type is a passive property bag that
 * ProtoBuf.Serializer reads and writes by tag number. Unknown tags are parked in each instance's
 * extension object so they survive a round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// Shared login outcome, embedded at tag 1 of RegisterVisitorResponse, RegisterUserResponse,
    /// LoginUserResponse, LoginUserPhoneNumberResponse and VerifyUserAccessTokenResponse. Changing
    /// a tag or type here changes the wire format of all five.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"LoginResult")]
    public class LoginResult : global::ProtoBuf.IExtensible
    {
        private DRAROVO.GoalOn.Frontend.Protocol.User _User;
        /// <summary>
        /// The nested protocol User is written as a length-delimited embedded message. Because the
        /// member is required, it is emitted even when it holds its default value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRAROVO.GoalOn.Frontend.Protocol.User User
        {
            get { return _User; }
            set { _User = value; }
        }
        private bool _IsNewUser;
        /// <summary>
        /// Optional with a false default. protobuf-net skips writing false, and a reader that finds
        /// no tag 3 keeps the field's initial false, so both sides still agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"IsNewUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsNewUser
        {
            get { return _IsNewUser; }
            set { _IsNewUser = value; }
        }
        private string _AccessToken;
        /// <summary>
        /// Tag 10 is wire type 2, so its key byte is (10&lt;&lt;3)|2 = 0x52. It is followed by the
        /// UTF-8 length and bytes. Renaming the property leaves the wire untouched, but changing
        /// the tag does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken
        {
            get { return _AccessToken; }
            set { _AccessToken = value; }
        }
        /// <summary>
        /// The initializer must stay equal to the DefaultValue below. On write, a value equal to ""
        /// is skipped. On read, an absent tag 11 leaves whatever the initializer set. If the two
        /// differ, an empty token sent by one side arrives as a different value.
        /// </summary>
        private string _RefreshToken = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"RefreshToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string RefreshToken
        {
            get { return _RefreshToken; }
            set { _RefreshToken = value; }
        }
        private long _AuthorizedTime;
        /// <summary>
        /// Varint long. Tags above 15 need a two-byte key: tag 12 still fits in one byte (0x60),
        /// but tags 20 and 30 below each take two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"AuthorizedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long AuthorizedTime
        {
            get { return _AuthorizedTime; }
            set { _AuthorizedTime = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode _ErrorCode;
        /// <summary>
        /// The numeric value of the error code is written as a varint at tag 20, with key bytes A0
        /// 01. It is required, so even a zero code is emitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private string _RecommendName;
        /// <summary>
        /// Required string at tag 30, with key bytes F2 01. As a required member, it is written
        /// regardless of the default-value rule that applies to the optional fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"RecommendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RecommendName
        {
            get { return _RecommendName; }
            set { _RecommendName = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. They are
        /// re-emitted on the next serialization, so a peer with a newer schema does not lose data
        /// passing through here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it does not appear on the class's public surface.
        /// Extensible.GetExtensionObject creates the holder lazily only when createIfMissing is
        /// true; otherwise it returns whatever has been stored so far.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Every member is optional, and each default matches its initializer. As a result, a freshly
    /// constructed instance serializes to zero bytes and deserializes from an empty buffer back to
    /// the same state.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegisterVisitorRequest")]
    public class RegisterVisitorRequest : global::ProtoBuf.IExtensible
    {
        private string _UserSource = "";
        /// <summary>
        /// UserSource sits at tag 1 here, tag 3 in RegisterUserRequest and tag 90 in
        /// LoginUserRequest. Tags belong to each message, so a value copied between message types
        /// must keep each type's own number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"UserSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserSource
        {
            get { return _UserSource; }
            set { _UserSource = value; }
        }
        private string _UserChannel = "";
        /// <summary>
        /// Tag 15 is the largest tag with a one-byte key. The same-named field uses tag 82 in
        /// LoginUserRequest and LoginUserPhoneNumberRequest, so bytes of one type read as the other
        /// land in the extension object instead of this property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"UserChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserChannel
        {
            get { return _UserChannel; }
            set { _UserChannel = value; }
        }
        /// <summary>
        /// This is the protocol's own TimeZoneInfo message, not System.TimeZoneInfo. A null value
        /// is not written, and an absent tag 60 leaves null.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo _TimeZoneInfo = null;
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"TimeZoneInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo TimeZoneInfo
        {
            get { return _TimeZoneInfo; }
            set { _TimeZoneInfo = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo _UserDeviceInfo = null;
        /// <summary>
        /// Tag 70 carries UserDeviceInfo, and tag 60 carries TimeZoneInfo, in all five request
        /// types that have them. Keep the numbers aligned if another request gains these fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"UserDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo UserDeviceInfo
        {
            get { return _UserDeviceInfo; }
            set { _UserDeviceInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a LoginResult at required tag 1 as an embedded message, so the whole reply size is the
    /// wrapped result plus its tag and length prefix.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegisterVisitorResponse")]
    public class RegisterVisitorResponse : global::ProtoBuf.IExtensible
    {
        private DRAROVO.GoalOn.Frontend.Protocol.LoginResult _LoginResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LoginResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginResult LoginResult
        {
            get { return _LoginResult; }
            set { _LoginResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// UserName and Password occupy required tags 1 and 2, the same as in LoginUserRequest, so
    /// those two fields decode identically from either message's bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegisterUserRequest")]
    public class RegisterUserRequest : global::ProtoBuf.IExtensible
    {
        private string _UserName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        private string _Password;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        private string _UserSource = "";
        /// <summary>
        /// Optional with an empty-string default: "" is not sent, and the reader keeps its own ""
        /// when tag 3 is missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"UserSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserSource
        {
            get { return _UserSource; }
            set { _UserSource = value; }
        }
        private string _UserChannel = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"UserChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserChannel
        {
            get { return _UserChannel; }
            set { _UserChannel = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo _TimeZoneInfo = null;
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"TimeZoneInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo TimeZoneInfo
        {
            get { return _TimeZoneInfo; }
            set { _TimeZoneInfo = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo _UserDeviceInfo = null;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"UserDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo UserDeviceInfo
        {
            get { return _UserDeviceInfo; }
            set { _UserDeviceInfo = value; }
        }
        private string _Address = "";
        /// <summary>
        /// Address is tag 80 here but tag 100 in LoginUserRequest. Decoding a RegisterUserRequest
        /// payload as a LoginUserRequest therefore stores tags 3, 15 and 80 as unknown extension
        /// data and leaves UserSource, UserChannel and Address at "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"Address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as RegisterVisitorResponse: a single required LoginResult at tag 1. The byte
    /// layouts of the two are identical, so only the surrounding exchange tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegisterUserResponse")]
    public class RegisterUserResponse : global::ProtoBuf.IExtensible
    {
        private DRAROVO.GoalOn.Frontend.Protocol.LoginResult _LoginResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LoginResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginResult LoginResult
        {
            get { return _LoginResult; }
            set { _LoginResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field set matching RegisterUserRequest, but with different tags for UserChannel (82),
    /// UserSource (90) and Address (100). Tags 1, 2, 60 and 70 line up with RegisterUserRequest;
    /// the rest do not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginUserRequest")]
    public class LoginUserRequest : global::ProtoBuf.IExtensible
    {
        private string _UserName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        private string _Password;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo _TimeZoneInfo = null;
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"TimeZoneInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo TimeZoneInfo
        {
            get { return _TimeZoneInfo; }
            set { _TimeZoneInfo = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo _UserDeviceInfo = null;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"UserDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo UserDeviceInfo
        {
            get { return _UserDeviceInfo; }
            set { _UserDeviceInfo = value; }
        }
        private string _UserChannel = "";
        /// <summary>
        /// Tag 82 with wire type 2 gives key (82&lt;&lt;3)|2 = 658, encoded as 92 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"UserChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserChannel
        {
            get { return _UserChannel; }
            set { _UserChannel = value; }
        }
        private string _UserSource = "";
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"UserSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserSource
        {
            get { return _UserSource; }
            set { _UserSource = value; }
        }
        private string _Address = "";
        /// <summary>
        /// Optional with an empty-string default. Like the other optional strings in this class,
        /// the initializer and the DefaultValue must stay equal for absent fields to round-trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"Address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the embedded LoginResult at tag 1, so the error code, tokens and user of a
    /// login reply all come from that nested message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginUserResponse")]
    public class LoginUserResponse : global::ProtoBuf.IExtensible
    {
        private DRAROVO.GoalOn.Frontend.Protocol.LoginResult _LoginResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LoginResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginResult LoginResult
        {
            get { return _LoginResult; }
            set { _LoginResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only tag 2 is declared. A tag 1 value arriving from a peer is kept in the extension object
    /// rather than dropped.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LogoutUserRequest")]
    public class LogoutUserRequest : global::ProtoBuf.IExtensible
    {
        private string _AccessToken;
        /// <summary>
        /// Required string, written even when empty. There is no UserID here, unlike
        /// VerifyUserAccessTokenRequest and UpgradeUserTypeByPhoneNumberRequest.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken
        {
            get { return _AccessToken; }
            set { _AccessToken = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LogoutUserResponse")]
    public class LogoutUserResponse : global::ProtoBuf.IExtensible
    {
        private DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode _ErrorCode;
        /// <summary>
        /// ErrorCode is at tag 10 in each of the four responses that carry it directly, while
        /// LoginResult uses tag 20 for its own ErrorCode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// PhoneNumber at required tag 1 and an optional PhoneNumberSource at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VerifyUserPhoneNumberRequest")]
    public class VerifyUserPhoneNumberRequest : global::ProtoBuf.IExtensible
    {
        private string _PhoneNumber;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }
        private string _PhoneNumberSource = "";
        /// <summary>
        /// When left at "", this field adds no bytes, so a request with only a phone number is just
        /// the tag 1 string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"PhoneNumberSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string PhoneNumberSource
        {
            get { return _PhoneNumberSource; }
            set { _PhoneNumberSource = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// PhoneNumber repeats at tag 1 beside the timeout and the error code, so a reply can be
    /// matched to its request by number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VerifyUserPhoneNumberResponse")]
    public class VerifyUserPhoneNumberResponse : global::ProtoBuf.IExtensible
    {
        private string _PhoneNumber;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }
        private long _SecurityTokenVerificationTimeOutBySeconds;
        /// <summary>
        /// This member uses the short names DataFormat and DefaultValue, so it depends on the using
        /// directives for ProtoBuf and System.ComponentModel above. A zero value is not written,
        /// and a reader that finds no tag 2 sees 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"SecurityTokenVerificationTimeOutBySeconds", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long SecurityTokenVerificationTimeOutBySeconds
        {
            get { return _SecurityTokenVerificationTimeOutBySeconds; }
            set { _SecurityTokenVerificationTimeOutBySeconds = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode _ErrorCode;
        /// <summary>
        /// Required numeric error code at tag 10, the same tag as in LogoutUserResponse,
        /// VerifyUserPhoneNumberSecurityTokenResponse and ValidateUserPhoneNumberResponse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both fields are required strings at tags 1 and 2, the same tags as the first two fields of
    /// LoginUserPhoneNumberRequest, so this payload decodes into those fields of that type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VerifyUserPhoneNumberSecurityTokenRequest")]
    public class VerifyUserPhoneNumberSecurityTokenRequest : global::ProtoBuf.IExtensible
    {
        private string _PhoneNumber;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }
        private string _SecurityToken;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"SecurityToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SecurityToken
        {
            get { return _SecurityToken; }
            set { _SecurityToken = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VerifyUserPhoneNumberSecurityTokenResponse")]
    public class VerifyUserPhoneNumberSecurityTokenResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Returns only a numeric code at tag 10, with no token or user data.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode _ErrorCode;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Phone-number login: required PhoneNumber and SecurityToken at tags 1 and 2, plus the
    /// optional time zone, device and channel at the tags the username login uses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginUserPhoneNumberRequest")]
    public class LoginUserPhoneNumberRequest : global::ProtoBuf.IExtensible
    {
        private string _PhoneNumber;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }
        private string _SecurityToken;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"SecurityToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SecurityToken
        {
            get { return _SecurityToken; }
            set { _SecurityToken = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo _TimeZoneInfo = null;
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"TimeZoneInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo TimeZoneInfo
        {
            get { return _TimeZoneInfo; }
            set { _TimeZoneInfo = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo _UserDeviceInfo = null;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"UserDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo UserDeviceInfo
        {
            get { return _UserDeviceInfo; }
            set { _UserDeviceInfo = value; }
        }
        private string _UserChannel = "";
        /// <summary>
        /// Tag 82 matches LoginUserRequest.UserChannel. There is no UserSource or Address here, so
        /// tags 90 and 100 from a LoginUserRequest payload would go to the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"UserChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserChannel
        {
            get { return _UserChannel; }
            set { _UserChannel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps the same LoginResult at tag 1 as the other login and register replies.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginUserPhoneNumberResponse")]
    public class LoginUserPhoneNumberResponse : global::ProtoBuf.IExtensible
    {
        private DRAROVO.GoalOn.Frontend.Protocol.LoginResult _LoginResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LoginResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginResult LoginResult
        {
            get { return _LoginResult; }
            set { _LoginResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only a required PhoneNumber at tag 1. Its bytes match a VerifyUserPhoneNumberRequest whose
    /// PhoneNumberSource is left at "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ValidateUserPhoneNumberRequest")]
    public class ValidateUserPhoneNumberRequest : global::ProtoBuf.IExtensible
    {
        private string _PhoneNumber;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the numeric code at tag 10.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ValidateUserPhoneNumberResponse")]
    public class ValidateUserPhoneNumberResponse : global::ProtoBuf.IExtensible
    {
        private DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode _ErrorCode;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// UserID is a varint long at tag 1 and AccessToken a required string at tag 2. RefreshToken at
    /// tag 3 is optional, so an empty refresh token adds nothing to the payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VerifyUserAccessTokenRequest")]
    public class VerifyUserAccessTokenRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private string _AccessToken;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken
        {
            get { return _AccessToken; }
            set { _AccessToken = value; }
        }
        private string _RefreshToken = "";
        /// <summary>
        /// Optional with an empty-string default. The initializer "" equals the DefaultValue, which
        /// keeps an absent field and an empty one indistinguishable after decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"RefreshToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string RefreshToken
        {
            get { return _RefreshToken; }
            set { _RefreshToken = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo _TimeZoneInfo = null;
        /// <summary>
        /// The time zone and device info use tags 60 and 70, as in the register and login requests.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"TimeZoneInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo TimeZoneInfo
        {
            get { return _TimeZoneInfo; }
            set { _TimeZoneInfo = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo _UserDeviceInfo = null;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"UserDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo UserDeviceInfo
        {
            get { return _UserDeviceInfo; }
            set { _UserDeviceInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns a full LoginResult at tag 1, so token verification replies share the shape of the
    /// login replies.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VerifyUserAccessTokenResponse")]
    public class VerifyUserAccessTokenResponse : global::ProtoBuf.IExtensible
    {
        private DRAROVO.GoalOn.Frontend.Protocol.LoginResult _LoginResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LoginResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRAROVO.GoalOn.Frontend.Protocol.LoginResult LoginResult
        {
            get { return _LoginResult; }
            set { _LoginResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines the UserID and AccessToken of VerifyUserAccessTokenRequest at tags 1 and 2 with
    /// PhoneNumber and SecurityToken. Here the latter two sit at tags 10 and 11, not the 1 and 2
    /// they use in the phone-number messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpgradeUserTypeByPhoneNumberRequest")]
    public class UpgradeUserTypeByPhoneNumberRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private string _AccessToken;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken
        {
            get { return _AccessToken; }
            set { _AccessToken = value; }
        }

        private string _PhoneNumber;
        /// <summary>
        /// Tag 10 here carries a string. In the response types above, tag 10 is a varint error
        /// code, so the same number means different things in different messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"PhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }

        private string _SecurityToken;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"SecurityToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SecurityToken
        {
            get { return _SecurityToken; }
            set { _SecurityToken = value; }
        }

        /// <summary>
        /// Stores tags not declared above, such as a tag 3 from a peer, and writes them back when
        /// the instance is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
