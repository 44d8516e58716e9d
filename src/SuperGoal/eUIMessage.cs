/// <summary>
/// Messages PageManager delivers to the pages' registered handlers (registerMessageHandler).
/// In the global namespace: the XLua bridge names it without a namespace.
/// </summary>
public enum eUIMessage
{
    UMSG_PAGE_REFRESH,
    UMSG_CLICK_RETURN,
}
