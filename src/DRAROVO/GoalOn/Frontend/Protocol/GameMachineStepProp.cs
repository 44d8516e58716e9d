/*
 * Sets the bonus terms for one prop at one step. It repeats the machine and step ID fields of
 * GameMachineStep, then gives the int PropType, two double bonuses, an IncentiveMode enum, an icon
 * ID and a name, all required, as tags 1 to 8. Because each entry carries its own machine and step
 * IDs, it still names its step when read outside its parent list.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameMachineStepProp")]
  public class GameMachineStepProp : global::ProtoBuf.IExtensible {
		public GameMachineStepProp() {}
		
		private int _GameMachineID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GameMachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GameMachineID {
			get { return _GameMachineID; }
			set { _GameMachineID = value; }
		}
		private int _StepID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"StepID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int StepID {
			get { return _StepID; }
			set { _StepID = value; }
		}
		private int _PropType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PropType {
			get { return _PropType; }
			set { _PropType = value; }
		}
		/// <summary>
		/// UnitBonus and BaseBonus are two separate doubles. How they combine is decided by the
		/// code that reads them, not by this message.
		/// </summary>
		private double _UnitBonus;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"UnitBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double UnitBonus {
			get { return _UnitBonus; }
			set { _UnitBonus = value; }
		}
		private double _BaseBonus;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"BaseBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double BaseBonus {
			get { return _BaseBonus; }
			set { _BaseBonus = value; }
		}
		/// <summary>
		/// Enum written as a varint. Because it is required, its zero member is written explicitly
		/// rather than left out.
		/// </summary>
		private GameMachineIncentiveMode _IncentiveMode;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"IncentiveMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameMachineIncentiveMode IncentiveMode {
			get { return _IncentiveMode; }
			set { _IncentiveMode = value; }
		}
		/// <summary>
		/// Icon ID and name sit at tags 7 and 8 here. GameMachineProp puts its name at tag 2 and
		/// its icon ID at tag 4.
		/// </summary>
		private string _PropIconID;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"PropIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PropIconID {
			get { return _PropIconID; }
			set { _PropIconID = value; }
		}
		private string _PropName;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"PropName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PropName {
			get { return _PropName; }
			set { _PropName = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
