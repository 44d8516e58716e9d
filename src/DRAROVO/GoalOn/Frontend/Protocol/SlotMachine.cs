/*
 * Describes slot machine configuration and coin records as protobuf-net contracts. SlotMachine
 * nests a list of SlotMachineReel, and each reel nests a list of SlotMachineReelItem, so one
 * decode yields the whole reel layout of a machine; SlotMachinePayoutItem, SlotMachinePaytableItem
 * and SlotMachineCoin stand alone and link to machines, reels or items only through integer
 * fields. Every scalar field is required and always written, the two lists are repeated fields
 * that are omitted when empty, and each class keeps unknown fields through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// Top of the reel layout: MachineID, Description, MachineType and the ReelTable of reels.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotMachine")]
    public class SlotMachine : global::ProtoBuf.IExtensible
    {
        
        public SlotMachine() {}
        
        private int _MachineID;
        /// <summary>
        /// MachineID is required; SlotMachinePaytableItem and SlotMachineCoin carry a MachineID of
        /// the same int type, which is their only link to a SlotMachine in these contracts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private SlotMachineType _MachineType;
        /// <summary>
        /// MachineType uses tag 50 though it is declared before ReelTable at tag 30; protobuf-net
        /// orders its output by tag, so the wire order is MachineID, Description, ReelTable,
        /// MachineType, whatever the declaration order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"MachineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SlotMachineType MachineType
        {
            get { return _MachineType; }
            set { _MachineType = value; }
        }
        /// <summary>
        /// A readonly list filled in place on decode; each reel is a nested length-prefixed
        /// message, and decoding into a SlotMachine that already has reels appends after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SlotMachineReel> _ReelTable = new global::System.Collections.Generic.List<SlotMachineReel>();
        [global::ProtoBuf.ProtoMember(30, Name=@"ReelTable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SlotMachineReel> ReelTable
        {
            get { return _ReelTable; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible hook; unknown fields are stored lazily in extensionObject and
        /// written back on re-encode, which lets a peer's extra fields pass through unchanged.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One reel: its ReelNumber and the ordered ReelItems on it. ReelNumber is stored both here and
    /// on each item, and nothing in these classes keeps the two equal.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotMachineReel")]
    public class SlotMachineReel : global::ProtoBuf.IExtensible
    {
        
        public SlotMachineReel() {}
        
        private int _ReelNumber;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ReelNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ReelNumber
        {
            get { return _ReelNumber; }
            set { _ReelNumber = value; }
        }
        private readonly global::System.Collections.Generic.List<SlotMachineReelItem> _ReelItems = new global::System.Collections.Generic.List<SlotMachineReelItem>();
        /// <summary>
        /// Item order on the wire follows list order, which decoding preserves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, Name=@"ReelItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SlotMachineReelItem> ReelItems
        {
            get { return _ReelItems; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One symbol slot on a reel: the reel it belongs to, a ReelData string, the ReelItem value,
    /// its ReelItemPosition and a Weight.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotMachineReelItem")]
    public class SlotMachineReelItem : global::ProtoBuf.IExtensible
    {
        
        public SlotMachineReelItem() {}
        
        private int _ReelNumber;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ReelNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ReelNumber
        {
            get { return _ReelNumber; }
            set { _ReelNumber = value; }
        }
        private string _ReelData;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ReelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ReelData
        {
            get { return _ReelData; }
            set { _ReelData = value; }
        }
        private int _ReelItem;
        /// <summary>
        /// ReelItem, ReelNumber and ReelItemPosition are plain ints, so nothing here checks their
        /// values against any range; a negative int is sign-extended and costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"ReelItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ReelItem
        {
            get { return _ReelItem; }
            set { _ReelItem = value; }
        }
        private int _ReelItemPosition;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"ReelItemPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ReelItemPosition
        {
            get { return _ReelItemPosition; }
            set { _ReelItemPosition = value; }
        }
        private double _Weight;
        /// <summary>
        /// Weight is a required double, so a weight of 0 is still sent and readers always see an
        /// explicit value for every item.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One payout rule: an item value for each of the left, center and right reels, two pattern
    /// strings and the Payout amount. It carries no MachineID, so which machine it applies to is
    /// decided outside this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotMachinePayoutItem")]
    public class SlotMachinePayoutItem : global::ProtoBuf.IExtensible
    {
        
        public SlotMachinePayoutItem() {}
        
        private int _LeftReelItem;
        /// <summary>
        /// Tag 10 has a one-byte key (80), while tags 20 and 30 need two bytes (160 and 240).
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"LeftReelItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LeftReelItem
        {
            get { return _LeftReelItem; }
            set { _LeftReelItem = value; }
        }
        private int _CenterReelItem;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"CenterReelItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CenterReelItem
        {
            get { return _CenterReelItem; }
            set { _CenterReelItem = value; }
        }
        private int _RightReelItem;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"RightReelItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RightReelItem
        {
            get { return _RightReelItem; }
            set { _RightReelItem = value; }
        }
        private string _ItemPattern;
        /// <summary>
        /// ItemPattern and PositionPattern are required strings, written even when empty; nothing
        /// in this file interprets their format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"ItemPattern", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ItemPattern
        {
            get { return _ItemPattern; }
            set { _ItemPattern = value; }
        }
        private string _PositionPattern;
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"PositionPattern", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PositionPattern
        {
            get { return _PositionPattern; }
            set { _PositionPattern = value; }
        }
        private double _Payout;
        /// <summary>
        /// Payout is a required double, so a rule paying 0 is still encoded explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"Payout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Payout
        {
            get { return _Payout; }
            set { _Payout = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One paytable row, tied to a machine by MachineID, to a reel by ReelNumber and to a line by
    /// LineNumber. It has the same ReelData, ReelItem and ReelItemPosition fields as
    /// SlotMachineReelItem, shifted ten tags higher and without a Weight.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotMachinePaytableItem")]
    public class SlotMachinePaytableItem : global::ProtoBuf.IExtensible
    {
        
        public SlotMachinePaytableItem() {}
        
        private int _MachineID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }
        private int _ReelNumber;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ReelNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ReelNumber
        {
            get { return _ReelNumber; }
            set { _ReelNumber = value; }
        }
        private string _ReelData;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"ReelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ReelData
        {
            get { return _ReelData; }
            set { _ReelData = value; }
        }
        private int _ReelItem;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"ReelItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ReelItem
        {
            get { return _ReelItem; }
            set { _ReelItem = value; }
        }
        private int _ReelItemPosition;
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"ReelItemPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ReelItemPosition
        {
            get { return _ReelItemPosition; }
            set { _ReelItemPosition = value; }
        }
        private int _LineNumber;
        /// <summary>
        /// LineNumber at tag 60 has the key (60 &lt;&lt; 3) | 0 = 480, two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"LineNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LineNumber
        {
            get { return _LineNumber; }
            set { _LineNumber = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A coin record for a user: IDs, count, reward type, creation and expiration dates, a
    /// durability flag, description, machine and value; all ten fields are required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotMachineCoin")]
    public class SlotMachineCoin : global::ProtoBuf.IExtensible
    {
        
        public SlotMachineCoin() {}
        
        private long _SlotMachineCoinID;
        /// <summary>
        /// SlotMachineCoinID and UserID are longs written as plain varints, with one key byte for
        /// tag 10 and two for tag 20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"SlotMachineCoinID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SlotMachineCoinID
        {
            get { return _SlotMachineCoinID; }
            set { _SlotMachineCoinID = value; }
        }
        private long _UserID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _CoinNum;
        /// <summary>
        /// CoinNum is an int, so counts above int.MaxValue (2147483647) cannot be represented, and
        /// a negative count is sign-extended to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"CoinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CoinNum
        {
            get { return _CoinNum; }
            set { _CoinNum = value; }
        }
        private IncentiveRewardType _CoinType;
        /// <summary>
        /// CoinType reuses the IncentiveRewardType enum and is sent as its integer value, so that
        /// enum's member numbers must stay stable across peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"CoinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IncentiveRewardType CoinType
        {
            get { return _CoinType; }
            set { _CoinType = value; }
        }
        private long _CreatedDate;
        /// <summary>
        /// CreatedDate and ExpirationDate are raw longs with no unit fixed by this class; any
        /// comparison between them is left to callers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"CreatedDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }
        private long _ExpirationDate;
        [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"ExpirationDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ExpirationDate
        {
            get { return _ExpirationDate; }
            set { _ExpirationDate = value; }
        }
        private int _IsDurable;
        /// <summary>
        /// IsDurable is an int, not a bool. It is written as a varint, the same encoding a bool
        /// uses, so 0 and 1 decode identically either way, and the class accepts any other int as
        /// well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = true, Name=@"IsDurable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsDurable
        {
            get { return _IsDurable; }
            set { _IsDurable = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(80, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private int _MachineID;
        [global::ProtoBuf.ProtoMember(90, IsRequired = true, Name=@"MachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MachineID
        {
            get { return _MachineID; }
            set { _MachineID = value; }
        }
        private double _CoinValue;
        /// <summary>
        /// CoinValue is a required double, written even when 0, and its tag-100 key takes two
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"CoinValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double CoinValue
        {
            get { return _CoinValue; }
            set { _CoinValue = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
