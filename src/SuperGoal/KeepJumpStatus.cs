namespace SuperGoal
{
    /// <summary>
    /// Where the keep-jump (redirect into a game) flow stands.
    /// </summary>
    public enum KeepJumpStatus
    {
        Initial,
        GamePlaying,
    }
}
