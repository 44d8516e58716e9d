/*
 * Holds one user's account record as a protobuf-net message. Each property is backed by a private
 * field and bound to a fixed field number, and the serializer reads and writes the message through
 * those properties. Members marked required are written even when they hold their default value.
 * The optional strings carry an empty-string default, so they are left off the wire when empty and
 * come back as "" rather than null. Fields this class does not know about are kept in the
 * extension object, so they survive a read-then-write round trip.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"User")]
  public class User : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 with TwosComplement is a plain varint: its key byte is (1 &lt;&lt; 3) | 0 = 8. A
    /// negative ID takes ten bytes because no zigzag step is applied.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// The "" initializer matches the DefaultValue. An empty nickname is therefore skipped on
    /// write, and a reader that never sees field 3 still ends with "" instead of null.
    /// </summary>
    private string _NickName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }
    /// <summary>
    /// Required, so the enum's integer value is written even when it is zero.
    /// </summary>
    private UserType _UserType;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public UserType UserType
    {
      get { return _UserType; }
      set { _UserType = value; }
    }
    private string _UserSource = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"UserSource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string UserSource
    {
      get { return _UserSource; }
      set { _UserSource = value; }
    }
    private string _UserChannel = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"UserChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string UserChannel
    {
      get { return _UserChannel; }
      set { _UserChannel = value; }
    }
    private string _AvatarID = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarID
    {
      get { return _AvatarID; }
      set { _AvatarID = value; }
    }
    private string _AvatarCustomization = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarCustomization
    {
      get { return _AvatarCustomization; }
      set { _AvatarCustomization = value; }
    }
    /// <summary>
    /// Country has no initializer. Unlike the optional strings above, it is null on a fresh
    /// instance until something assigns it.
    /// </summary>
    private string _Country;
    [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"Country", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Country
    {
      get { return _Country; }
      set { _Country = value; }
    }
    /// <summary>
    /// Written as a varint of the raw long. Nothing in this class fixes a unit or epoch, so writers
    /// and readers must agree on one elsewhere.
    /// </summary>
    private long _RegisteredTime;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"RegisteredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RegisteredTime
    {
      get { return _RegisteredTime; }
      set { _RegisteredTime = value; }
    }
    private long _UserLevel;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserLevel
    {
      get { return _UserLevel; }
      set { _UserLevel = value; }
    }
    /// <summary>
    /// Email is required and, like Country, starts null rather than "".
    /// </summary>
    private string _Email;
    [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"Email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Email
    {
      get { return _Email; }
      set { _Email = value; }
    }
    private bool _EmailConfirmed;
    [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"EmailConfirmed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool EmailConfirmed
    {
      get { return _EmailConfirmed; }
      set { _EmailConfirmed = value; }
    }
    private long _ParentClientID;
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"ParentClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ParentClientID
    {
      get { return _ParentClientID; }
      set { _ParentClientID = value; }
    }
    /// <summary>
    /// Field numbers of 16 and above need a two-byte key. For field 100 the key is (100 &lt;&lt; 3)
    /// | 0 = 800, which varint-encodes as two bytes. Each bind flag after it is required, so its 0
    /// or 1 value byte is always written.
    /// </summary>
    private bool _WechatBind;
    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"WechatBind", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool WechatBind
    {
      get { return _WechatBind; }
      set { _WechatBind = value; }
    }
    private bool _FacebookBind;
    [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name=@"FacebookBind", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool FacebookBind
    {
      get { return _FacebookBind; }
      set { _FacebookBind = value; }
    }
    private bool _TwitterBind;
    [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name=@"TwitterBind", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool TwitterBind
    {
      get { return _TwitterBind; }
      set { _TwitterBind = value; }
    }
    private bool _GameCenterBinding;
    [global::ProtoBuf.ProtoMember(130, IsRequired = true, Name=@"GameCenterBinding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GameCenterBinding
    {
      get { return _GameCenterBinding; }
      set { _GameCenterBinding = value; }
    }
    private bool _GoogleGameBinding;
    [global::ProtoBuf.ProtoMember(140, IsRequired = true, Name=@"GoogleGameBinding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GoogleGameBinding
    {
      get { return _GoogleGameBinding; }
      set { _GoogleGameBinding = value; }
    }
    /// <summary>
    /// Starts null. GetExtensionObject creates it only when createIfMissing is true, which lets
    /// fields with numbers not bound here be held and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
