/*
 * Defines the protobuf-net message contracts that carry a user's account and exposure data between
 * client and server. Requests carry only a user id. Responses echo that id and add either one
 * Account or a list of Exposure entries. The change messages push lists of accounts, achievements
 * or exposures without any id. Each contract implements IExtensible and keeps fields it does not
 * recognise in a lazily created extension object, so that data survives a deserialize and
 * reserialize cycle. The integers in ProtoMember are the wire identity of each field; renumbering
 * one breaks compatibility with the other side.
 */
using ProtoBuf;
using System.Collections.Generic;
using System;

/// <summary>
/// Plain base type outside the protocol namespace with a public parameterless constructor and a
/// settable Target string; none of the contracts below derive from it.
/// </summary>
public class IRequest
{
	public IRequest() {}
	public string Target { get; set; }
}

/// <summary>
/// Abstract, so it can only be instantiated through a subclass; the protected constructor enforces
/// the same rule.
/// </summary>
public abstract class IResponse
{
	protected IResponse() {}
}

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// The ProtoContract Name is the message name used on the wire, independent of the C#
    /// namespace.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetAccountRequest")]
    public class GetAccountRequest : global::ProtoBuf.IExtensible
    {

        private long _UserID;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0, so a user id of 0 is
        /// still sent.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// Stays null until GetExtensionObject is asked to create it, which happens only when
        /// unknown fields must be stored.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Delegates to protobuf-net, which allocates the extension on first use when
        /// createIfMissing is true and can return null when it is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetAccountResponse")]
    public class GetAccountResponse : global::ProtoBuf.IExtensible
    {

        private long _UserID;

        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// Optional and null by default; a null Account is not written, so a response without an
        /// account deserializes back to null rather than an empty Account.
        /// </summary>
        private Account _Account = null;

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetExposuresRequest")]
    public class GetExposuresRequest : global::ProtoBuf.IExtensible
    {

        private long _UserID;

        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"GetExposuresResponse")]
    public class GetExposuresResponse : global::ProtoBuf.IExtensible
    {

        private long _UserID;

        [ProtoMember(1, IsRequired = true, Name = @"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// Read-only with a getter only; protobuf-net appends decoded items to this existing list,
        /// and an empty list writes nothing, so "no exposures" and "field absent" look the same to
        /// the receiver.
        /// </summary>
        private readonly List<Exposure> _Exposures = new List<Exposure>();

        [ProtoMember(2, Name = @"Exposures", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Exposure> Exposures
        {
            get { return _Exposures; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Uses field numbers 10 and 20, leaving gaps for numbers that can be added later without
    /// clashing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AccountsChangedMessage")]
    public class AccountsChangedMessage : global::ProtoBuf.IExtensible
    {

        private readonly List<Account> _Accounts = new List<Account>();

        [ProtoMember(10, Name = @"Accounts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Account> Accounts
        {
            get { return _Accounts; }
        }

        private readonly List<Achievement> _Achievements = new List<Achievement>();

        [ProtoMember(20, Name = @"Achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Achievement> Achievements
        {
            get { return _Achievements; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"ExposuresChangedMessage")]
    public class ExposuresChangedMessage : global::ProtoBuf.IExtensible
    {

        private readonly List<Exposure> _Exposures = new List<Exposure>();

        [ProtoMember(10, Name = @"Exposures", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Exposure> Exposures
        {
            get { return _Exposures; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field numbers jump (1, 2, 10, 20, 80, 85, 90); any new field must take an unused number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Account")]
	public class Account : global::ProtoBuf.IExtensible
    {
        private long _ClientID;

        [ProtoMember(1, IsRequired = true, Name = @"ClientID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }

        private long _TournamentID;

        [ProtoMember(2, IsRequired = true, Name = @"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long TournamentID
        {
            get { return _TournamentID; }
            set { _TournamentID = value; }
        }

        private double _Balance;

        [ProtoMember(10, IsRequired = true, Name = @"Balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Balance
        {
            get { return _Balance; }
            set { _Balance = value; }
        }

        private double _Exposure = default(double);

        /// <summary>
        /// DefaultValue of 0 means a zero exposure is not written; the receiver still reads 0
        /// because that is the field initializer.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(double))]
        [ProtoMember(20, IsRequired = false, Name = @"Exposure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double Exposure
        {
            get { return _Exposure; }
            set { _Exposure = value; }
        }

        private long _Timestamp = default(long);

        /// <summary>
        /// With the default of 0, an unset timestamp is omitted on the wire and reads back as 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [ProtoMember(80, IsRequired = false, Name = @"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        private double _Energy = default(double);

        /// <summary>
        /// Attribute order does not matter; like Exposure, a zero energy is skipped when
        /// serializing.
        /// </summary>
        [ProtoMember(85, IsRequired = false, Name = @"Energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double Energy
        {
            get { return _Energy; }
            set { _Energy = value; }
        }

        private int _BetCount = default(int);

        /// <summary>
        /// A zero bet count is omitted and decodes as 0, so 0 and "not sent" cannot be told apart.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(90, IsRequired = false, Name = @"BetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BetCount
        {
            get { return _BetCount; }
            set { _BetCount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
