/*
 * Describes one way a user can obtain energy as a protobuf-net message: the approach, the energy
 * amount and its description, the prop consumed, and a per-user cap alongside the amount already
 * obtained. All eight fields are required, so each is written even when zero or the default, and
 * unknown tags are kept in the extension slot for a later write.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    //用户获得能量的方式
    [ProtoContract(Name=@"UserEnergyObtainApproach")]
    [Serializable]
    public class UserEnergyObtainApproach : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The enum travels as the varint of its underlying number, so reordering
        /// EnergyObtainApproach members changes what peers decode.
        /// </summary>
        private EnergyObtainApproach _ObtainApproach;
        private double _EnergyAmount;
        private string _ObtainDescription;    //获得的能量的文字描述
        /// <summary>
        /// The prop type is a bare int rather than an enum, so this class accepts any number.
        /// </summary>
        private int _ConsumePropType;
        private double _ConsumePropAmount;
        private string _ConsumePropName;
        /// <summary>
        /// MaxEnergyPerUser and AlreadyGotEnergy are independent doubles. Nothing here checks that
        /// the amount obtained stays within the cap.
        /// </summary>
        private double _MaxEnergyPerUser;
        private double _AlreadyGotEnergy;
        private IExtension extensionObject;

        /// <summary>
        /// Gives the serializer a parameterless constructor for building an instance before filling
        /// its fields.
        /// </summary>
        public UserEnergyObtainApproach() {}

        [ProtoMember(1, IsRequired = true, Name=@"ObtainApproach", DataFormat = DataFormat.TwosComplement)]
        public EnergyObtainApproach ObtainApproach { get { return _ObtainApproach; } set { _ObtainApproach = value; } }
        [ProtoMember(2, IsRequired = true, Name=@"EnergyAmount", DataFormat = DataFormat.TwosComplement)]
        public double EnergyAmount { get { return _EnergyAmount; } set { _EnergyAmount = value; } }
        [ProtoMember(3, IsRequired = true, Name=@"ObtainDescription", DataFormat = DataFormat.Default)]
        public string ObtainDescription { get { return _ObtainDescription; } set { _ObtainDescription = value; } }
        [ProtoMember(4, IsRequired = true, Name=@"ConsumePropType", DataFormat = DataFormat.TwosComplement)]
        public int ConsumePropType { get { return _ConsumePropType; } set { _ConsumePropType = value; } }
        [ProtoMember(5, IsRequired = true, Name=@"ConsumePropAmount", DataFormat = DataFormat.TwosComplement)]
        public double ConsumePropAmount { get { return _ConsumePropAmount; } set { _ConsumePropAmount = value; } }
        [ProtoMember(6, IsRequired = true, Name=@"ConsumePropName", DataFormat = DataFormat.Default)]
        public string ConsumePropName { get { return _ConsumePropName; } set { _ConsumePropName = value; } }
        [ProtoMember(7, IsRequired = true, Name=@"MaxEnergyPerUser", DataFormat = DataFormat.TwosComplement)]
        public double MaxEnergyPerUser { get { return _MaxEnergyPerUser; } set { _MaxEnergyPerUser = value; } }
        [ProtoMember(8, IsRequired = true, Name=@"AlreadyGotEnergy", DataFormat = DataFormat.TwosComplement)]
        public double AlreadyGotEnergy { get { return _AlreadyGotEnergy; } set { _AlreadyGotEnergy = value; } }

        /// <summary>
        /// Returns the lazily created store for unknown fields. extensionObject stays null until a
        /// call passes createIfMissing as true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
