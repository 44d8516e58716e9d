/*
 * Holds one prop entry: an int type, a double amount, an optional icon ID and a name.
 * PromotionMatchMission and PromotionSignInItem each keep a list of these. Tags start at 2, so tag
 * 1 is unused by this class, and a field arriving with tag 1 ends up in the extension store.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PromotionProp")]
	public class PromotionProp : global::ProtoBuf.IExtensible
	{
        private int _PropType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="PropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PropType
        {
            get { return _PropType; }
            set { _PropType = value; }
        }
        /// <summary>
        /// A double, so a fractional amount such as 2.5 is kept exactly as set.
        /// </summary>
        private double _PropAmount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="PropAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double PropAmount
        {
            get { return _PropAmount; }
            set { _PropAmount = value; }
        }
        /// <summary>
        /// Starts as "" and is skipped on write while empty; an absent tag 4 reads back as "".
        /// </summary>
        private string _PropIconID = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="PropIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string PropIconID
        {
            get { return _PropIconID; }
            set { _PropIconID = value; }
        }
        /// <summary>
        /// PropName is required and has no initializer, so it starts null on a new instance.
        /// </summary>
        private string _PropName;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="PropName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PropName
        {
            get { return _PropName; }
            set { _PropName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
