/*
 * Defines a basic user profile and a full profile that wraps it. UserBasicProfile holds identity,
 * avatar, country, level, balance and registration time. UserFullProfile embeds one
 * UserBasicProfile as a nested message under field 10 and adds win, loss and bet tallies. The
 * field numbers here differ from those in User, for example NickName is 20 here but 3 there, so
 * bytes written as one type cannot be read as the other for those fields. Required members are
 * always written, while the optional strings and RegisteredTime are skipped at their defaults.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserBasicProfile")]
  public class UserBasicProfile : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// The empty-string default means an empty nickname is not written, and a missing field 20
    /// reads back as "" rather than null.
    /// </summary>
    private string _NickName = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }
    private string _AvatarID = "";
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarID
    {
      get { return _AvatarID; }
      set { _AvatarID = value; }
    }
    private string _AvatarCustomization = "";
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarCustomization
    {
      get { return _AvatarCustomization; }
      set { _AvatarCustomization = value; }
    }
    /// <summary>
    /// Country is required and has no initializer, so it is null on a fresh instance.
    /// </summary>
    private string _Country;
    [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"Country", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Country
    {
      get { return _Country; }
      set { _Country = value; }
    }
    /// <summary>
    /// UserLevel is an int here but a long in User. Both encode as varints, so any level that fits
    /// in an int produces the same wire bytes.
    /// </summary>
    private int _UserLevel;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UserLevel
    {
      get { return _UserLevel; }
      set { _UserLevel = value; }
    }
    /// <summary>
    /// Balance is required, so it is written even at 0.0.
    /// </summary>
    private double _Balance;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"Balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double Balance
    {
      get { return _Balance; }
      set { _Balance = value; }
    }
    /// <summary>
    /// Optional here with a 0 default, while User makes its own RegisteredTime required. A zero
    /// time is left off and reads back as 0.
    /// </summary>
    private long _RegisteredTime = default(long);
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"RegisteredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long RegisteredTime
    {
      get { return _RegisteredTime; }
      set { _RegisteredTime = value; }
    }
    /// <summary>
    /// Created on demand to hold unknown field numbers so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserFullProfile")]
  public class UserFullProfile : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Written as a length-delimited nested message under field 10. It is null on a new
    /// UserFullProfile and the getter does not create one, so it must be assigned or read in before
    /// Basic.UserID or similar can be used.
    /// </summary>
    private UserBasicProfile _Basic;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Basic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserBasicProfile Basic
    {
      get { return _Basic; }
      set { _Basic = value; }
    }
    /// <summary>
    /// The tallies are int varints and the amounts are doubles. Nothing here ties BetCount to
    /// WinCount plus LoseCount.
    /// </summary>
    private int _WinCount;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"WinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WinCount
    {
      get { return _WinCount; }
      set { _WinCount = value; }
    }
    private double _WinAmount;
    [global::ProtoBuf.ProtoMember(61, IsRequired = true, Name=@"WinAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double WinAmount
    {
      get { return _WinAmount; }
      set { _WinAmount = value; }
    }
    private int _LoseCount;
    [global::ProtoBuf.ProtoMember(62, IsRequired = true, Name=@"LoseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LoseCount
    {
      get { return _LoseCount; }
      set { _LoseCount = value; }
    }
    private double _LoseAmount;
    [global::ProtoBuf.ProtoMember(63, IsRequired = true, Name=@"LoseAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double LoseAmount
    {
      get { return _LoseAmount; }
      set { _LoseAmount = value; }
    }
    private int _BetCount;
    [global::ProtoBuf.ProtoMember(64, IsRequired = true, Name=@"BetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BetCount
    {
      get { return _BetCount; }
      set { _BetCount = value; }
    }
    /// <summary>
    /// Created on demand by GetExtensionObject to keep unknown field numbers across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
