using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Where the content server (web pages, Lua fixes, remote resources) is. ContentServer comes from
    /// the version reply's ContentServerAddress.
    /// </summary>
    public class ResConfig : MgrSingleton<ResConfig>, IManagerBase
    {
        /// <summary>Content server address; until the version reply names it, the version host (port 8085).</summary>
        public static string ContentServer = Const.OnLineHttpAddress + ":8085";

        /// <summary>Where downloaded resources are kept on the device.</summary>
        public static string ResPath = string.Empty;

        /// <summary>
        /// Resets the download folder; servers reached over IPv6 keep theirs apart.
        /// </summary>
        public void resetResPath(bool isIPv6)
        {
            ResPath = Application.persistentDataPath + (isIPv6 ? "/res_v6/" : "/res/");
        }

        public void reset()
        {
            resetResPath(WebSocketWorker.isIPv6);
        }
    }
}
