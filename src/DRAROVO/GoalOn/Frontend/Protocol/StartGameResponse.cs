/*
 * Answers StartGameRequest. Tags 1 to 4 repeat its user, machine, bet and language. Tags 11 to 13
 * add a required Account, a daily chances count and a transaction ID, and tags 5 to 10 are unused.
 * CompleteGameRequest and CompleteGameResponse also carry a TransactionID, at tag 6.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartGameResponse")]
  public class StartGameResponse : global::ProtoBuf.IExtensible {
		public StartGameResponse() {}
		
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
		private LanguageType _Language;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LanguageType Language {
			get { return _Language; }
			set { _Language = value; }
		}
		/// <summary>
		/// Required nested message, written as a length-prefixed sub-message.
		/// ClaimUserLoginRewardResponse carries its Account as optional at tag 12 instead.
		/// </summary>
		private global::DRAROVO.GoalOn.Frontend.Protocol.Account _Account;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::DRAROVO.GoalOn.Frontend.Protocol.Account Account {
			get { return _Account; }
			set { _Account = value; }
		}
		/// <summary>
		/// Same name and type as GameMachineAccount.DailyChances, but here it is a standalone int
		/// at tag 12.
		/// </summary>
		private int _DailyChances;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"DailyChances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DailyChances {
			get { return _DailyChances; }
			set { _DailyChances = value; }
		}
		/// <summary>
		/// A 64-bit varint. The same transaction ID appears at tag 6 in CompleteGameRequest and
		/// CompleteGameResponse.
		/// </summary>
		private long _TransactionID;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"TransactionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long TransactionID {
			get { return _TransactionID; }
			set { _TransactionID = value; }
		}
		/// <summary>
		/// Lazily created store that keeps undeclared fields from a read so that re-serialization
		/// writes them back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
