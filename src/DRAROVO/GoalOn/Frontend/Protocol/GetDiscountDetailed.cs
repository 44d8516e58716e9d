/*
 * Defines the protobuf-net request and response for fetching one discount's details. The request
 * names the user, the discount by int ID and the language, and the response wraps a single
 * DiscountItem.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetDiscounDetailedRequest")]
    public class GetDiscounDetailedRequest : global::ProtoBuf.IExtensible
    {
        public GetDiscounDetailedRequest()
        {
        }

        private long _UserID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// DiscountID is an int at tag 20, whose varint key (20 &lt;&lt; 3) | 0 = 160 needs two
        /// bytes. As a required field, it is written even when 0.
        /// </summary>
        private int _DiscountID;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"DiscountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DiscountID
        {
            get { return _DiscountID; }
            set { _DiscountID = value; }
        }

        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetDiscounDetailedResponse")]
    public class GetDiscounDetailedResponse : global::ProtoBuf.IExtensible
    {
        public GetDiscounDetailedResponse() { }

        private DiscountItem _Item;

        /// <summary>
        /// Item is required and, unlike the optional List fields of the list responses, carries no
        /// null default. A fresh response holds null until Item is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DiscountItem Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
