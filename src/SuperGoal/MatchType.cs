namespace SuperGoal
{
    /// <summary>
    /// What kind of play the match pages are showing (MatchPageManager.MatchType).
    /// </summary>
    public enum MatchType
    {
        None = 0,
        SinglePlayer = 1,
        CoinsTournamet = 2,
        GiftTournament = 3,
        Global = 4,
    }
}
