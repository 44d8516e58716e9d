namespace SuperGoal
{
    /// <summary>
    /// State of an activity-degree reward.
    /// </summary>
    public enum DegreeStatus
    {
        NotFinished = 0,
        FinishedAndNotReceived = 1,
        ReceivedAndSettled = 2,
    }
}
