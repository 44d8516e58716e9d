/*
 * Describes one login reward claim as five required protobuf-net fields, numbered 1 to 5 in
 * declaration order: a client ID, a login day ID, a reward ID, a reward type enum and a reward
 * value. ClaimUserLoginRewardResponse reuses the same five tags with the same types and adds more
 * of its own.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClaimUserLoginRewardRequest")]
  public class ClaimUserLoginRewardRequest : global::ProtoBuf.IExtensible {
		public ClaimUserLoginRewardRequest() {}
		
		/// <summary>
		/// Named ClientID here, while the other requests in this namespace use UserID at tag 1.
		/// Only the tag number and a varint reach the wire, never the name.
		/// </summary>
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
		/// <summary>
		/// A double rather than an integer, so the value can hold fractions. Because the field is
		/// required, a value of 0 is still written.
		/// </summary>
		private double _LoginRewardValue;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LoginRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double LoginRewardValue {
			get { return _LoginRewardValue; }
			set { _LoginRewardValue = value; }
		}
		/// <summary>
		/// Holds unknown fields met during deserialization so that re-serializing this object keeps
		/// them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
