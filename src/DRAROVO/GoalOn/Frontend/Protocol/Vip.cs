#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRAROVO.GoalOn.Frontend.Protocol {

    /// <summary>
    /// Name sets the message name protobuf-net uses for this contract in schemas, but fields are
    /// matched by tag number, so renaming the class or its properties leaves the bytes on the wire
    /// unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipBenefit")]
    public class VipBenefit : global::ProtoBuf.IExtensible
    {
        private int _VipLevel;
        /// <summary>
        /// Tag 1 is VipLevel's wire identity, and whatever reads or writes these messages on the
        /// other side must use the same numbers, so a tag must not be changed or reused for another
        /// meaning. IsRequired makes protobuf-net write the field even when it holds the default,
        /// so a level of 0 is still sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; }
        }
        private double _MinVipCredit;
        /// <summary>
        /// The credit and recharge bounds are independent doubles, stored as given, and nothing in
        /// this class checks that a minimum is at most its maximum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MinVipCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MinVipCredit
        {
            get { return _MinVipCredit; }
            set { _MinVipCredit = value; }
        }
        private double _MaxVipCredit;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxVipCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MaxVipCredit
        {
            get { return _MaxVipCredit; }
            set { _MaxVipCredit = value; }
        }
        private double _MinRechargeAmount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MinRechargeAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MinRechargeAmount
        {
            get { return _MinRechargeAmount; }
            set { _MinRechargeAmount = value; }
        }
        private double _MaxRechargeAmount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MaxRechargeAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MaxRechargeAmount
        {
            get { return _MaxRechargeAmount; }
            set { _MaxRechargeAmount = value; }
        }
        private double _RechargeBenefit;
        /// <summary>
        /// Tag numbering jumps from 5 to 11, and 6 to 10 carry no field in this class; if an
        /// incoming message holds them, they go to the extension object instead of being dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"RechargeBenefit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double RechargeBenefit
        {
            get { return _RechargeBenefit; }
            set { _RechargeBenefit = value; }
        }
        private double _RechargeRebate;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"RechargeRebate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double RechargeRebate
        {
            get { return _RechargeRebate; }
            set { _RechargeRebate = value; }
        }
        private double _SoloWonBenefit;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"SoloWonBenefit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double SoloWonBenefit
        {
            get { return _SoloWonBenefit; }
            set { _SoloWonBenefit = value; }
        }
        private int _RouletteLevel;
        /// <summary>
        /// RouletteLevel is an int like VipLevel, so both travel as varints, and under two's
        /// complement a negative value takes the full ten-byte varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"RouletteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteLevel
        {
            get { return _RouletteLevel; }
            set { _RouletteLevel = value; }
        }
        /// <summary>
        /// Store for unknown fields; it stays null until protobuf-net asks for it with
        /// createIfMissing set, so messages without unknown fields allocate nothing extra.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through IExtensible;
        /// Extensible.GetExtensionObject creates the store on demand and writes it back through the
        /// ref parameter.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds one activity record: a VIP level range, display texts, merchant price and reward
    /// values, enable and time-window flags, and a recharge cap, all required and grouped in tag
    /// blocks 1-7, 11-16, 21-23, 31-34 and 41.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipActivity")]
    public class VipActivity : global::ProtoBuf.IExtensible
    {
        private int _ActivityID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActivityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActivityID
        {
            get { return _ActivityID; }
            set { _ActivityID = value; }
        }
        private int _MinVipLevel;
        /// <summary>
        /// MinVipLevel and MaxVipLevel are stored as sent, with no check here that the range is
        /// ordered.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MinVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MinVipLevel
        {
            get { return _MinVipLevel; }
            set { _MinVipLevel = value; }
        }
        private int _MaxVipLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxVipLevel
        {
            get { return _MaxVipLevel; }
            set { _MaxVipLevel = value; }
        }
        private string _ActivityContent;
        /// <summary>
        /// Strings use DataFormat.Default, which protobuf-net writes as length-prefixed UTF-8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ActivityContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ActivityContent
        {
            get { return _ActivityContent; }
            set { _ActivityContent = value; }
        }
        private string _ActivityTitle;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ActivityTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ActivityTitle
        {
            get { return _ActivityTitle; }
            set { _ActivityTitle = value; }
        }
        private string _ActionDescription;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ActionDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ActionDescription
        {
            get { return _ActionDescription; }
            set { _ActionDescription = value; }
        }
        private string _RedirectPath;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"RedirectPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RedirectPath
        {
            get { return _RedirectPath; }
            set { _RedirectPath = value; }
        }
        private int _MerchantID;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"MerchantID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MerchantID
        {
            get { return _MerchantID; }
            set { _MerchantID = value; }
        }
        private string _MerchantItemID;
        /// <summary>
        /// MerchantItemID is text, unlike the int MerchantID at tag 11, so item identifiers are
        /// carried as strings and not parsed here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"MerchantItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MerchantItemID
        {
            get { return _MerchantItemID; }
            set { _MerchantItemID = value; }
        }
        private double _MerchantPrice;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"MerchantPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantPrice
        {
            get { return _MerchantPrice; }
            set { _MerchantPrice = value; }
        }
        private double _RewardPoints;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"RewardPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double RewardPoints
        {
            get { return _RewardPoints; }
            set { _RewardPoints = value; }
        }
        private double _RewardPointsPercent;
        /// <summary>
        /// Each value and its percent are stored side by side as separate members, and this class
        /// derives neither one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"RewardPointsPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double RewardPointsPercent
        {
            get { return _RewardPointsPercent; }
            set { _RewardPointsPercent = value; }
        }
        private double _MerchantOriginalPoints;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"MerchantOriginalPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantOriginalPoints
        {
            get { return _MerchantOriginalPoints; }
            set { _MerchantOriginalPoints = value; }
        }
        private double _MerchantCredit;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"MerchantCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantCredit
        {
            get { return _MerchantCredit; }
            set { _MerchantCredit = value; }
        }
        private double _MerchantCreditPercent;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"MerchantCreditPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantCreditPercent
        {
            get { return _MerchantCreditPercent; }
            set { _MerchantCreditPercent = value; }
        }
        private double _MerchantOriginalCredit;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"MerchantOriginalCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MerchantOriginalCredit
        {
            get { return _MerchantOriginalCredit; }
            set { _MerchantOriginalCredit = value; }
        }
        private bool _IsEnable;
        /// <summary>
        /// Booleans use the default format and travel as a varint of 0 or 1; because they are
        /// required, false is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"IsEnable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsEnable
        {
            get { return _IsEnable; }
            set { _IsEnable = value; }
        }
        private bool _IsTimeLimited;
        [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"IsTimeLimited", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsTimeLimited
        {
            get { return _IsTimeLimited; }
            set { _IsTimeLimited = value; }
        }
        private long _StartTime;
        /// <summary>
        /// StartTime and EndTime are 64-bit integers kept as sent; this class fixes no unit or
        /// epoch for them, and IsTimeLimited is a separate flag, not derived from them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        private long _EndTime;
        [global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        private int _MaxRechargeTimes;
        /// <summary>
        /// MaxRechargeTimes sits alone in the 41 block; a new member should take an unused tag
        /// number instead of renumbering existing ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"MaxRechargeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxRechargeTimes
        {
            get { return _MaxRechargeTimes; }
            set { _MaxRechargeTimes = value; }
        }
        /// <summary>
        /// Per-instance extension store, created on demand just as in VipBenefit.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
