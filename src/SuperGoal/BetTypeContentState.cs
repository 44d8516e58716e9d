namespace SuperGoal
{
    /// <summary>
    /// Whether a bet-type panel of the match page (the 1X2 "overall" panel, the total-goals panel)
    /// is folded or unfolded; kept by MatchPageManager.
    /// </summary>
    public enum BetTypeContentState
    {
        Fold,
        Unfold
    }
}
