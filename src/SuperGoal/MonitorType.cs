namespace SuperGoal
{
    /// <summary>
    /// The module of a behaviour record (BehaviorManager.PostBehaviorPoint's moduleID, HTTP
    /// /api/behavior/behavior/record), sent as its int value. Every new-user tutorial step is
    /// recorded under module 0 (NewUserGuidePage, ReceiveSlotCoinsPage), and finishing the
    /// tutorial mission (DailyMissionContent) is one of those steps.
    /// </summary>
    public enum MonitorType
    {
        View = 0
    }
}
