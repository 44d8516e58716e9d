/*
 * Returns a required user ID at tag 1 and a list of RegistrationReward messages at tag 2.
 */
using System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRegistrationIncentivesResponse")]
  public class GetRegistrationIncentivesResponse : global::ProtoBuf.IExtensible {
		public GetRegistrationIncentivesResponse() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		/// <summary>
		/// Created with the object and given no setter, so protobuf-net fills it in place. An empty
		/// list writes nothing, and a reader then sees an empty, non-null list.
		/// </summary>
		private readonly List<global::DRAROVO.GoalOn.Frontend.Protocol.RegistrationReward> _Rewards = new List<global::DRAROVO.GoalOn.Frontend.Protocol.RegistrationReward>();
		[global::ProtoBuf.ProtoMember(2, Name=@"Rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::DRAROVO.GoalOn.Frontend.Protocol.RegistrationReward> Rewards {
			get { return _Rewards; }
		}
		/// <summary>
		/// Store for fields this contract does not declare, kept across a read and write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
