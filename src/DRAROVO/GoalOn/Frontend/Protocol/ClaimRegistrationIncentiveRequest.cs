/*
 * Carries a user ID at tag 1 and a language at tag 2 as a protobuf-net message. Both fields are
 * required, so each is written even when it holds zero.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimRegistrationIncentiveRequest")]
  public class ClaimRegistrationIncentiveRequest : global::ProtoBuf.IExtensible {
		public ClaimRegistrationIncentiveRequest() {}
		private long _UserID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		private LanguageType _Language;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LanguageType Language {
			get { return _Language; }
			set { _Language = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Gives protobuf-net a store, created only when first needed, for fields this contract
		/// does not declare, so those fields are kept on read and written back out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
