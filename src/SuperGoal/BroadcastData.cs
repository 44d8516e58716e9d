namespace SuperGoal
{
    /// <summary>
    /// One marquee message as the ticker keeps it (BroadcastManager builds it from the server's
    /// BroadcastMessage). ScopeId is the match id or tournament definition id the message belongs
    /// to; LoopTimes counts down as an instant message is shown.
    /// </summary>
    public class BroadcastData
    {
        public long BroadcastId;
        public long ScopeId;
        public string BroadcastText;
        public long BroadcastTime;
        public int LoopTimes;
        public BroadcastType BroadcastType;
    }
}
