namespace SuperGoal
{
    /// <summary>
    /// Claim state of a gift-tournament prize. The server's IsClaimed flag maps 0 to Unclaim, 1 to
    /// Claimed and 2 to Sent (TournamentResultPage.ShowCollectBtnAccordingToSelfRanking); None is the
    /// state before any ranking is known.
    /// </summary>
    public enum GiftClaimState
    {
        None = -1,
        Unclaim = 0,
        Claimed = 1,
        Sent = 2,
    }
}
