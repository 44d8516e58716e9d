/*
 * Answers an exchange-item claim. Tags 1 to 3 carry the user, promotion and exchange-item IDs, tag
 * 4 echoes a language value and tag 5 holds an error code. Tags 6 and 7 may carry a claimed item
 * object and an account object. Required fields are written even at default values. The two object
 * fields start null, are omitted while null, and read back as null when absent. Unrecognised tags
 * are preserved through the extension object.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClaimPromotionExchangeItemResponse")]
    public class ClaimPromotionExchangeItemResponse : global::ProtoBuf.IExtensible
    {
        private long _UserID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private long _PromotionID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        private long _ExchangeItemID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="ExchangeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ExchangeItemID
        {
            get { return _ExchangeItemID; }
            set { _ExchangeItemID = value; }
        }
        /// <summary>
        /// Because Language takes tag 4 here, ErrorCode moves to tag 5. Tag numbers are scoped to
        /// each message, so they need not line up with the consume-item claim messages.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        /// <summary>
        /// ErrorCode is required, so every serialized response carries it, including its default
        /// value.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimExchangeErrorCode _ErrorCode;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimExchangeErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// Optional under tag 6: left null, it is not written, and a receiver that does not find
        /// tag 6 keeps null here.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionExchangeItem _ClaimedItem = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="ClaimedItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionExchangeItem ClaimedItem
        {
            get { return _ClaimedItem; }
            set { _ClaimedItem = value; }
        }
        /// <summary>
        /// Follows the same null-means-absent rule under tag 7 as ClaimedItem.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.Account _Account = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields this contract does not know are stored here, created on first need, so they
        /// round-trip unchanged.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
