namespace SuperGoal
{
    /// <summary>
    /// Where a marquee broadcast is shown, one for each BroadcastScope of the server
    /// (BroadcastManager); DRAROVOBroadcastManager shows only Global broadcasts and those of the
    /// current match or tournament. None: an unknown scope, or no page that shows broadcasts.
    /// </summary>
    public enum BroadcastType
    {
        None,
        Global,
        Match,
        Tournament,
        FortuneBag,
        Club
    }
}
