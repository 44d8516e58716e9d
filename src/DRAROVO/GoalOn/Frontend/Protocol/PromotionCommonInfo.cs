/*
 * Describes one promotion's shared settings. These cover its ID and display texts, property, type
 * and user-period values, a time window with its flag, enable, hot, banner and popup flags, user
 * level thresholds, a weight and a corner color. Every field uses tags 1 to 22 in declaration
 * order. All are required except FooterDescription, the only optional one. PromotionSignIn embeds
 * one of these as its first field. No property validates or links values; each simply stores what
 * it is given.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PromotionCommonInfo")]
	public class PromotionCommonInfo : global::ProtoBuf.IExtensible
	{
        private long _PromotionID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        /// <summary>
        /// The required strings have no initializer, so they start null on a new instance. Only
        /// FooterDescription starts as an empty string.
        /// </summary>
        private string _PromotionName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="PromotionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PromotionName
        {
            get { return _PromotionName; }
            set { _PromotionName = value; }
        }
        private string _PromotionTitle;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="PromotionTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PromotionTitle
        {
            get { return _PromotionTitle; }
            set { _PromotionTitle = value; }
        }
        private string _PromotionDescription;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="PromotionDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PromotionDescription
        {
            get { return _PromotionDescription; }
            set { _PromotionDescription = value; }
        }
        private string _PromotionDetail;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="PromotionDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PromotionDetail
        {
            get { return _PromotionDetail; }
            set { _PromotionDetail = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionProperty _PromotionProperty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="PromotionProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionProperty PromotionProperty
        {
            get { return _PromotionProperty; }
            set { _PromotionProperty = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionType _PromotionType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="PromotionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionType PromotionType
        {
            get { return _PromotionType; }
            set { _PromotionType = value; }
        }
        /// <summary>
        /// IsTimeLimited, StartTime and EndTime are each required. The two times are therefore
        /// written even when the flag is false, and the class never checks that StartTime is not
        /// after EndTime.
        /// </summary>
        private bool _IsTimeLimited;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="IsTimeLimited", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsTimeLimited
        {
            get { return _IsTimeLimited; }
            set { _IsTimeLimited = value; }
        }
        /// <summary>
        /// Stored as a raw long with no unit attached. With TwosComplement it is a plain varint, so
        /// a negative value costs ten bytes on the wire.
        /// </summary>
        private long _StartTime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        private long _EndTime;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        /// <summary>
        /// Bools are written as varint 0 or 1. Being required, a false value still appears on the
        /// wire.
        /// </summary>
        private bool _IsEnable;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="IsEnable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsEnable
        {
            get { return _IsEnable; }
            set { _IsEnable = value; }
        }
        private bool _IsHot;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="IsHot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsHot
        {
            get { return _IsHot; }
            set { _IsHot = value; }
        }
        /// <summary>
        /// HotDescription is required like the other texts, whether or not IsHot is set.
        /// </summary>
        private string _HotDescription;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="HotDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HotDescription
        {
            get { return _HotDescription; }
            set { _HotDescription = value; }
        }
        /// <summary>
        /// Starts as string.Empty, and DefaultValue("") tells protobuf-net to skip it while empty.
        /// A message without tag 14 therefore yields "" here, not null.
        /// </summary>
        private string _FooterDescription = string.Empty;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="FooterDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string FooterDescription
        {
            get { return _FooterDescription; }
            set { _FooterDescription = value; }
        }
        /// <summary>
        /// Tags resume at 15 right after the optional footer, keeping the tag sequence unbroken
        /// through 22.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionUserPeriod _PromotionUserPeriod;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name="PromotionUserPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionUserPeriod PromotionUserPeriod
        {
            get { return _PromotionUserPeriod; }
            set { _PromotionUserPeriod = value; }
        }
        /// <summary>
        /// UserLevel, UserVipLevel and NewUserDays are stored as given, with no range check. A
        /// negative value such as -1 is still written, taking ten bytes as a sign-extended varint.
        /// </summary>
        private int _UserLevel;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name="UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserLevel
        {
            get { return _UserLevel; }
            set { _UserLevel = value; }
        }
        private int _UserVipLevel;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name="UserVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserVipLevel
        {
            get { return _UserVipLevel; }
            set { _UserVipLevel = value; }
        }
        private int _NewUserDays;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name="NewUserDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NewUserDays
        {
            get { return _NewUserDays; }
            set { _NewUserDays = value; }
        }
        /// <summary>
        /// Weight is sent as-is; this class applies no ordering or comparison with it.
        /// </summary>
        private int _Weight;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name="Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        /// <summary>
        /// IsBanner and IsPopup are independent required flags, so both can be true on the same
        /// promotion.
        /// </summary>
        private bool _IsBanner;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name="IsBanner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsBanner
        {
            get { return _IsBanner; }
            set { _IsBanner = value; }
        }
        private bool _IsPopup;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name="IsPopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsPopup
        {
            get { return _IsPopup; }
            set { _IsPopup = value; }
        }
        /// <summary>
        /// Tag 22 is the highest tag in this contract; a new member needs an unused number above it
        /// or in no gap.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionCornerColor _CornerColor;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name="CornerColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionCornerColor CornerColor
        {
            get { return _CornerColor; }
            set { _CornerColor = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields with tags this contract does not define, so they are preserved when the
        /// object is re-serialized.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
