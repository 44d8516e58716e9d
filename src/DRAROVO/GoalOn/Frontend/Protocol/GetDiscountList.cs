/*
 * Defines the protobuf-net request and response for listing discounts. The request carries the
 * same user, language and merchant fields as GetActivityRequest, at the same tags 10, 20 and 30
 * and with the same types, so the two requests are wire-identical. The response wraps an optional
 * DiscountList.
 */
using System;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetDiscounListRequest")]
    public class GetDiscounListRequest : global::ProtoBuf.IExtensible
    {
        public GetDiscounListRequest()
        {
        }

        private long _UserID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private LanguageType _Language;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LanguageType Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        /// <summary>
        /// MerchantType is written as the numeric value of its enum. Because the field is required,
        /// even the zero member is written.
        /// </summary>
        private MerchantType _MerchantType;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"MerchantType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MerchantType MerchantType
        {
            get { return _MerchantType; }
            set { _MerchantType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetDiscounResponse")]
    public class GetDiscounResponse : global::ProtoBuf.IExtensible
    {
        public GetDiscounResponse() { }

        private DiscountList _List;
        /// <summary>
        /// The list is optional with a null default, so an absent list writes nothing and decodes
        /// as null. Callers must check List before reading into it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DiscountList List
        {
            get { return _List; }
            set { _List = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
