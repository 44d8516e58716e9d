/*
 * Wraps a single required success flag at tag 10, so a false result is still written rather than
 * left out.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HttpServiceResult")]
  public class HttpServiceResult : global::ProtoBuf.IExtensible {
		public HttpServiceResult() {}
		
		/// <summary>
		/// A bool in the Default format goes on the wire as a varint of 0 or 1.
		/// </summary>
		private bool _IsSuccess;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"IsSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsSuccess {
			get { return _IsSuccess; }
			set { _IsSuccess = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
