/*
 * Holds one mission claim as a protobuf-net message: four IDs (user, promotion, consume item,
 * mission) and a language value. Each property only stores and returns its backing field.
 * protobuf-net reads and writes the properties by tag numbers 1 to 5, so both ends must agree on
 * the tag, not on the property name or order.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClaimPromotionConsumeItemMissionRequest")]
	public class ClaimPromotionConsumeItemMissionRequest : global::ProtoBuf.IExtensible
	{
        private long _UserID;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0, so every serialized
        /// request carries tag 1.
        /// </summary>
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
        private long _ConsumeItemID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="ConsumeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ConsumeItemID
        {
            get { return _ConsumeItemID; }
            set { _ConsumeItemID = value; }
        }
        private long _MissionID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MissionID
        {
            get { return _MissionID; }
            set { _MissionID = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.LanguageType _Language;
        /// <summary>
        /// Language uses the same required varint setting as the IDs, so a default Language value
        /// is still written under tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net keeps fields with unrecognised tags in extensionObject and creates it only
        /// when createIfMissing is true. As a result, data from a sender with a newer contract
        /// survives a read and rewrite.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
