namespace SuperGoal
{
    /// <summary>
    /// Kinds of in-game guide (GuideNextFiveMinutesToGoalPage.SetType).
    /// </summary>
    public enum GuideType
    {
        None = 0,
        Inplay = 1,
    }
}
