/*
 * Carries one chat sender's identity as a protobuf-net contract: a numeric user ID plus four
 * optional strings. UserID is marked required, so it is written even when it is 0. Each string
 * starts as "" and is left off the wire while it equals that default, so a reader that gets no
 * such field keeps "".
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// The sender of a chat message as shown beside the bubble: name, avatar and country flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ChatUser")]
  public class ChatUser : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Field numbers 1 to 5 are the wire identity of these members. Renumbering one breaks decoding
    /// against peers that keep the old numbers.
    /// </summary>
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private string _NickName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }

    private string _AvatarID = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="AvatarID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarID
    {
      get { return _AvatarID; }
      set { _AvatarID = value; }
    }

    private string _AvatarCustomization = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="AvatarCustomization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AvatarCustomization
    {
      get { return _AvatarCustomization; }
      set { _AvatarCustomization = value; }
    }

    /// <summary>
    /// Flag code; the chat row loads Textures/TeamLogo/country_{CountryCode} and falls back to country_10000.
    /// </summary>
    private string _CountryCode = "";
    /// <summary>
    /// The empty string is both initializer and DefaultValue, so a sender with no code set sends no
    /// field 5. The reader then also sees "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="CountryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string CountryCode
    {
      get { return _CountryCode; }
      set { _CountryCode = value; }
    }

    /// <summary>
    /// Holds fields that this class has no member for, so a message decoded and re-encoded here
    /// keeps them. GetExtensionObject creates this store only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
