/*
 * Requests login rewards for one user, whose ID is the single required field at tag 1 and is
 * written even when 0.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserLoginRewardRequest")]
  public class GetUserLoginRewardRequest : global::ProtoBuf.IExtensible {
		public GetUserLoginRewardRequest() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		/// <summary>
		/// Lazily created store for unknown fields, so extra tags from a peer survive a read and
		/// write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
