/// <summary>
/// Kinds of won-history entry (WonHistoryData.WonHistoryType).
/// In the global namespace: the XLua bridge names it without a namespace.
/// </summary>
public enum HistoryType
{
    SINGLE,
    COINS,
    GIFT,
}
