/*
 * Asks for registration incentives with a required user ID at tag 1 and a required language at tag
 * 2. It matches ClaimRegistrationIncentiveRequest tag for tag.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRegistrationIncentivesRequest")]
  public class GetRegistrationIncentivesRequest : global::ProtoBuf.IExtensible {
		public GetRegistrationIncentivesRequest() {}
		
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
		/// <summary>
		/// Lazily created store for undeclared fields, so unknown tags that arrive on read are
		/// written back out on re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
