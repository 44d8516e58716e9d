namespace SuperGoal
{
    /// <summary>
    /// The market panels of the trading board, one for each server GameRuleType that the client
    /// shows (TradingPage.GetFrontGameRuleType). TradingPage sorts the match's markets by this
    /// enum, so the member order is the order of the panels and type bars in the carousel.
    /// </summary>
    public enum FrontGameRuleType
    {
        OddEven,
        MatchOdds,
        NextFiveMinutesToGoal,
        NextTeamToScore,
        AsianHandicap,
        OverUnder,
        CorrectScore,
        ExactGoals
    }
}
