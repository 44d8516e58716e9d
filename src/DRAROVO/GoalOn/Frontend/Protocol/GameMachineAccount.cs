/*
 * Holds one user's standing on one game machine: user and machine IDs, daily chances, best grade
 * and its time, plus the full GameMachine at tag 6, all as required fields. CompleteGameResponse
 * returns this message at its tag 12. StartGameResponse carries its own DailyChances field at its
 * tag 12.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameMachineAccount")]
  public class GameMachineAccount : global::ProtoBuf.IExtensible {
		public GameMachineAccount() {}
		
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
		private int _DailyChances;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"DailyChances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DailyChances {
			get { return _DailyChances; }
			set { _DailyChances = value; }
		}
		private double _BestGrade;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"BestGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double BestGrade {
			get { return _BestGrade; }
			set { _BestGrade = value; }
		}
		/// <summary>
		/// A 64-bit number paired with BestGrade. Its unit is not set by this contract, so both
		/// ends must agree on it.
		/// </summary>
		private long _BestGradeTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"BestGradeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long BestGradeTime {
			get { return _BestGradeTime; }
			set { _BestGradeTime = value; }
		}
		/// <summary>
		/// Embedded copy of the machine, including its step and prop lists, so each account message
		/// repeats the whole machine definition.
		/// </summary>
		private global::DRAROVO.GoalOn.Frontend.Protocol.GameMachine _GameMachine;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"GameMachine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::DRAROVO.GoalOn.Frontend.Protocol.GameMachine GameMachine {
			get { return _GameMachine; }
			set { _GameMachine = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
