namespace SuperGoal
{
    /// <summary>
    /// Layouts of PromptPage: PURE_TEXT is the self-closing toast (Style-2), NO_TITLE, HAVE_TITLE, CLOSE_CONFIRM and Daily the dialog (Style-1).
    /// </summary>
    public enum PromptType
    {
        PROMPT_PURE_TEXT,
        PROMPT_NO_TITLE,
        PROMPT_HAVE_TITLE,
        CLOSE_CONFIRM,
        Daily,
    }
}
