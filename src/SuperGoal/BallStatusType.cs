namespace SuperGoal
{
    /// <summary>
    /// Which attack bar FootballSystemPage draws for the moving ball: none, or the home or away
    /// side being safe, attacking (AT) or dangerously attacking (DAT).
    /// </summary>
    public enum BallStatusType
    {
        NONE,
        HOMESAFE,
        HOMEAT,
        HOMEDAT,
        AWAYSAFE,
        AWAYAT,
        AWAYDAT
    }
}
