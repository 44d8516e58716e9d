/*
 * Builds a multi-line text of the client's version, environment, channel, platform, servers,
 * language, device and simulator check, and caches it in _state. getStateString builds it on the
 * first read; after that only updateConstState refreshes it.
 */
using System.Text;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// A snapshot of the client's settings and connection (channel, servers, language, device), taken
    /// when the home page shows and read by the state view page.
    /// </summary>
    public static class StateFlag
    {
        /// <summary>
        /// Empty means the text has not been built yet.
        /// </summary>
        private static string _state = string.Empty;

        public static void updateConstState()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Version:{0}\n", "1.0.0");
            builder.AppendFormat("Environment:{0}\n", Const.GetClientEnvirmentType());
            builder.AppendFormat("ChannelID:{0}\n", Const.ChannelID);
            builder.AppendFormat("Platform:{0}\n", Const.Platform);
            builder.AppendFormat("WebSocket:{0}:{1}\n", WebSocketWorker.SERVER, WebSocketWorker._PORT);
            builder.AppendFormat("WebApi:{0}\n", HttpsUtil.PreUrl);
            builder.AppendFormat("Content:{0}\n", ResConfig.ContentServer);
            builder.AppendFormat("Language:{0}\n", MgrSingleton<LanguageController>.instance.CurrentLanguage);
            builder.AppendFormat("DeviceID:{0}\n", DeviceInfo.UUID);
            // The last entry has no trailing newline, so the text does not end with an empty line.
            builder.AppendFormat("Simulator:{0}", Const.SimulatorCheckResult);
            _state = builder.ToString();
        }

        public static string getStateString()
        {
            // Later reads return the cached text even if the settings have changed since.
            if (string.IsNullOrEmpty(_state))
            {
                updateConstState();
            }
            return _state;
        }
    }
}
