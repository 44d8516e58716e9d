#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRAROVO.GoalOn.Frontend.Protocol
{

    /// <summary>
    /// Holds one user's identity, avatar settings, level, balance and win, lose and bet tallies.
    /// The three strings are optional. Every numeric member is marked required, so it is written on
    /// each serialize even when its value is zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserProfile")]
    public class UserProfile : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A long in TwosComplement format is a plain varint with no zigzag step, so any negative value
    /// costs ten bytes on the wire while small positive IDs take only one or two.
    /// </summary>
    private long _UserID;
    /// <summary>
    /// This initializer equals the DefaultValue attribute on NickName. protobuf-net skips writing a
    /// value that equals the declared default, so an empty nick name and an absent field read back
    /// the same way. Keep the initializer and the attribute in step if either one changes.
    /// </summary>
    private string _NickName = "";
    private string _AvatarID = "";
    private string _AvatarCustomization = "";
    private int _UserLevel;
    private double _Balance;
    private int _WinCount;
    private double _WinAmount;
    private int _LoseCount;
    private double _LoseAmount;
    private int _BetCount;
    /// <summary>
    /// Receives fields read from the wire whose tags this class does not declare. The library
    /// creates it only when it calls GetExtensionObject with createIfMissing set, and writes its
    /// contents back out on the next serialize, so unknown fields survive a read-then-write round
    /// trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The wire identifies a field by its tag number, not by its name or where it is declared.
    /// Renumbering a tag would break a peer that still uses the old number. AvatarCustomization
    /// sits at 31 between the steps of ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarID
    {
      get { return _AvatarID; }
      set { _AvatarID = value; }
    }
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarCustomization
    {
      get { return _AvatarCustomization; }
      set { _AvatarCustomization = value; }
    }
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserLevel
    {
      get { return _UserLevel; }
      set { _UserLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"Balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Balance
    {
      get { return _Balance; }
      set { _Balance = value; }
    }
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"WinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WinCount
    {
      get { return _WinCount; }
      set { _WinCount = value; }
    }
    [global::ProtoBuf.ProtoMember(61, IsRequired = true, Name=@"WinAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double WinAmount
    {
      get { return _WinAmount; }
      set { _WinAmount = value; }
    }
    [global::ProtoBuf.ProtoMember(62, IsRequired = true, Name=@"LoseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LoseCount
    {
      get { return _LoseCount; }
      set { _LoseCount = value; }
    }
    [global::ProtoBuf.ProtoMember(63, IsRequired = true, Name=@"LoseAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double LoseAmount
    {
      get { return _LoseAmount; }
      set { _LoseAmount = value; }
    }
    [global::ProtoBuf.ProtoMember(64, IsRequired = true, Name=@"BetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BetCount
    {
      get { return _BetCount; }
      set { _BetCount = value; }
    }
    /// <summary>
    /// Hands the library the per-instance extension store described at the extensionObject field,
    /// passing it by ref so a store created lazily is kept on this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Identifies the client with environment, version, platform, language and channel, all five
    /// required. Device and time-zone details are optional nested messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetServerVersionRequest")]
    public class GetServerVersionRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// These strings have no initializer, unlike the strings in UserProfile, so they start as null.
    /// Nothing in this class gives them a value before they are serialized.
    /// </summary>
    private string _Environment;
    private string _VersionID;
    private DRAROVO.GoalOn.Frontend.Protocol.Platform _Platform;
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    private string _ChannelID;
    /// <summary>
    /// A nested message type. Its DefaultValue(null) marks it optional, and a null reference puts
    /// nothing on the wire, so the receiver gets no DeviceInfo entry at all.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo _DeviceInfo;
    /// <summary>
    /// The full namespace qualification makes this the protocol's own TimeZoneInfo message and not
    /// System.TimeZoneInfo.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo _TimeZone;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Environment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Environment
    {
      get { return _Environment; }
      set { _Environment = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"VersionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string VersionID
    {
      get { return _VersionID; }
      set { _VersionID = value; }
    }
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.Platform Platform
    {
      get { return _Platform; }
      set { _Platform = value; }
    }
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// ChannelID jumps from tag 40 to tag 70, so tags 50 and 60 are unused in this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"ChannelID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ChannelID
    {
      get { return _ChannelID; }
      set { _ChannelID = value; }
    }
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"DeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo DeviceInfo
    {
      get { return _DeviceInfo; }
      set { _DeviceInfo = value; }
    }
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"TimeZone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DRAROVO.GoalOn.Frontend.Protocol.TimeZoneInfo TimeZone
    {
      get { return _TimeZone; }
      set { _TimeZone = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// A required name and address pair. ServerVersionInfoCollection returns these as its list
    /// elements.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ServerVersionInfo")]
    public class ServerVersionInfo : global::ProtoBuf.IExtensible
  {
    private string _Name;
    private string _Address;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Address
    {
      get { return _Address; }
      set { _Address = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Combines a list of version entries with a maintenance flag and a notice title and body. The
    /// three scalar members are required, so the flag is sent even when it is false.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ServerVersionInfoCollection")]
    public class ServerVersionInfoCollection : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and exposed without a setter, so it is never null. protobuf-net fills
    /// it by adding to this same instance when it deserializes. Callers change it with Add or
    /// Clear, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.ServerVersionInfo> _VersionInfos = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.ServerVersionInfo>();
    /// <summary>
    /// A repeated message field: each element is written as its own length-delimited entry under
    /// tag 10, because message types cannot be packed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"VersionInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.ServerVersionInfo> VersionInfos
    {
      get { return _VersionInfos; }
    }
  
    private bool _IsUnderMaintenance;
    /// <summary>
    /// A bool in Default format is a varint that is either 0 or 1. Because this member is required,
    /// a false value is still sent as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"IsUnderMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsUnderMaintenance
    {
      get { return _IsUnderMaintenance; }
      set { _IsUnderMaintenance = value; }
    }
    private string _MaintenanceNoticeTitle;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"MaintenanceNoticeTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MaintenanceNoticeTitle
    {
      get { return _MaintenanceNoticeTitle; }
      set { _MaintenanceNoticeTitle = value; }
    }
    private string _MaintenanceNoticeContent;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"MaintenanceNoticeContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MaintenanceNoticeContent
    {
      get { return _MaintenanceNoticeContent; }
      set { _MaintenanceNoticeContent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Uses the same tags as GetServerVersionRequest for Environment (10), VersionID (20), Platform
    /// (30) and ChannelID (70), but puts Language at 72 instead of 40. The two types therefore do
    /// not read each other's Language field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetServerUpgradeRequest")]
    public class GetServerUpgradeRequest : global::ProtoBuf.IExtensible
  {
    private string _Environment;
    private string _VersionID;
    /// <summary>
    /// Platform is an enum. With TwosComplement format it is sent as the varint of its underlying
    /// integer value.
    /// </summary>
    private DRAROVO.GoalOn.Frontend.Protocol.Platform _Platform;
    private string _ChannelID;
    private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Environment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Environment
    {
      get { return _Environment; }
      set { _Environment = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"VersionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string VersionID
    {
      get { return _VersionID; }
      set { _VersionID = value; }
    }
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.Platform Platform
    {
      get { return _Platform; }
      set { _Platform = value; }
    }
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"ChannelID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ChannelID
    {
      get { return _ChannelID; }
      set { _ChannelID = value; }
    }
    /// <summary>
    /// Tag 72 here, not the 40 that GetServerVersionRequest uses. A serializer that applies one
    /// type's layout to the other loses the language.
    /// </summary>
    [global::ProtoBuf.ProtoMember(72, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Carries an upgrade answer: the latest version, the channel and the platform, a list of
    /// source strings, the required and forced flags, an optional package address and an integer
    /// mode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetServerUpgradeResponse")]
    public class GetServerUpgradeResponse : global::ProtoBuf.IExtensible
  {
    private string _LastVersion;
    private string _ChannelID;
    private DRAROVO.GoalOn.Frontend.Protocol.Platform _Platform;
    private bool _IsRequired;
    private bool _IsForced;
    /// <summary>
    /// Matches the DefaultValue("") on ApkAddress, so an unset address is omitted on write and
    /// reads back as this same initial value.
    /// </summary>
    private string _ApkAddress = "";
    private int _UpgradeMode;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"LastVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string LastVersion
    {
      get { return _LastVersion; }
      set { _LastVersion = value; }
    }
    /// <summary>
    /// ChannelID is declared before Platform but has tag 70 against Platform's 20. Declaration
    /// order has no effect on the tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"ChannelID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ChannelID
    {
      get { return _ChannelID; }
      set { _ChannelID = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DRAROVO.GoalOn.Frontend.Protocol.Platform Platform
    {
      get { return _Platform; }
      set { _Platform = value; }
    }
    /// <summary>
    /// A readonly list filled in place during deserialization, as with the other list members. Each
    /// string is written as a separate tag-30 entry, and an empty list adds nothing to the message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _Sources = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(30, Name=@"Sources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Sources
    {
      get { return _Sources; }
    }
  
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"IsRequired", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsRequired
    {
      get { return _IsRequired; }
      set { _IsRequired = value; }
    }
    /// <summary>
    /// IsForced, ApkAddress and UpgradeMode use tags 5, 6 and 7, which are below LastVersion's 10.
    /// The field key is (tag &lt;&lt; 3) | wire type, so tag 5 as a varint gives key 40, which fits
    /// in one byte. Tag 70 gives 560, which needs two bytes. Tags 1 to 15 all get one-byte keys.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"IsForced", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsForced
    {
      get { return _IsForced; }
      set { _IsForced = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ApkAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ApkAddress
    {
      get { return _ApkAddress; }
      set { _ApkAddress = value; }
    }
    /// <summary>
    /// A required plain int. Its meaning is not defined in this class, so it is sent as a raw
    /// integer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"UpgradeMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UpgradeMode
    {
      get { return _UpgradeMode; }
      set { _UpgradeMode = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Bundles a server timestamp with a row of availability flags. Each flag is required, so the
    /// receiver always gets an explicit true or false rather than an absent field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MetaDataMessage")]
    public class MetaDataMessage : global::ProtoBuf.IExtensible
  {
    private long _ServerDateTime;
    private bool _SlotMachineAvailable;
    private bool _MallAvailable;
    private bool _ReviewAvailable;
    private bool _ChristmasAvailable;
    private bool _PromotionAvailable;
    private bool _NewPlayerTutorialAvailable;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required and encoded as a non-zigzag varint, so a value of 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ServerDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ServerDateTime
    {
      get { return _ServerDateTime; }
      set { _ServerDateTime = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"SlotMachineAvailable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool SlotMachineAvailable
    {
      get { return _SlotMachineAvailable; }
      set { _SlotMachineAvailable = value; }
    }
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MallAvailable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool MallAvailable
    {
      get { return _MallAvailable; }
      set { _MallAvailable = value; }
    }
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"ReviewAvailable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ReviewAvailable
    {
      get { return _ReviewAvailable; }
      set { _ReviewAvailable = value; }
    }
    /// <summary>
    /// Tags 45 and 55 fall between the steps of ten used by the other flags. Only the numbers
    /// matter on the wire, so these need no renumbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(45, IsRequired = true, Name=@"ChristmasAvailable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ChristmasAvailable
    {
      get { return _ChristmasAvailable; }
      set { _ChristmasAvailable = value; }
    }
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"PromotionAvailable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool PromotionAvailable
    {
      get { return _PromotionAvailable; }
      set { _PromotionAvailable = value; }
    }
    [global::ProtoBuf.ProtoMember(55, IsRequired = true, Name=@"NewPlayerTutorialAvailable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool NewPlayerTutorialAvailable
    {
      get { return _NewPlayerTutorialAvailable; }
      set { _NewPlayerTutorialAvailable = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Sends a user ID and a version string. Both are required, and VersionID starts as null
    /// because it has no initializer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMetaDataMessageRequest")]
    public class GetMetaDataMessageRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    private string _VersionID;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"VersionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string VersionID
    {
      get { return _VersionID; }
      set { _VersionID = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Wraps exactly one MetaDataMessage under tag 10. The nested message is written
    /// length-delimited, with its own fields inside.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMetaDataMessageResponse")]
    public class GetMetaDataMessageResponse : global::ProtoBuf.IExtensible
  {
    private DRAROVO.GoalOn.Frontend.Protocol.MetaDataMessage _MetaData;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MetaData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DRAROVO.GoalOn.Frontend.Protocol.MetaDataMessage MetaData
    {
      get { return _MetaData; }
      set { _MetaData = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The VIP messages number their tags from 1 rather than in steps of ten. Every tag they use is
  /// at most 14, so each field key fits in one byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUserVipAccountRequest")]
  public class GetUserVipAccountRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    /// <summary>
    /// LanguageType is written unqualified here and resolves through the enclosing namespace to the
    /// same type that the other classes spell out in full.
    /// </summary>
    private LanguageType _Language;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Returns the user ID together with one nested VipAccount message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUserVipAccountResponse")]
  public class GetUserVipAccountResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    private DRAROVO.GoalOn.Frontend.Protocol.VipAccount _VipAccount;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"VipAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DRAROVO.GoalOn.Frontend.Protocol.VipAccount VipAccount
    {
      get { return _VipAccount; }
      set { _VipAccount = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Language sits at tag 3 here but at tag 2 in GetUserVipAccountRequest, and tag 2 is unused in
  /// this message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetVipBenefitsRequest")]
  public class GetVipBenefitsRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    private LanguageType _Language;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Returns a user ID and a list of VipBenefit entries. The list has tag 2 and is declared first,
  /// while UserID has tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetVipBenefitsResponse")]
  public class GetVipBenefitsResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A readonly list filled in place during deserialization. An empty list writes nothing, so an
    /// empty benefit list and an absent benefit field cannot be told apart on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.VipBenefit> _Benefits = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.VipBenefit>();
    [global::ProtoBuf.ProtoMember(2, Name = @"Benefits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.VipBenefit> Benefits
    {
      get { return _Benefits; }
    }

    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Adds a required integer MerchantID at tag 2 between UserID and Language. It is encoded as a
  /// varint like the other integers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetVipActivityRequest")]
  public class GetVipActivityRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    private int _MerchantID;
    private LanguageType _Language;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MerchantID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MerchantID
    {
      get { return _MerchantID; }
      set { _MerchantID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mirrors GetVipBenefitsResponse: a user ID at tag 1 and a list of VipActivity entries at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetVipActivityResponse")]
  public class GetVipActivityResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A readonly list filled in place. Deserializing into an instance that already holds entries
    /// appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.VipActivity> _VipActivities = new global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.VipActivity>();
    [global::ProtoBuf.ProtoMember(2, Name = @"VipActivities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.VipActivity> VipActivities
    {
      get { return _VipActivities; }
    }

    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Carries one user's VIP figures: credit, level, accumulated recharge, minimum and maximum
  /// credit and recharge amounts, recharge benefit and rebate, solo-won benefit and roulette level.
  /// Every member is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VipAccount")]
  public class VipAccount : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    private double _VipCredit;
    private int _VipLevel;
    private double _AccumulatedRechargeAmount;
    /// <summary>
    /// The minimum and maximum values are stored independently. Nothing in this class checks how
    /// they relate to each other or to VipCredit.
    /// </summary>
    private double _MinVipCredit;
    private double _MaxVipCredit;
    private double _MinRechargeAmount;
    private double _MaxRechargeAmount;
    private double _RechargeBenefit;
    private double _RechargeRebate;
    private double _SoloWonBenefit;
    private int _RouletteLevel;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"VipCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double VipCredit
    {
      get { return _VipCredit; }
      set { _VipCredit = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int VipLevel
    {
      get { return _VipLevel; }
      set { _VipLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AccumulatedRechargeAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double AccumulatedRechargeAmount
    {
      get { return _AccumulatedRechargeAmount; }
      set { _AccumulatedRechargeAmount = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"MinVipCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double MinVipCredit
    {
      get { return _MinVipCredit; }
      set { _MinVipCredit = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"MaxVipCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double MaxVipCredit
    {
      get { return _MaxVipCredit; }
      set { _MaxVipCredit = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"MinRechargeAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double MinRechargeAmount
    {
      get { return _MinRechargeAmount; }
      set { _MinRechargeAmount = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"MaxRechargeAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double MaxRechargeAmount
    {
      get { return _MaxRechargeAmount; }
      set { _MaxRechargeAmount = value; }
    }
    /// <summary>
    /// Tags jump from 8 to 11, so 9 and 10 are unused in this message. Adding a field under either
    /// number later would not clash with the fields here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"RechargeBenefit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RechargeBenefit
    {
      get { return _RechargeBenefit; }
      set { _RechargeBenefit = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"RechargeRebate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RechargeRebate
    {
      get { return _RechargeRebate; }
      set { _RechargeRebate = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"SoloWonBenefit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double SoloWonBenefit
    {
      get { return _SoloWonBenefit; }
      set { _SoloWonBenefit = value; }
    }
    /// <summary>
    /// The last member, at tag 14. It is still within the one-byte key range, as is every other tag
    /// in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"RouletteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RouletteLevel
    {
      get { return _RouletteLevel; }
      set { _RouletteLevel = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
