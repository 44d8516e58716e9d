/*
 * Defines three nested messages. A collection holds sign-in promotions, each sign-in pairs one
 * PromotionCommonInfo with a list of items, and each item carries its own props list. protobuf-net
 * writes each nested object as a length-delimited sub-message under its tag. Every list is
 * readonly and filled by adding to it. No property cross-checks IDs, dates or indexes between the
 * levels.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	#region PromotionSignInItem
    /// <summary>
    /// One sign-in entry: its ID, date, description, props, status, performed and claimed times,
    /// owning promotion ID and index.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PromotionSignInItem")]
	public class PromotionSignInItem : global::ProtoBuf.IExtensible
	{
        private long _SignInItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="SignInItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SignInItemID
        {
            get { return _SignInItemID; }
            set { _SignInItemID = value; }
        }
        /// <summary>
        /// SignInDate is a raw required long. Nothing ties it to SignInItemIndex or to the item's
        /// position in a list.
        /// </summary>
        private long _SignInDate;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="SignInDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long SignInDate
        {
            get { return _SignInDate; }
            set { _SignInDate = value; }
        }
        private string _SignInItemDescription;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="SignInItemDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SignInItemDescription
        {
            get { return _SignInItemDescription; }
            set { _SignInItemDescription = value; }
        }
        /// <summary>
        /// Readonly list filled by protobuf-net through the getter. An empty list writes nothing
        /// under tag 4 and reads back as empty, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionProp> _Props = new List<PromotionProp>();
        [global::ProtoBuf.ProtoMember(4, Name="Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DRAROVO.GoalOn.Frontend.Protocol.PromotionProp> Props
        {
            get { return _Props; }
        }
    
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionSignInItemStatus _Status;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionSignInItemStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private long _PerformedTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="PerformedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PerformedTime
        {
            get { return _PerformedTime; }
            set { _PerformedTime = value; }
        }
        /// <summary>
        /// PerformedTime and ClaimedTime are required, so a 0 meaning "not yet" is still written.
        /// </summary>
        private long _ClaimedTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="ClaimedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClaimedTime
        {
            get { return _ClaimedTime; }
            set { _ClaimedTime = value; }
        }
        /// <summary>
        /// Repeats the promotion ID that the enclosing PromotionSignIn's common info also carries;
        /// nothing here keeps the two equal.
        /// </summary>
        private long _PromotionID;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        /// <summary>
        /// Stored as given with no link to list position. For example, the first element of Items
        /// may carry index 3.
        /// </summary>
        private int _SignInItemIndex;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="SignInItemIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SignInItemIndex
        {
            get { return _SignInItemIndex; }
            set { _SignInItemIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
	#endregion
	
    /// <summary>
    /// Pairs one promotion's common info with its sign-in items. PromotionCommonInfo is required
    /// but has no initializer, so it is null on a new instance until assigned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PromotionSignIn")]
	public class PromotionSignIn : global::ProtoBuf.IExtensible
	{
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionCommonInfo _PromotionCommonInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="PromotionCommonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionCommonInfo PromotionCommonInfo
        {
            get { return _PromotionCommonInfo; }
            set { _PromotionCommonInfo = value; }
        }
        /// <summary>
        /// Items is filled by adding to this readonly list. Its order is the order in which items
        /// appear on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionSignInItem> _Items = new List<PromotionSignInItem>();
        [global::ProtoBuf.ProtoMember(2, Name="Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DRAROVO.GoalOn.Frontend.Protocol.PromotionSignInItem> Items
        {
            get { return _Items; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wraps a list of sign-in promotions as a single message, with tag 1 repeated once per
    /// promotion.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PromotionSignInCollection")]
	public class PromotionSignInCollection : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// With no promotions, nothing is written for tag 1, and the list reads back empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionSignIn> _Promotions = new List<PromotionSignIn>();
        [global::ProtoBuf.ProtoMember(1, Name="Promotions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DRAROVO.GoalOn.Frontend.Protocol.PromotionSignIn> Promotions
        {
            get { return _Promotions; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps unrecognised tags so the collection round-trips fields this contract does not
        /// define.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
