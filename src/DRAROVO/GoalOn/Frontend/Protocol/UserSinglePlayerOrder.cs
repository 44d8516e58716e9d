/*
 * Describes one order a user placed on a single match market as a protobuf-net message. It carries
 * a snapshot of the match and teams, the requested price and amounts, the settlement outcome and
 * the order status. Each property wraps a private field tied to a fixed field number. The numbers,
 * not the property names, identify a value on the wire, so renumbering any member breaks exchange
 * with peers that use the old numbers. Required members are always written, and optional ones with
 * a DefaultValue are skipped when they equal it. The nested OrderOperation enum gives the two
 * operations their wire numbers.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSinglePlayerOrder")]
  public class UserSinglePlayerOrder : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required string with no initializer, so OrderID is null on a fresh instance until it is
    /// assigned.
    /// </summary>
    private string _OrderID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string OrderID
    {
      get { return _OrderID; }
      set { _OrderID = value; }
    }
    private long _OrderTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OrderTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long OrderTime
    {
      get { return _OrderTime; }
      set { _OrderTime = value; }
    }
    /// <summary>
    /// Sent as the integer behind the enum member, 10 for Buy or 20 for Sell, not as its name.
    /// </summary>
    private UserSinglePlayerOrder.OrderOperation _Operation;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public UserSinglePlayerOrder.OrderOperation Operation
    {
      get { return _Operation; }
      set { _Operation = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    private long _MatchStartTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"MatchStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchStartTime
    {
      get { return _MatchStartTime; }
      set { _MatchStartTime = value; }
    }
    private long _HomeTeamID;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"HomeTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long HomeTeamID
    {
      get { return _HomeTeamID; }
      set { _HomeTeamID = value; }
    }
    private long _AwayTeamID;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"AwayTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long AwayTeamID
    {
      get { return _AwayTeamID; }
      set { _AwayTeamID = value; }
    }
    /// <summary>
    /// Both team names are required strings without an initializer, and both stay null until set.
    /// </summary>
    private string _HomeTeamName;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"HomeTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HomeTeamName
    {
      get { return _HomeTeamName; }
      set { _HomeTeamName = value; }
    }
    private string _AwayTeamName;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"AwayTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwayTeamName
    {
      get { return _AwayTeamName; }
      set { _AwayTeamName = value; }
    }
    /// <summary>
    /// Scores travel as strings rather than numbers, so any numeric handling belongs to the code
    /// that reads them.
    /// </summary>
    private string _HomeTeamScore;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"HomeTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HomeTeamScore
    {
      get { return _HomeTeamScore; }
      set { _HomeTeamScore = value; }
    }
    private string _AwayTeamScore;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"AwayTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwayTeamScore
    {
      get { return _AwayTeamScore; }
      set { _AwayTeamScore = value; }
    }
    /// <summary>
    /// MatchState and MatchStage are enums defined elsewhere and are sent as their integer values.
    /// </summary>
    private EventState _MatchState;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"MatchState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EventState MatchState
    {
      get { return _MatchState; }
      set { _MatchState = value; }
    }
    private EventStage _MatchStage;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"MatchStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EventStage MatchStage
    {
      get { return _MatchStage; }
      set { _MatchStage = value; }
    }
    /// <summary>
    /// An int written as TwosComplement is sign-extended, so a negative period still costs ten
    /// bytes on the wire.
    /// </summary>
    private int _MatchPeriod;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"MatchPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MatchPeriod
    {
      get { return _MatchPeriod; }
      set { _MatchPeriod = value; }
    }
    private long _MatchPeriodTime;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"MatchPeriodTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchPeriodTime
    {
      get { return _MatchPeriodTime; }
      set { _MatchPeriodTime = value; }
    }
    private long _MatchPeriodEndTime;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"MatchPeriodEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchPeriodEndTime
    {
      get { return _MatchPeriodEndTime; }
      set { _MatchPeriodEndTime = value; }
    }
    /// <summary>
    /// The numbering skips 19, 21, 22 and 24. A reader that meets one of those numbers keeps the
    /// value in the extension object instead of dropping it.
    /// </summary>
    private long _MarketID;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"MarketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MarketID
    {
      get { return _MarketID; }
      set { _MarketID = value; }
    }
    private int _MarketType;
    [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"MarketType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MarketType
    {
      get { return _MarketType; }
      set { _MarketType = value; }
    }
    private int _GameRuleSelection;
    [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"GameRuleSelection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GameRuleSelection
    {
      get { return _GameRuleSelection; }
      set { _GameRuleSelection = value; }
    }
    /// <summary>
    /// V1 to V3 are optional with a 0.0 default. A value of exactly 0 is not written, and a missing
    /// field leaves the property at 0, so zero and absent cannot be told apart.
    /// </summary>
    private double _V1;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"V1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V1
    {
      get { return _V1; }
      set { _V1 = value; }
    }
    private double _V2;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"V2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V2
    {
      get { return _V2; }
      set { _V2 = value; }
    }
    private double _V3;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"V3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double V3
    {
      get { return _V3; }
      set { _V3 = value; }
    }
    /// <summary>
    /// Required, so RequestPrice is written even at 0.0, unlike the V fields above.
    /// </summary>
    private double _RequestPrice;
    [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"RequestPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RequestPrice
    {
      get { return _RequestPrice; }
      set { _RequestPrice = value; }
    }
    private double _RequestAmount;
    [global::ProtoBuf.ProtoMember(55, IsRequired = true, Name=@"RequestAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double RequestAmount
    {
      get { return _RequestAmount; }
      set { _RequestAmount = value; }
    }
    /// <summary>
    /// SellAmount is required as well and sits alongside RequestAmount; nothing here checks one
    /// against the other.
    /// </summary>
    private double _SellAmount;
    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"SellAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double SellAmount
    {
      get { return _SellAmount; }
      set { _SellAmount = value; }
    }
    /// <summary>
    /// SettleResult is optional and reads back as "" when absent. PlacedResult, right after it, is
    /// required and has no initializer, so it starts null.
    /// </summary>
    private string _SettleResult = "";
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"SettleResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SettleResult
    {
      get { return _SettleResult; }
      set { _SettleResult = value; }
    }
    private string _PlacedResult;
    [global::ProtoBuf.ProtoMember(82, IsRequired = true, Name=@"PlacedResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlacedResult
    {
      get { return _PlacedResult; }
      set { _PlacedResult = value; }
    }
    /// <summary>
    /// SettleTime is skipped when it is 0, so a reader sees 0 both for a zero time and for a
    /// missing field.
    /// </summary>
    private long _SettleTime = default(long);
    [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"SettleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long SettleTime
    {
      get { return _SettleTime; }
      set { _SettleTime = value; }
    }
    private OrderStatus _Status;
    [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OrderStatus Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    /// <summary>
    /// PNL follows the same rule as the V fields: 0 is never written, and absent reads back as 0.
    /// </summary>
    private double _PNL;
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"PNL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double PNL
    {
      get { return _PNL; }
      set { _PNL = value; }
    }
    /// <summary>
    /// CashoutFlag is an optional int with a 0 default. Field 110 gets the key (110 &lt;&lt; 3) | 0
    /// = 880, which takes two bytes.
    /// </summary>
    private int _CashoutFlag;
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"CashoutFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CashoutFlag
    {
      get { return _CashoutFlag; }
      set { _CashoutFlag = value; }
    }
    /// <summary>
    /// CashoutLimit is required even though the fields around it are optional, so it appears in
    /// every serialized order, even at 0.
    /// </summary>
    private double _CashoutLimit;
    [global::ProtoBuf.ProtoMember(120, IsRequired = true, Name=@"CashoutLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double CashoutLimit
    {
      get { return _CashoutLimit; }
      set { _CashoutLimit = value; }
    }
    /// <summary>
    /// Field 130 is length-delimited, so its key is (130 &lt;&lt; 3) | 2 = 1042, a two-byte varint.
    /// The string bytes follow after a length prefix.
    /// </summary>
    private string _ClientOrderID;
    [global::ProtoBuf.ProtoMember(130, IsRequired = true, Name=@"ClientOrderID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientOrderID
    {
      get { return _ClientOrderID; }
      set { _ClientOrderID = value; }
    }
    /// <summary>
    /// Created on demand by GetExtensionObject to hold field numbers not bound in this class, so
    /// they are written back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Each ProtoEnum Value equals the C# value of its member, so the wire number and the member's
    /// integer agree: Buy is 10 and Sell is 20. Changing one without the other would make values
    /// read back as a different operation.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OrderOperation")]
    public enum OrderOperation
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Buy", Value=10)]
      Buy = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Sell", Value=20)]
      Sell = 20
    }
  
  }
}
