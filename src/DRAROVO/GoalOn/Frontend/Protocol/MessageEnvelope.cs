/*
 * The outer protobuf-net contract that carries any inner message. The inner message's bytes sit in
 * Body, and the other fields are routing and device metadata held as strings. Tags 1 to 12 fix the
 * wire layout.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  using ProtoBuf;

  /// <summary>
  /// Wraps every WebSocket message both ways: MessageType names the body's message class and Body
  /// holds its protobuf bytes.
  /// </summary>
  [System.SerializableAttribute()]
  [ProtoContract(Name=@"MessageEnvelope")]
  public class MessageEnvelope : IExtensible
  {
    /// <summary>
    /// Every string property starts as "", so reading one from a new or partly filled envelope
    /// gives "" rather than null.
    /// </summary>
    [ProtoMember(1, Name=@"MessageID", DataFormat = DataFormat.Default)]
    public string MessageID { get; set; } = "";

    [ProtoMember(2, Name=@"MessageType", DataFormat = DataFormat.Default)]
    public string MessageType { get; set; } = "";

    /// <summary>
    /// Body is the only property without an initializer. It is null on a new envelope and stays
    /// null when a received envelope lacks field 3, so check it before decoding it as MessageType's
    /// class.
    /// </summary>
    [ProtoMember(3, Name=@"Body", DataFormat = DataFormat.Default)]
    public byte[] Body { get; set; }

    [ProtoMember(4, Name=@"Version", DataFormat = DataFormat.Default)]
    public string Version { get; set; } = "";

    [ProtoMember(5, Name=@"ChannelID", DataFormat = DataFormat.Default)]
    public string ChannelID { get; set; } = "";

    [ProtoMember(6, Name=@"DeviceID", DataFormat = DataFormat.Default)]
    public string DeviceID { get; set; } = "";

    [ProtoMember(7, Name=@"DeviceType", DataFormat = DataFormat.Default)]
    public string DeviceType { get; set; } = "";

    [ProtoMember(8, Name=@"SourceID", DataFormat = DataFormat.Default)]
    public string SourceID { get; set; } = "";

    [ProtoMember(9, Name=@"Platform", DataFormat = DataFormat.Default)]
    public string Platform { get; set; } = "";

    [ProtoMember(10, Name=@"RoutingKey", DataFormat = DataFormat.Default)]
    public string RoutingKey { get; set; } = "";

    [ProtoMember(11, Name=@"SourceToken", DataFormat = DataFormat.Default)]
    public string SourceToken { get; set; } = "";

    [ProtoMember(12, Name=@"CorrelationID", DataFormat = DataFormat.Default)]
    public string CorrelationID { get; set; } = "";

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
