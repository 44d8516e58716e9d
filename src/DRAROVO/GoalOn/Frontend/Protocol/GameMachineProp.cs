/*
 * Describes one prop in a game result: an integer prop type, a display name, an amount and an icon
 * ID, all required. CompleteGameResponse carries a list of these at its tag 13.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameMachineProp")]
  public class GameMachineProp : global::ProtoBuf.IExtensible {
		public GameMachineProp() {}
		
		/// <summary>
		/// A plain int rather than an enum, so any number reaches the reader unchecked.
		/// GameMachineStepProp also has an int PropType.
		/// </summary>
		private int _PropType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PropType {
			get { return _PropType; }
			set { _PropType = value; }
		}
		private string _PropName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PropName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PropName {
			get { return _PropName; }
			set { _PropName = value; }
		}
		private double _PropAmount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double PropAmount {
			get { return _PropAmount; }
			set { _PropAmount = value; }
		}
		/// <summary>
		/// The icon ID is a string, not a number, and is sent as length-prefixed UTF-8 at tag 4.
		/// </summary>
		private string _PropIconID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PropIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PropIconID {
			get { return _PropIconID; }
			set { _PropIconID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
