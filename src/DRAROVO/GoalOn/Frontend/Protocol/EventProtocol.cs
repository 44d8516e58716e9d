/*
 * Declares two protobuf-net message contracts, one carrying a user id and one carrying a user id
 * plus a send time. ProtoBuf.Serializer maps each property to its tag number. Fields read from the
 * wire that match no tag are kept in the extension object and written back out on
 * re-serialization.
 */
using ProtoBuf;
using System;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [Serializable, ProtoContract(Name = @"DeleteLetterResponse")]
    public class DeleteLetterResponse : IExtensible
    {
        private long _UserID;
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"NewLetterMessage")]
    public class NewLetterMessage : IExtensible
    {
        private long _UserID;
        private long _SendTime;
        /// <summary>
        /// Both longs use TwosComplement, which is a plain varint. For example, UserID 300 at tag 1
        /// is written as 08 AC 02, while any negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"SendTime", DataFormat = DataFormat.TwosComplement)]
        public long SendTime
        {
            get { return _SendTime; }
            set { _SendTime = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
