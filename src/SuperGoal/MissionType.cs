namespace SuperGoal
{
    /// <summary>
    /// Kinds of task in the task page.
    /// </summary>
    public enum MissionType
    {
        Daily = 1,
        Growing = 2,
        Tutorial = 3,
    }
}
