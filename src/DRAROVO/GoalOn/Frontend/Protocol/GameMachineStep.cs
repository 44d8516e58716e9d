/*
 * Defines one step of a game machine. It holds a machine ID, a step ID and an integer step value
 * as required fields, and a list of GameMachineStepProp entries at tag 4. GameMachine holds these
 * messages in its Steps list.
 */
using System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameMachineStep")]
  public class GameMachineStep : global::ProtoBuf.IExtensible {
		public GameMachineStep() {}
		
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
		/// <summary>
		/// Separate from StepID at tag 2. Both are required ints, so each is written even when it
		/// is 0.
		/// </summary>
		private int _Step;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Step {
			get { return _Step; }
			set { _Step = value; }
		}
		/// <summary>
		/// Read-only and pre-built, so deserialized props are appended in wire order and the
		/// property never returns null. When there are no props, tag 4 is absent.
		/// </summary>
		private readonly List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineStepProp> _Props = new List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineStepProp>();
		[global::ProtoBuf.ProtoMember(4, Name=@"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineStepProp> Props {
			get { return _Props; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
