/*
 * Answers a consume-item mission claim. Tags 1 to 4 repeat the request's user, promotion,
 * consume-item and mission IDs, and tag 5 holds an error code. Tags 6 and 7 may carry a claimed
 * mission object and an account object. The required fields are always written. The two object
 * fields start null and are left off the wire while null, so a receiver must check them for null
 * before using them. Unknown tags are kept through the extension object.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClaimPromotionConsumeItemMissionResponse")]
	public class ClaimPromotionConsumeItemMissionResponse : global::ProtoBuf.IExtensible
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
        /// <summary>
        /// ErrorCode is required, so it is written even at its default value and is present in
        /// every serialized response.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimMissionErrorCode _ErrorCode;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionClaimMissionErrorCode ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// Starts null; with IsRequired false and DefaultValue(null), protobuf-net skips it while
        /// null. A message without tag 6 deserializes with this field still null.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionConsumeItemMission _ClaimedMission = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="ClaimedMission", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionConsumeItemMission ClaimedMission
        {
            get { return _ClaimedMission; }
            set { _ClaimedMission = value; }
        }
        /// <summary>
        /// Uses the same optional pattern as ClaimedMission under tag 7: a null value means the
        /// field is absent on the wire, and an absent field reads back as null.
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
        /// The unrecognised-field store is created lazily and is reachable only through the
        /// explicit IExtensible implementation, not through a public member.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
