namespace SuperGoal
{
    /// <summary>
    /// The step of a behaviour record (BehaviorManager.PostBehaviorPoint's subModuleID), sent as
    /// its int value beside the MonitorType. The tutorial steps recorded elsewhere are numbered
    /// 1 to 7 and 9 (NewUserGuidePage, SecondLevelUserGuidePage, ReceiveSlotCoinsPage); claiming
    /// the finished tutorial mission (DailyMissionContent) is the remaining step, 8.
    /// </summary>
    public enum ActionType
    {
        Clicking = 8
    }
}
