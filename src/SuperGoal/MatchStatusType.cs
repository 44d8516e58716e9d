namespace SuperGoal
{
    /// <summary>
    /// What the animated pitch (FootballSystemPage) is showing: which side attacks, dangerously
    /// attacks or is safe with the ball, or which free-kick (FK1..FK5, FK3 left/right) or corner
    /// (left/right) marker the ball is pinned to. None keeps the previous display.
    /// </summary>
    public enum MatchStatusType
    {
        None,
        HomeSAFE,
        HomeAT,
        HomeDAT,
        AwaySAFE,
        AwayAT,
        AwayDAT,
        HomeFK1,
        AwayFK1,
        HomeFK2,
        AwayFK2,
        HomeFK3L,
        AwayFK3L,
        HomeFK3R,
        AwayFK3R,
        HomeFK4,
        AwayFK4,
        HomeFK5,
        AwayFK5,
        HomeCR_L,
        AwayCR_L,
        HomeCR_R,
        AwayCR_R
    }
}
