namespace SuperGoal
{
    /// <summary>
    /// What common.InputCheck accepts in an input field.
    /// </summary>
    public enum InputCheckType
    {
        NORMAL,
        NUMBER,
        EMAIL,
    }
}
