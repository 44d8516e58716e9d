/*
 * Describes a game machine. Its ID, name, description, type enum and cost are required fields 1 to
 * 5, and an ordered list of GameMachineStep messages follows at tag 6. Each step holds its own
 * list of GameMachineStepProp entries, so one GameMachine message carries the machine's full step
 * and prop tree. GameMachineAccount embeds this message at its tag 6.
 */
using System.Collections.Generic;
namespace DRAROVO.GoalOn.Frontend.Protocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameMachine")]
  public class GameMachine : global::ProtoBuf.IExtensible {
		public GameMachine() {}
		
		private int _GameMachineID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GameMachineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GameMachineID {
			get { return _GameMachineID; }
			set { _GameMachineID = value; }
		}
		/// <summary>
		/// Strings use the Default format, which writes them as length-prefixed UTF-8.
		/// </summary>
		private string _GameMachineName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GameMachineName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string GameMachineName {
			get { return _GameMachineName; }
			set { _GameMachineName = value; }
		}
		private string _Description;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Description {
			get { return _Description; }
			set { _Description = value; }
		}
		private GameMachineType _GameMachineType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"GameMachineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GameMachineType GameMachineType {
			get { return _GameMachineType; }
			set { _GameMachineType = value; }
		}
		/// <summary>
		/// Cost is a double, the same type as the bet amounts in the game requests and responses.
		/// </summary>
		private double _Cost;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double Cost {
			get { return _Cost; }
			set { _Cost = value; }
		}
		/// <summary>
		/// Pre-built and read-only, so read items are appended in the order they arrive and list
		/// position follows the sender's order. An empty list sends no bytes for tag 6.
		/// </summary>
		private readonly List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineStep> _Steps = new List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineStep>();
		[global::ProtoBuf.ProtoMember(6, Name=@"Steps", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::DRAROVO.GoalOn.Frontend.Protocol.GameMachineStep> Steps {
			get { return _Steps; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
