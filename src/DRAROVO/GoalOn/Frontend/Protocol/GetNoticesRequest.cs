/*
 * Defines protobuf-net wire contracts for fetching notices. A list request is keyed by user,
 * language, platform, channel and version, and its response holds zero or more NoticeItem entries.
 * A by-ID request is answered by a response that holds a single required NoticeItem. Each class
 * keeps fields it does not declare in its own extension object, so values added by a newer peer
 * survive a read-and-rewrite. The tag number in each ProtoMember attribute identifies a field on
 * the wire, so a property can be renamed freely but its tag cannot change without breaking peers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
  /// <summary>
  /// Tags 1 to 5 are required, so protobuf-net writes them even when they hold zero or another
  /// default value. NoPopup is the only optional field.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetNoticeRequest")]
  public class GetNoticeRequest : IExtensible
  {
    public GetNoticeRequest() {}
    
    private long _UserID;
    [ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private LanguageType _Language;
    /// <summary>
    /// The enum travels as its underlying numeric value in varint form under tag 2.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    private int _Platform;
    [ProtoMember(3, IsRequired = true, Name=@"Platform", DataFormat = DataFormat.TwosComplement)]
    public int Platform
    {
      get { return _Platform; }
      set { _Platform = value; }
    }
    private string _ChannelID;
    [ProtoMember(4, IsRequired = true, Name=@"ChannelID", DataFormat = DataFormat.Default)]
    public string ChannelID
    {
      get { return _ChannelID; }
      set { _ChannelID = value; }
    }
    private string _VersionID;
    [ProtoMember(5, IsRequired = true, Name=@"VersionID", DataFormat = DataFormat.Default)]
    public string VersionID
    {
      get { return _VersionID; }
      set { _VersionID = value; }
    }
    /// <summary>
    /// Optional with a default of false, so protobuf-net skips the field while it is false. A
    /// reader that finds it absent keeps this initializer, so the initializer and the DefaultValue
    /// attribute must stay equal for the value to round-trip.
    /// </summary>
    private bool _NoPopup = default(bool);
    [DefaultValue(default(bool))]
    [ProtoMember(6, IsRequired = false, Name=@"NoPopup", DataFormat = DataFormat.Default)]
    public bool NoPopup
    {
      get { return _NoPopup; }
      set { _NoPopup = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. GetExtensionObject
    /// creates it on first use only when createIfMissing is true; otherwise it returns whatever is
    /// stored, which starts as null.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNoticeResponse")]
  public class GetNoticeResponse : global::ProtoBuf.IExtensible
  {
    public GetNoticeResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// A repeated field with a getter only: protobuf-net adds decoded items into this pre-created
    /// list. Notices is therefore never null, and an absent field leaves it empty. Each NoticeItem
    /// is written as its own length-delimited entry under tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NoticeItem> _Notices = new global::System.Collections.Generic.List<NoticeItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Notices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NoticeItem> Notices
    {
      get { return _Notices; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNoticeByIDRequest")]
  public class GetNoticeByIDRequest : global::ProtoBuf.IExtensible
  {
    public GetNoticeByIDRequest() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private LanguageType _Language;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LanguageType Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    private int _NoticeID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NoticeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NoticeID
    {
      get { return _NoticeID; }
      set { _NoticeID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNoticeByIDResponse")]
  public class GetNoticeByIDResponse : global::ProtoBuf.IExtensible
  {
    public GetNoticeByIDResponse() {}
    
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    /// <summary>
    /// A required embedded message: the whole NoticeItem, with its own four required fields, is
    /// nested length-delimited under tag 2.
    /// </summary>
    private NoticeItem _Notice;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NoticeItem Notice
    {
      get { return _Notice; }
      set { _Notice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both responses above reuse this type. Weight and ID are plain varints: Weight of 300 is
  /// written as key 0x18 (tag 3, wire type 0) followed by the two bytes AC 02.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NoticeItem")]
  public class NoticeItem : global::ProtoBuf.IExtensible
  {
    public NoticeItem() {}
    
    private string _Content;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content
    {
      get { return _Content; }
      set { _Content = value; }
    }
    private string _Title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Title
    {
      get { return _Title; }
      set { _Title = value; }
    }
    private int _Weight;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Weight
    {
      get { return _Weight; }
      set { _Weight = value; }
    }
    private int _ID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
