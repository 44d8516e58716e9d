/*
 * Answers CompleteGameRequest. Tags 1 to 6 repeat the request's user, machine, bet, grade,
 * language and transaction ID. The reply adds a required Account at tag 11, a required
 * GameMachineAccount at tag 12 and a list of GameMachineProp entries at tag 13. Props is declared
 * first but numbered last. protobuf-net identifies members by tag, so moving declarations leaves
 * the contract unchanged, while renumbering a tag breaks compatibility with existing peers.
 */
using System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompleteGameResponse")]
  public class CompleteGameResponse : global::ProtoBuf.IExtensible {
		public CompleteGameResponse() {}
		
		private long _UserID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long UserID {
			get { return _UserID; }
			set { _UserID = value; }
		}
		private int _GameMachineID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GameMachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GameMachineID {
			get { return _GameMachineID; }
			set { _GameMachineID = value; }
		}
		private double _BetAmount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"BetAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double BetAmount {
			get { return _BetAmount; }
			set { _BetAmount = value; }
		}
		private double _Grade;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Grade {
			get { return _Grade; }
			set { _Grade = value; }
		}
		private LanguageType _Language;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LanguageType Language {
			get { return _Language; }
			set { _Language = value; }
		}
		private long _TransactionID;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TransactionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long TransactionID {
			get { return _TransactionID; }
			set { _TransactionID = value; }
		}
		/// <summary>
		/// Created with the object and given no setter, so deserialization appends items to this
		/// same list, which is never null. As a repeated field, an empty list puts nothing on the
		/// wire, so a reader cannot tell an empty list from an absent one.
		/// </summary>
		private readonly List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineProp> _Props = new List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineProp>();
		[global::ProtoBuf.ProtoMember(13, Name=@"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineProp> Props {
			get { return _Props; }
		}
		
		/// <summary>
		/// Required nested message, written as a length-prefixed sub-message under tag 11.
		/// </summary>
		private global::DRAROVO.GoalOn.Frontend.Protocol.Account _Account;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::DRAROVO.GoalOn.Frontend.Protocol.Account Account {
			get { return _Account; }
			set { _Account = value; }
		}
		/// <summary>
		/// GameMachineAccount embeds a whole GameMachine with its steps and their props, so this
		/// one field can carry a deep tree of nested messages.
		/// </summary>
		private global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount _GameMachineAccount;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"GameMachineAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount GameMachineAccount {
			get { return _GameMachineAccount; }
			set { _GameMachineAccount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
}
