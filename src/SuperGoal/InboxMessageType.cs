namespace SuperGoal
{
    /// <summary>
    /// A letter to this user alone (LetterType_Private) or to every user (LetterType_Public).
    /// </summary>
    public enum InboxMessageType
    {
        Private,
        Public
    }
}
