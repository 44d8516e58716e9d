namespace SuperGoal
{
    /// <summary>
    /// Events of the EventMgr bus.
    /// </summary>
    public enum GameEvent
    {
        NET_Thread_CONNECTED,
        GetPackagePropsRequest,
        OnInPlayCaseEvent,
        UI_MatchPage_chatMsgCount,
    }
}
