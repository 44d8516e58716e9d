/*
 * Asks to start a game with a user ID, game machine ID, bet amount and language as required fields
 * 1 to 4. StartGameResponse repeats these four tags with the same types. CompleteGameRequest uses
 * tags 1 to 3 the same way but puts language at 5, after a grade at 4.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartGameRequest")]
  public class StartGameRequest : global::ProtoBuf.IExtensible {
		public StartGameRequest() {}
		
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
		/// <summary>
		/// The bet is a double, so it can hold fractions. Because it is required, a bet of 0 is
		/// still written.
		/// </summary>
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
		/// Store for fields not declared here, kept across a read and write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
