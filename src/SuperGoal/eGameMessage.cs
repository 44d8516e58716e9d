/// <summary>
/// Game-wide notices passed to Lua page scripts with their payload (the XLua bridge's callback
/// takes an object, an eGameMessage and a payload). In the global namespace, as the bridge names it.
/// </summary>
public enum eGameMessage
{
    GMSG_NONE,
    GMSG_LOGIN,
    GMSG_LOGOUT,
    GMSG_RECONNECT,
}
