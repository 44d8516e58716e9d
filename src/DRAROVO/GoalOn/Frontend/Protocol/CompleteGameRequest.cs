/*
 * Reports a finished game as six required fields, tags 1 to 6: user ID, game machine ID, bet
 * amount, grade, language and transaction ID. CompleteGameResponse repeats these six tags with the
 * same types. StartGameResponse also has a TransactionID, but at tag 13.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompleteGameRequest")]
  public class CompleteGameRequest : global::ProtoBuf.IExtensible {
		public CompleteGameRequest() {}
		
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
		/// <summary>
		/// The grade is a double. Because it is required, a grade of 0 is still written rather than
		/// left out.
		/// </summary>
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
		/// <summary>
		/// Written as a plain varint under TwosComplement, so small positive IDs take few bytes and
		/// a negative ID takes ten.
		/// </summary>
		private long _TransactionID;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TransactionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long TransactionID {
			get { return _TransactionID; }
			set { _TransactionID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
