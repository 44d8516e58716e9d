namespace SuperGoal
{
    /// <summary>
    /// State of a task (mission) as the task pages show it.
    /// </summary>
    public enum MissionStatus
    {
        NotFinished = 0,
        FinishedAndNotReceived = 1,
        ReceivedAndSettled = 2,
    }
}
