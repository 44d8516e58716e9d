#pragma warning disable CS1591, CS0612
#region Designer generated code
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
    #region Messages
    /// <summary>
    /// 根据手机号设置用户为指定类型
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"UpgradeUserTypeByPhoneNumberResponse")]
    [global::System.Serializable]
    public class UpgradeUserTypeByPhoneNumberResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start at their CLR defaults (0 and the enum's zero value) until a setter
        /// or the deserializer fills them.
        /// </summary>
        private long _UserID;
        private UserType _UserType;
        private LoginErrorCode _ErrorCode;

        /// <summary>
        /// The field numbers here are 1, 5 and 10, and the gaps are harmless because protobuf only
        /// needs each number to be unique within one message. Renumbering a member breaks decoding
        /// for any peer that still uses the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        /// <summary>
        /// TwosComplement on an enum writes its underlying integer as a plain varint, so a small
        /// non-negative value takes one byte and a negative one takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"UserType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UserType UserType { get { return _UserType; } set { _UserType = value; } }

        /// <summary>
        /// With IsRequired = true, protobuf-net writes the member even when it holds the default
        /// value, so an ErrorCode of 0 is still sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LoginErrorCode ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }

        /// <summary>
        /// Holds fields read from the wire that match no ProtoMember in this class, so they can be
        /// written back out when the object is serialized again. It stays null until the library
        /// asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Delegates to the library helper. The helper creates the extension store on first use
        /// only when createIfMissing is true, so a read-only probe does not allocate one.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// 用户用旧密码登录再修改登录密码
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserPasswordByOldPasswordRequest")]
    [global::System.Serializable]
    public class ChangeUserPasswordByOldPasswordRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The request carries the caller's identity and both passwords together, so one message
        /// holds everything the operation needs.
        /// </summary>
        private long _UserID;
        private string _AccessToken;
        private string _OldPassword;
        private string _NewPassword;

        /// <summary>
        /// In every request below that carries an AccessToken, UserID and AccessToken take tags 1
        /// and 2, so the identity pair always has the same tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        /// <summary>
        /// With DataFormat.Default, a string is written as a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken { get { return _AccessToken; } set { _AccessToken = value; } }

        /// <summary>
        /// OldPassword and NewPassword use tags 10 and 11, leaving 3 to 9 unused after the identity
        /// pair.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"OldPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string OldPassword { get { return _OldPassword; } set { _OldPassword = value; } }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"NewPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NewPassword { get { return _NewPassword; } set { _NewPassword = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This is the reply to the old-password change and holds only the outcome code at tag 10.
    /// Success and failure differ only in the LoginErrorCode value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserPasswordByOldPasswordResponse")]
    [global::System.Serializable]
    public class ChangeUserPasswordByOldPasswordResponse : global::ProtoBuf.IExtensible
    {
        private LoginErrorCode _ErrorCode;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LoginErrorCode ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// 用户用挑战码和手机验证码来重设密码
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserPasswordBySecurityTokenRequest")]
    [global::System.Serializable]
    public class ChangeUserPasswordBySecurityTokenRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same identity pair as the other authenticated requests, plus the phone number, the token
        /// and the new password.
        /// </summary>
        private long _UserID;
        private string _AccessToken;
        private string _PhoneNumber;
        private string _SecurityToken;
        private string _NewPassword;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken { get { return _AccessToken; } set { _AccessToken = value; } }

        /// <summary>
        /// PhoneNumber at tag 10 and SecurityToken at tag 11 travel together with the identity pair
        /// in the same message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"PhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PhoneNumber { get { return _PhoneNumber; } set { _PhoneNumber = value; } }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"SecurityToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SecurityToken { get { return _SecurityToken; } set { _SecurityToken = value; } }

        /// <summary>
        /// NewPassword is tag 15 here but tag 11 in ChangeUserPasswordByOldPasswordRequest. Code
        /// that copies raw fields between the two messages must map tags, not assume they match.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"NewPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NewPassword { get { return _NewPassword; } set { _NewPassword = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to the security-token reset, shaped exactly like the old-password reply, with
    /// ErrorCode at tag 10.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserPasswordBySecurityTokenResponse")]
    [global::System.Serializable]
    public class ChangeUserPasswordBySecurityTokenResponse : global::ProtoBuf.IExtensible
    {
        private LoginErrorCode _ErrorCode;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LoginErrorCode ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// 用户用挑战码替换手机绑定的号码
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserPhoneNumberBySecurityTokenRequest")]
    [global::System.Serializable]
    public class ChangeUserPhoneNumberBySecurityTokenRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The request carries both the new and the former phone number, alongside the token and
        /// the identity pair.
        /// </summary>
        private long _UserID;
        private string _AccessToken;
        private string _PhoneNumber;
        private string _SecurityToken;
        private string _FormerPhoneNumber;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken { get { return _AccessToken; } set { _AccessToken = value; } }

        /// <summary>
        /// The replacement number keeps tag 10, the same tag PhoneNumber has in the password-reset
        /// request, and SecurityToken again sits at tag 11.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"PhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PhoneNumber { get { return _PhoneNumber; } set { _PhoneNumber = value; } }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"SecurityToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SecurityToken { get { return _SecurityToken; } set { _SecurityToken = value; } }

        /// <summary>
        /// FormerPhoneNumber takes tag 15, the slot that NewPassword uses in the reset request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"FormerPhoneNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FormerPhoneNumber { get { return _FormerPhoneNumber; } set { _FormerPhoneNumber = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to the phone-number change, holding only ErrorCode at tag 10.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserPhoneNumberBySecurityTokenResponse")]
    [global::System.Serializable]
    public class ChangeUserPhoneNumberBySecurityTokenResponse : global::ProtoBuf.IExtensible
    {
        private LoginErrorCode _ErrorCode;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LoginErrorCode ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Nickname change request made of the identity pair at tags 1 and 2 and NewNickName at tag 10.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserNickNameRequest")]
    [global::System.Serializable]
    public class ChangeUserNickNameRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        private string _AccessToken;
        private string _NewNickName;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken { get { return _AccessToken; } set { _AccessToken = value; } }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"NewNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NewNickName { get { return _NewNickName; } set { _NewNickName = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The reply is numbered in steps of ten from 10 to 40. ErrorCode therefore sits at tag 40
    /// here, at 30 in EmailBindingResponse and at 10 in the other replies, so generic code that
    /// reads error codes cannot assume a fixed tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserNickNameResponse")]
    [global::System.Serializable]
    public class ChangeUserNickNameResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        private string _NewNickName;
        /// <summary>
        /// RecommendNickName is a separate required string next to NewNickName, so the reply can
        /// carry a second name in addition to the one submitted.
        /// </summary>
        private string _RecommendNickName;
        private LoginErrorCode _ErrorCode;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        /// <summary>
        /// NewNickName uses tag 20 in this reply but tag 10 in the request, so the two messages
        /// cannot be decoded as each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"NewNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NewNickName { get { return _NewNickName; } set { _NewNickName = value; } }

        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"RecommendNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RecommendNickName { get { return _RecommendNickName; } set { _RecommendNickName = value; } }

        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LoginErrorCode ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Avatar change request with the identity pair at tags 1 and 2 and two string members at tags
    /// 10 and 11.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserAvatarRequest")]
    [global::System.Serializable]
    public class ChangeUserAvatarRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        private string _AccessToken;
        private string _AvatarID;
        private string _AvatarCustomization;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AccessToken { get { return _AccessToken; } set { _AccessToken = value; } }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AvatarID { get { return _AvatarID; } set { _AvatarID = value; } }

        /// <summary>
        /// AvatarCustomization is an opaque string to this contract. Any structure inside it has to
        /// be parsed by the code that consumes it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AvatarCustomization { get { return _AvatarCustomization; } set { _AvatarCustomization = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to the avatar change, holding only ErrorCode at tag 10.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChangeUserAvatarResponse")]
    [global::System.Serializable]
    public class ChangeUserAvatarResponse : global::ProtoBuf.IExtensible
    {
        private LoginErrorCode _ErrorCode;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LoginErrorCode ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The only message in this file that mixes required and optional members. AuthorizationCode,
    /// UserType and ParentClientID are required, and the rest are optional with declared defaults.
    /// The properties are declared out of tag order, but protobuf-net still writes them in tag
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LoginOAuthRequest")]
    [global::System.Serializable]
    public class LoginOAuthRequest : global::ProtoBuf.IExtensible
    {
        private string _AuthorizationCode;
        /// <summary>
        /// The two nested-message fields start as null, matching their DefaultValue(null). When
        /// unset they are left out of the stream, and after decoding a message that lacks them they
        /// stay null, so readers must check before use.
        /// </summary>
        private global::DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo _TimeZoneInfo;
        private global::DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo _UserDeviceInfo;
        /// <summary>
        /// UserType and ParentClientID start at 0 and are required, so a caller that never sets
        /// them still sends 0.
        /// </summary>
        private UserType _UserType;
        private long _ParentClientID;
        /// <summary>
        /// The optional strings start as "" to match their DefaultValue(""). A decoded message that
        /// omits one yields "" rather than null.
        /// </summary>
        private string _UserState = "";
        private string _Language = "";
        private string _Country = "";
        private string _UserSource = "";
        private string _UserChannel = "";
        private string _Address = "";

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"AuthorizationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AuthorizationCode { get { return _AuthorizationCode; } set { _AuthorizationCode = value; } }

        /// <summary>
        /// Optional member: protobuf-net compares it with the DefaultValue and leaves it out when
        /// it equals "". For example, UserState "x" is written under tag 30, while UserState ""
        /// produces no bytes at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"UserState", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string UserState
        {
            get { return _UserState; }
            set { _UserState = value; }
        }

        /// <summary>
        /// Language uses tag 50 and Country uses tag 60, both with the same optional empty-string
        /// behaviour as UserState.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"Country", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        /// <summary>
        /// UserSource at tag 80 and UserChannel at tag 82 are adjacent optional strings. Tag 81 is
        /// unused.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"UserSource", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string UserSource
        {
            get { return _UserSource; }
            set { _UserSource = value; }
        }

        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"UserChannel", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string UserChannel
        {
            get { return _UserChannel; }
            set { _UserChannel = value; }
        }

        /// <summary>
        /// The nested TimeZoneInfo message is written length-prefixed under tag 85, but only when
        /// it is not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"TimeZoneInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public global::DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo TimeZoneInfo
        {
            get { return _TimeZoneInfo; }
            set { _TimeZoneInfo = value; }
        }

        /// <summary>
        /// UserDeviceInfo follows the same rule as TimeZoneInfo, under tag 90.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"UserDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public global::DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo UserDeviceInfo
        {
            get { return _UserDeviceInfo; }
            set { _UserDeviceInfo = value; }
        }

        /// <summary>
        /// Address is the last optional string, at tag 100. Empty means it is absent from the
        /// stream.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"Address", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        /// <summary>
        /// Required members declared after the optional ones. On the wire they still come after
        /// Address because their tags, 110 and 120, are higher than 100.
        /// </summary>
        [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name=@"UserType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UserType UserType { get { return _UserType; } set { _UserType = value; } }

        /// <summary>
        /// ParentClientID is a long written as a plain varint, so 0 takes one byte and a negative
        /// value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name=@"ParentClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ParentClientID { get { return _ParentClientID; } set { _ParentClientID = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a single required LoginResult at tag 1 and uses the library's default encoding for
    /// that member type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LoginOAuthResponse")]
    [global::System.Serializable]
    public class LoginOAuthResponse : global::ProtoBuf.IExtensible
    {
        private LoginResult _LoginResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LoginResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LoginResult LoginResult { get { return _LoginResult; } set { _LoginResult = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Unlike the earlier requests, this one carries no AccessToken and numbers UserID from 10,
    /// with Email at 20 and Token at 30.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EmailBindingRequest")]
    [global::System.Serializable]
    public class EmailBindingRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        private string _Email;
        private string _Token;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Email { get { return _Email; } set { _Email = value; } }

        /// <summary>
        /// Token is a required string here, separate from the AccessToken field that the other
        /// requests use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Token { get { return _Token; } set { _Token = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The reply echoes Email, returns a timeout count at tag 20 and puts ErrorCode at tag 30.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EmailBindingResponse")]
    [global::System.Serializable]
    public class EmailBindingResponse : global::ProtoBuf.IExtensible
    {
        private string _Email;
        private long _SecurityTokenVerificationTimeOutBySeconds;
        private LoginErrorCode _ErrorCode;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Email { get { return _Email; } set { _Email = value; } }

        /// <summary>
        /// The value is a long written as a varint with no unit conversion. Its meaning in seconds
        /// comes only from the member name, so senders and readers must both treat it that way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"SecurityTokenVerificationTimeOutBySeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SecurityTokenVerificationTimeOutBySeconds { get { return _SecurityTokenVerificationTimeOutBySeconds; } set { _SecurityTokenVerificationTimeOutBySeconds = value; } }

        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LoginErrorCode ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Lookup request keyed only by UserID at tag 10, with no token.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EmailBindingInfoRequest")]
    [global::System.Serializable]
    public class EmailBindingInfoRequest : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply giving the bound Email and whether it is confirmed, each under its own tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EmailBindingInfoResponse")]
    [global::System.Serializable]
    public class EmailBindingInfoResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        private string _Email;
        private bool _EmailConfirmed;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Email { get { return _Email; } set { _Email = value; } }

        /// <summary>
        /// A bool with DataFormat.Default is written as the varint 0 or 1. Because the member is
        /// required, false is still sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"EmailConfirmed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool EmailConfirmed { get { return _EmailConfirmed; } set { _EmailConfirmed = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notice naming a user and the identifier and model of a new device. The two lower-case
    /// property names are used as they stand and are matched on the wire by tags 30 and 40.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LoginDeviceChangedMessage")]
    [global::System.Serializable]
    public class LoginDeviceChangedMessage : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        private string _UserName;
        private string _newDeviceUniqueIdentifier;
        private string _newUserDeviceModel;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UserName { get { return _UserName; } set { _UserName = value; } }

        /// <summary>
        /// The Name strings in the attributes only repeat the property names for the schema.
        /// Renaming a property in C# leaves the wire format unchanged as long as its tag stays the
        /// same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"newDeviceUniqueIdentifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string newDeviceUniqueIdentifier { get { return _newDeviceUniqueIdentifier; } set { _newDeviceUniqueIdentifier = value; } }

        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"newUserDeviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string newUserDeviceModel { get { return _newUserDeviceModel; } set { _newUserDeviceModel = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notice holding one required bool, IsRegionAvailable, at tag 1. Being required, a false value
    /// is still written as a single 0 byte after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"UserLocationUnAvailableNotification")]
    [global::System.Serializable]
    public class UserLocationUnAvailableNotification : global::ProtoBuf.IExtensible
    {
        private bool _IsRegionAvailable;

        /// <summary>
        /// The field is named for availability, so readers should test the value itself rather than
        /// infer the result from the fact that this message arrived.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsRegionAvailable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsRegionAvailable { get { return _IsRegionAvailable; } set { _IsRegionAvailable = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion

}

#endregion Designer generated code
