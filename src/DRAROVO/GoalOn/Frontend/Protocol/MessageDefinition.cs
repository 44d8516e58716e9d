/*
 * Declares the protobuf-net data contracts exchanged with the server for a Game Center OAuth login
 * and for coupon queries and redemption. Each class is a plain holder of fields, each bound to a
 * wire tag by ProtoMember. Required members are written even when they hold their default value.
 * Optional members whose value equals their DefaultValue are left off the wire. The login request
 * carries TimeZoneInfo and UserDeviceInfo as nested sub-messages, and the coupon responses carry
 * repeated lists of coupon records. Every class keeps an extension object so that fields it does
 * not know survive a read and a later write.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Linq.Expressions;
using ProtoBuf;
using System.ComponentModel;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  #region Messages

  [Serializable, ProtoContract(Name = @"GameCenterLoginOAuthRequest")]
  public partial class GameCenterLoginOAuthRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// These fields have no initializer, so a new instance starts with null sub-messages and the
    /// CLR default value for UserType until a caller sets them.
    /// </summary>
    private TimeZoneInfo _TimeZoneInfo;
    private UserDeviceInfo _UserDeviceInfo;
    private UserType _UserType;
    /// <summary>
    /// Unlike the optional strings below, these four start as null rather than string.Empty, and
    /// their properties are marked IsRequired with no DefaultValue.
    /// </summary>
    private string _GameCenterID, _UserName, _SocialEmail, _AvatarURL;
    /// <summary>
    /// Created lazily by GetExtensionObject. It holds any fields read from the wire whose tags this
    /// class does not declare, so protobuf-net can write them back out when the message is
    /// re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Starting at string.Empty matches the DefaultValue("") attribute. An unset UserState
		/// therefore equals the default and protobuf-net omits it, instead of sending an empty
		/// length-delimited field.
		/// </summary>
		private string _UserState = string.Empty;
		/// <summary>
		/// Because IsRequired is false, protobuf-net compares the value with this default and skips
		/// the field when they match. A receiver that finds no tag 1 leaves the field at its
		/// initializer, string.Empty.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name = @"UserState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UserState
		{
			get { return _UserState; }
			set { _UserState = value; }
		}

		private string _Language = string.Empty;
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Language
		{
			get { return _Language; }
			set { _Language = value; }
		}

		private string _Country = string.Empty;
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name = @"Country", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Country
		{
			get { return _Country; }
			set { _Country = value; }
		}

		private string _UserSource = string.Empty;
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name = @"UserSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UserSource
		{
			get { return _UserSource; }
			set { _UserSource = value; }
		}

		private string _UserChannel = string.Empty;
		[DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name = @"UserChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UserChannel
		{
			get { return _UserChannel; }
			set { _UserChannel = value; }
		}

		/// <summary>
		/// The type here is the TimeZoneInfo contract declared in this namespace, not
		/// System.TimeZoneInfo. A type in the enclosing namespace takes precedence over one
		/// imported by a using directive. A null value matches DefaultValue(null), so no tag 6
		/// sub-message is written.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name = @"TimeZoneInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TimeZoneInfo TimeZoneInfo
		{
			get { return _TimeZoneInfo; }
			set { _TimeZoneInfo = value; }
		}

		/// <summary>
		/// Serialized as a nested length-delimited message under tag 7. When the property is left
		/// null, the tag is absent from the output.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(7, IsRequired = false, Name = @"UserDeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public UserDeviceInfo UserDeviceInfo
		{
			get { return _UserDeviceInfo; }
			set { _UserDeviceInfo = value; }
		}

		/// <summary>
		/// Like the other optional strings, it is initialized to the same empty string its
		/// DefaultValue names, so an address that was never set is not serialized.
		/// </summary>
		private string _Address = string.Empty;
		/// <summary>
		/// 地址
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name = @"Address", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string Address
		{
			get { return _Address; }
			set { _Address = value; }
		}
	
		/// <summary>
		/// IsRequired makes protobuf-net emit tag 9 even when UserType holds its zero value. With
		/// TwosComplement it is written as a plain varint, for example a value of 2 becomes the key
		/// byte 0x48 followed by 0x02.
		/// </summary>
		[ProtoMember(9, IsRequired = true, Name = @"UserType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public UserType UserType
		{
			get { return _UserType; }
			set { _UserType = value; }
		}
		/// <summary>
		/// Tags 10 to 13 are required strings with no DefaultValue. Their values are written on
		/// every serialization rather than dropped when they match a default.
		/// </summary>
		[ProtoMember(10, IsRequired = true, Name = @"GameCenterID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string GameCenterID
		{
			get { return _GameCenterID; }
			set { _GameCenterID = value; }
		}

		[ProtoMember(11, IsRequired = true, Name = @"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value; }
		}
		[ProtoMember(12, IsRequired = true, Name = @"SocialEmail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SocialEmail
		{
			get { return _SocialEmail; }
			set { _SocialEmail = value; }
		}
		[ProtoMember(13, IsRequired = true, Name = @"AvatarURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AvatarURL
		{
			get { return _AvatarURL; }
			set { _AvatarURL = value; }
		}
		/// <summary>
		/// Explicit IExtensible implementation. Extensible.GetExtensionObject takes the field by
		/// ref so it can allocate and store the extension object when createIfMissing is true, or
		/// return the existing one, possibly null, when it is false.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

  [Serializable, ProtoContract(Name = @"TimeZoneInfo")]
  public partial class TimeZoneInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The three value-typed fields default to zero and false. These match their DefaultValue
    /// attributes, so an unfilled TimeZoneInfo serializes only the strings that were set.
    /// </summary>
    private Int32 _BaseUtcOffset;
    private bool _SupportsDaylightSavingTime;
    private bool _IsDaylightSavingTime;
    private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Tags in this class run 10, 20, through 60. Wire compatibility depends on these numbers,
		/// not on member order, so renumbering breaks exchange with any peer built from the old
		/// tags.
		/// </summary>
		private string _ID = string.Empty;
		[DefaultValue("")]
		[ProtoMember(10, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private string _StandardName = string.Empty;
		[DefaultValue("")]
		[ProtoMember(20, IsRequired = false, Name = @"StandardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string StandardName
		{
			get { return _StandardName; }
			set { _StandardName = value; }
		}
		/// <summary>
		/// A zero offset equals default(Int32) and is omitted. A negative offset encoded with
		/// TwosComplement takes the full ten-byte varint form, whereas -1 under ZigZag would take
		/// one byte.
		/// </summary>
		[DefaultValue(default(Int32))]
		[ProtoMember(30, IsRequired = false, Name = @"BaseUtcOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 BaseUtcOffset
		{
			get { return _BaseUtcOffset; }
			set { _BaseUtcOffset = value; }
		}
		private string _TimeZoneAbbreviation = string.Empty;
		[DefaultValue("")]
		[ProtoMember(40, IsRequired = false, Name = @"TimeZoneAbbreviation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string TimeZoneAbbreviation
		{
			get { return _TimeZoneAbbreviation; }
			set { _TimeZoneAbbreviation = value; }
		}

		/// <summary>
		/// Both boolean flags are written only when true, since false equals their DefaultValue. A
		/// receiver reading a missing tag 50 or 60 sees false.
		/// </summary>
		[DefaultValue(default(bool))]
		[ProtoMember(50, IsRequired = false, Name = @"SupportsDaylightSavingTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool SupportsDaylightSavingTime
		{
			get { return _SupportsDaylightSavingTime; }
			set { _SupportsDaylightSavingTime = value; }
		}
		[DefaultValue(default(bool))]
		[ProtoMember(60, IsRequired = false, Name = @"IsDaylightSavingTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsDaylightSavingTime
		{
			get { return _IsDaylightSavingTime; }
			set { _IsDaylightSavingTime = value; }
		}
		/// <summary>
		/// Same lazy extension storage as in the login request, kept per instance so unknown fields
		/// of a nested TimeZoneInfo survive a round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

  [Serializable, ProtoContract(Name = @"UserDeviceInfo")]
  public partial class UserDeviceInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only DeviceUniqueIdentifier is required in this class. It has no initializer, so it stays
    /// null until set, while the optional strings start empty and are skipped when unchanged.
    /// </summary>
    private string _DeviceUniqueIdentifier;
    private bool _SupportsAccelerometer;
    private bool _SupportsGyroscope;
    private bool _SupportsLocationService;
    private bool _SupportsVibration;
    private Int32 _DeviceVirtualizeModel;
    private Int32 _DeviceCPUArchitecture;
    private Int32 _DeviceVirtualizeIndexNumber;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Tag 1 with a string value produces the key byte 0x0A, meaning field 1 with the
    /// length-delimited wire type, followed by the UTF-8 length and bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"DeviceUniqueIdentifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DeviceUniqueIdentifier
		{
			get { return _DeviceUniqueIdentifier; }
			set { _DeviceUniqueIdentifier = value; }
		}

		private string _DeviceModel = string.Empty;
		[DefaultValue("")]
		[ProtoMember(11, IsRequired = false, Name = @"DeviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DeviceModel
		{
			get { return _DeviceModel; }
			set { _DeviceModel = value; }
		}

		private string _DeviceName = string.Empty;
		[DefaultValue("")]
		[ProtoMember(12, IsRequired = false, Name = @"DeviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DeviceName
		{
			get { return _DeviceName; }
			set { _DeviceName = value; }
		}

		private string _DeviceType = string.Empty;
		[DefaultValue("")]
		[ProtoMember(13, IsRequired = false, Name = @"DeviceType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DeviceType
		{
			get { return _DeviceType; }
			set { _DeviceType = value; }
		}

		private string _OperatingSystem = string.Empty;
		[DefaultValue("")]
		[ProtoMember(31, IsRequired = false, Name = @"OperatingSystem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string OperatingSystem
		{
			get { return _OperatingSystem; }
			set { _OperatingSystem = value; }
		}

		/// <summary>
		/// ProcessorCount and SystemMemorySize are carried as strings, not integers, so any numeric
		/// formatting is decided by whoever fills them. An empty string is not sent.
		/// </summary>
		private string _ProcessorCount = string.Empty;
		[DefaultValue("")]
		[ProtoMember(32, IsRequired = false, Name = @"ProcessorCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ProcessorCount
		{
			get { return _ProcessorCount; }
			set { _ProcessorCount = value; }
		}

		private string _ProcessorType = string.Empty;
		[DefaultValue("")]
		[ProtoMember(34, IsRequired = false, Name = @"ProcessorType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ProcessorType
		{
			get { return _ProcessorType; }
			set { _ProcessorType = value; }
		}

		private string _SystemMemorySize = string.Empty;
		[DefaultValue("")]
		[ProtoMember(35, IsRequired = false, Name = @"SystemMemorySize", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SystemMemorySize
		{
			get { return _SystemMemorySize; }
			set { _SystemMemorySize = value; }
		}

		private string _GraphicsDeviceName = string.Empty;
		[DefaultValue("")]
		[ProtoMember(52, IsRequired = false, Name = @"GraphicsDeviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string GraphicsDeviceName
		{
			get { return _GraphicsDeviceName; }
			set { _GraphicsDeviceName = value; }
		}

		private string _GraphicsDeviceType = string.Empty;
		[DefaultValue("")]
		[ProtoMember(53, IsRequired = false, Name = @"GraphicsDeviceType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string GraphicsDeviceType
		{
			get { return _GraphicsDeviceType; }
			set { _GraphicsDeviceType = value; }
		}

		private string _GraphicsDeviceVendor = string.Empty;
		[DefaultValue("")]
		[ProtoMember(54, IsRequired = false, Name = @"GraphicsDeviceVendor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string GraphicsDeviceVendor
		{
			get { return _GraphicsDeviceVendor; }
			set { _GraphicsDeviceVendor = value; }
		}

		private string _GraphicsDeviceVersion = string.Empty;
		[DefaultValue("")]
		[ProtoMember(56, IsRequired = false, Name = @"GraphicsDeviceVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string GraphicsDeviceVersion
		{
			get { return _GraphicsDeviceVersion; }
			set { _GraphicsDeviceVersion = value; }
		}

		private string _GraphicsMemorySize = string.Empty;
		[DefaultValue("")]
		[ProtoMember(57, IsRequired = false, Name = @"GraphicsMemorySize", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string GraphicsMemorySize
		{
			get { return _GraphicsMemorySize; }
			set { _GraphicsMemorySize = value; }
		}
		/// <summary>
		/// The four capability flags at tags 81 to 84 each cost a two-byte key when written. Any
		/// tag of 16 or above needs two bytes, for example tag 81 gives key 648, which encodes as
		/// 0x88 0x05. Like other booleans here, they are sent only when true.
		/// </summary>
		[DefaultValue(default(bool))]
		[ProtoMember(81, IsRequired = false, Name = @"SupportsAccelerometer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool SupportsAccelerometer
		{
			get { return _SupportsAccelerometer; }
			set { _SupportsAccelerometer = value; }
		}
		[DefaultValue(default(bool))]
		[ProtoMember(82, IsRequired = false, Name = @"SupportsGyroscope", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool SupportsGyroscope
		{
			get { return _SupportsGyroscope; }
			set { _SupportsGyroscope = value; }
		}
		[DefaultValue(default(bool))]
		[ProtoMember(83, IsRequired = false, Name = @"SupportsLocationService", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool SupportsLocationService
		{
			get { return _SupportsLocationService; }
			set { _SupportsLocationService = value; }
		}
		[DefaultValue(default(bool))]
		[ProtoMember(84, IsRequired = false, Name = @"SupportsVibration", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool SupportsVibration
		{
			get { return _SupportsVibration; }
			set { _SupportsVibration = value; }
		}

		/// <summary>
		/// The three Int32 device fields use TwosComplement varints and are omitted when zero. Zero
		/// is therefore indistinguishable on the wire from a value that was never set.
		/// </summary>
		[DefaultValue(default(Int32))]
		[ProtoMember(91, IsRequired = false, Name = @"DeviceVirtualizeModel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 DeviceVirtualizeModel
		{
			get { return _DeviceVirtualizeModel; }
			set { _DeviceVirtualizeModel = value; }
		}
		[DefaultValue(default(Int32))]
		[ProtoMember(92, IsRequired = false, Name = @"DeviceCPUArchitecture", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 DeviceCPUArchitecture
		{
			get { return _DeviceCPUArchitecture; }
			set { _DeviceCPUArchitecture = value; }
		}
		[DefaultValue(default(Int32))]
		[ProtoMember(93, IsRequired = false, Name = @"DeviceVirtualizeIndexNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 DeviceVirtualizeIndexNumber
		{
			get { return _DeviceVirtualizeIndexNumber; }
			set { _DeviceVirtualizeIndexNumber = value; }
		}
		/// <summary>
		/// Returns or creates this device record's own extension object, independent of the one
		/// held by the enclosing login request.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

    [Serializable, ProtoContract(Name = @"GetCouponsRequest")]
    public partial class GetCouponsRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Region and Language have no DefaultValue and are marked required, so both are written
        /// even when zero.
        /// </summary>
        private Int32 _Region;
        private LanguageType _Language;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tag 10 as a varint gives key byte 0x50. A Region of 5 therefore appears as 0x50 0x05.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"Region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int32 Region
        {
            get { return _Region; }
            set { _Region = value; }
        }

        [ProtoMember(20, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetCouponsResponse")]
    public partial class GetCouponsResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is created once and exposed through a getter only. protobuf-net adds
        /// deserialized items into this existing instance, and Coupons is never null, just empty
        /// when no tag 10 entries arrive.
        /// </summary>
        private readonly List<Coupon> _Coupons = new List<Coupon>();

        /// <summary>
        /// Repeated field with no IsRequired. Each Coupon is written as its own tag 10 sub-message
        /// in list order, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(10, Name = @"Coupons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Coupon> Coupons
        {
            get { return _Coupons; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetUserCouponsRequest")]
    public partial class GetUserCouponsRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ClientID is an Int64 written as a varint. Large positive IDs take up to ten bytes, and a
        /// negative value always takes ten.
        /// </summary>
        private Int64 _ClientID;
        private LanguageType _Language;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so a ClientID of 0 is still emitted on the wire.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int64 ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        [ProtoMember(20, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetUserCouponsResponse")]
    public partial class GetUserCouponsResponse : global::ProtoBuf.IExtensible
    {
        private Int64 _ClientID;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Read-only list of RedeemedCoupon, filled in place during deserialization. Reusing an
        /// instance for a second parse appends to the items already present.
        /// </summary>
        private readonly List<RedeemedCoupon> _Coupons = new List<RedeemedCoupon>();

        [ProtoMember(10, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int64 ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        /// <summary>
        /// Tag 20 repeated entries follow the required ClientID at tag 10. A response with no
        /// redeemed coupons carries only the ClientID.
        /// </summary>
        [ProtoMember(20, Name = @"Coupons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RedeemedCoupon> Coupons
        {
            get { return _Coupons; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"RedeemCouponRequest")]
    public partial class RedeemCouponRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All four request fields are required, so UserID, CouponID, Price and Denomination are
        /// each written even when zero.
        /// </summary>
        private Int64 _UserID;
        private Int32 _CouponID;
        private Double _Price;
        private Double _Denomination;
        private global::ProtoBuf.IExtension extensionObject;

        [ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int64 UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        [ProtoMember(20, IsRequired = true, Name = @"CouponID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int32 CouponID
        {
            get { return _CouponID; }
            set { _CouponID = value; }
        }

        [ProtoMember(30, IsRequired = true, Name = @"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Double Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        [ProtoMember(40, IsRequired = true, Name = @"Denomination", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Double Denomination
        {
            get { return _Denomination; }
            set { _Denomination = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"RedeemCouponResponse")]
    public partial class RedeemCouponResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ErrorCode, Redeemed and Account are all marked required. Callers reading the response
        /// get whatever the sender put under tags 20 to 40.
        /// </summary>
        private Int64 _UserID;
        private RedeemCouponErrorCode _ErrorCode;
        private RedeemedCoupon _Redeemed;
        private Account _Account;
        private global::ProtoBuf.IExtension extensionObject;

        [ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int64 UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        [ProtoMember(20, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RedeemCouponErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// Redeemed and Account are nested messages under tags 30 and 40. Each is written as a
        /// length-delimited sub-message containing the fields of its own contract.
        /// </summary>
        [ProtoMember(30, IsRequired = true, Name = @"Redeemed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RedeemedCoupon Redeemed
        {
            get { return _Redeemed; }
            set { _Redeemed = value; }
        }

        [ProtoMember(40, IsRequired = true, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetCouponTemplatesRequest")]
    public partial class GetCouponTemplatesRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This request has the same two fields as GetCouponsRequest, but under tags 1 and 2 rather
        /// than 10 and 20. The two messages are not interchangeable on the wire even though the
        /// shapes match.
        /// </summary>
        private Int32 _Region;
        private LanguageType _Language;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tag 1 with a varint gives the single key byte 0x08, so a Region of 3 encodes as 0x08
        /// 0x03.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int32 Region
        {
            get { return _Region; }
            set { _Region = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetCouponTemplatesResponse")]
    public partial class GetCouponTemplatesResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Getter-only list populated in place by protobuf-net. It is never null, and an empty
        /// template list serializes to no bytes for tag 1.
        /// </summary>
        private readonly List<CouponTemplate> _CouponTemplates = new List<CouponTemplate>();

        [ProtoMember(1, Name = @"CouponTemplates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CouponTemplate> CouponTemplates
        {
            get { return _CouponTemplates; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetUserRedeemedCouponsRequest")]
    public partial class GetUserRedeemedCouponsRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 and 2 here mirror the ClientID and Language pair of GetUserCouponsRequest, which
        /// uses tags 10 and 20.
        /// </summary>
        private Int64 _ClientID;
        private LanguageType _Language;
        private global::ProtoBuf.IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int64 ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetUserRedeemedCouponsResponse")]
    public partial class GetUserRedeemedCouponsResponse : global::ProtoBuf.IExtensible
    {
        private Int64 _ClientID;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds NewRedeemedCoupon entries rather than the RedeemedCoupon type used by
        /// GetUserCouponsResponse. Each entry is read into this preallocated list.
        /// </summary>
        private readonly List<NewRedeemedCoupon> _Coupons = new List<NewRedeemedCoupon>();

        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int64 ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        [ProtoMember(2, Name = @"Coupons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NewRedeemedCoupon> Coupons
        {
            get { return _Coupons; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetUserObtainedCouponsRequest")]
    public partial class GetUserObtainedCouponsRequest : global::ProtoBuf.IExtensible
    {
        private Int64 _ClientID;
        private LanguageType _Language;
        /// <summary>
        /// ObtainApproach is a third required field, written under tag 3 as a varint even at its
        /// zero value.
        /// </summary>
        private CouponObtainApproach _ObtainApproach;
        private global::ProtoBuf.IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int64 ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"ObtainApproach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CouponObtainApproach ObtainApproach
        {
            get { return _ObtainApproach; }
            set { _ObtainApproach = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetUserObtainedCouponsResponse")]
    public partial class GetUserObtainedCouponsResponse : global::ProtoBuf.IExtensible
    {
        private Int64 _ClientID;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Read-only list of ObtainedCoupon, filled in tag 2 order during deserialization and never
        /// replaced, so callers can hold a reference to it across a parse.
        /// </summary>
        private readonly List<ObtainedCoupon> _Coupons = new List<ObtainedCoupon>();

        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Int64 ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        [ProtoMember(2, Name = @"Coupons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ObtainedCoupon> Coupons
        {
            get { return _Coupons; }
        }

        /// <summary>
        /// Last of the per-message extension hooks. Each contract in this file keeps its own
        /// unknown-field store, created only when protobuf-net first requests it with
        /// createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    #endregion

}
