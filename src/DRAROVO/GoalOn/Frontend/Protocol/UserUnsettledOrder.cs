/*
 * Pairs a request and a response about a user's unsettled amount on one match in one tournament.
 * The request carries the user, match and tournament IDs under field numbers 1 to 3. The response
 * repeats the same three IDs under the same numbers and types, then adds UnsettledAmount as field
 * 4. Every member of both classes is required, so each one is written even when it is zero.
 */
namespace DRAROVO.GoalOn.Frontend.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserUnsettledOrdersRequest")]
  public class UserUnsettledOrdersRequest : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    /// <summary>
    /// Created on demand to keep field numbers not bound here across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserUnsettledOrdersResponse")]
  public class UserUnsettledOrdersResponse : global::ProtoBuf.IExtensible
  {
    private long _UserID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UserID
    {
      get { return _UserID; }
      set { _UserID = value; }
    }
    private long _MatchID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MatchID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MatchID
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }
    private long _TournamentID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TournamentID
    {
      get { return _TournamentID; }
      set { _TournamentID = value; }
    }
    /// <summary>
    /// UnsettledAmount is a whole-number long varint. A negative amount costs ten bytes because no
    /// zigzag step is used.
    /// </summary>
    private long _UnsettledAmount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"UnsettledAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UnsettledAmount
    {
      get { return _UnsettledAmount; }
      set { _UnsettledAmount = value; }
    }
    /// <summary>
    /// Same on-demand store for unknown fields as in the request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
