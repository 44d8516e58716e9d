using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// Pushed when the session's access token is no longer accepted; the client drops its session
    /// and shows the login page. UserID names the session's user.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"UnauthorizedMessage")]
    [global::System.Serializable]
    public class UnauthorizedMessage : global::ProtoBuf.IExtensible
    {
        private long _UserID;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public long UserID { get { return _UserID; } set { _UserID = value; } }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
