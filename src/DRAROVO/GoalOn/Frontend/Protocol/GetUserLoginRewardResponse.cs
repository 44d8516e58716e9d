/*
 * Returns a list of LoginReward messages at tag 10 and a required integer LastClaimedDayType at
 * tag 20. Tags 1 to 9 and 11 to 19 are unused.
 */
using System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserLoginRewardResponse")]
  public class GetUserLoginRewardResponse : global::ProtoBuf.IExtensible {
		public GetUserLoginRewardResponse() {}
		
		/// <summary>
		/// Filled in place on read and never null. Tag 10 is absent from the bytes when the list is
		/// empty.
		/// </summary>
		private readonly List<global::DRAROVO.GoalOn.Frontend.Protocol.LoginReward> _LoginRewards = new List<global::DRAROVO.GoalOn.Frontend.Protocol.LoginReward>();
		[global::ProtoBuf.ProtoMember(10, Name=@"LoginRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::DRAROVO.GoalOn.Frontend.Protocol.LoginReward> LoginRewards {
			get { return _LoginRewards; }
		}
		  
		/// <summary>
		/// An int rather than an enum, so any value reaches the reader unchecked. Because it is
		/// required, 0 is still sent explicitly.
		/// </summary>
		private int _LastClaimedDayType;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"LastClaimedDayType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LastClaimedDayType {
			get { return _LastClaimedDayType; }
			set { _LastClaimedDayType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
