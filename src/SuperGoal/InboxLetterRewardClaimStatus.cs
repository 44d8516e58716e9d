namespace SuperGoal
{
    /// <summary>
    /// The client's copy of the server's LetterRewardClaimStatus: a letter without reward, with a
    /// reward still to collect, or with its reward collected.
    /// </summary>
    public enum InboxLetterRewardClaimStatus
    {
        NoReward,
        CanClaim,
        AlreadyClaimed
    }
}
