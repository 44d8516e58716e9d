namespace SuperGoal
{
    /// <summary>
    /// What GiftTournamentClaimPage shows when it opens, set on DRAROVOTournamentManager by
    /// TournamentResultPage from the claim state and the mail bind state: MailBind asks for an email
    /// to send the gift to, MailWaitActivation waits for that email to be activated, ConfirmSuccess
    /// shows the gift is claimed.
    /// </summary>
    public enum ClaimGiftCommand
    {
        None = 0,
        MailBind = 1,
        MailWaitActivation = 2,
        ConfirmSuccess = 3,
    }
}
