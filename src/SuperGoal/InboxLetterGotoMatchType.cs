namespace SuperGoal
{
    /// <summary>
    /// Where a letter's "go to match" button leads (the server's LetterGotoMatchType): nowhere, a
    /// single-player match, the coin tournaments or the gift tournaments.
    /// </summary>
    public enum InboxLetterGotoMatchType
    {
        None,
        Single,
        CoinTournament,
        RewardTournament
    }
}
