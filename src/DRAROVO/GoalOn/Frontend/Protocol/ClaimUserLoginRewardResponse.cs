/*
 * Answers a login reward claim. Tags 1 to 5 repeat the claim's client, day, reward ID, reward type
 * and value, tag 6 adds an error code enum, and tag 12 may carry an Account message. The first six
 * fields are required and always written. Account is the only member that can be absent from the
 * bytes, and tags 7 to 11 are unused.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimUserLoginRewardResponse")]
  public class ClaimUserLoginRewardResponse : global::ProtoBuf.IExtensible {
		public ClaimUserLoginRewardResponse() {}
		
		private long _ClientID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ClientID {
			get { return _ClientID; }
			set { _ClientID = value; }
		}
		private int _LoginDayID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LoginDayID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LoginDayID {
			get { return _LoginDayID; }
			set { _LoginDayID = value; }
		}
		private int _LoginRewardID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LoginRewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LoginRewardID {
			get { return _LoginRewardID; }
			set { _LoginRewardID = value; }
		}
		private IncentiveRewardType _LoginRewardType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LoginRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public IncentiveRewardType LoginRewardType {
			get { return _LoginRewardType; }
			set { _LoginRewardType = value; }
		}
		private double _LoginRewardValue;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LoginRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double LoginRewardValue {
			get { return _LoginRewardValue; }
			set { _LoginRewardValue = value; }
		}
		/// <summary>
		/// Required like the claim fields, so the error code is sent even when it is the enum's
		/// zero member. A reader can therefore always find tag 6.
		/// </summary>
		private IncentiveErrorCode _ErrorCode;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public IncentiveErrorCode ErrorCode {
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}
		/// <summary>
		/// Optional, with a default of null. protobuf-net skips the member when it is null, and
		/// bytes without tag 12 leave it null after reading, so consumers must check it before use.
		/// </summary>
		private global::DRAROVO.GoalOn.Frontend.Protocol.Account _Account = null;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::DRAROVO.GoalOn.Frontend.Protocol.Account Account {
			get { return _Account; }
			set { _Account = value; }
		}
		/// <summary>
		/// Lazily created store for undeclared fields, so unknown tags read from a peer are written
		/// back out unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
