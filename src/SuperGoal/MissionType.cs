namespace SuperGoal
{
    /// <summary>
    /// Kinds of task in the task page; the values are those MissionsManager reads from the mission list reply
    /// (1 growth, 2 daily).
    /// </summary>
    public enum MissionType
    {
        Growing = 1,
        Daily = 2,
        Tutorial = 3,
    }
}
