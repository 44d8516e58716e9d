using System;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// Client settings. The version host comes from the environment variable SUPERGOAL_SERVER and
    /// defaults to this machine; the other server addresses come from the version reply.
    /// </summary>
    public static class Const
    {
        /// <summary>Prefix of the page classes that PageManager builds by reflection.</summary>
        public const string NamespaceStr = "SuperGoal.";

        /// <summary>Address of the version server (port 8085 is added by Global).</summary>
        public static string OnLineHttpAddress = ServerFromEnvironment();

        /// <summary>HTTP server used when the version reply holds no addresses.</summary>
        public static string DevHttpAddress = ServerFromEnvironment();

        /// <summary>Sales channel, given by the Android SDK at start.</summary>
        public static string ChannelID = string.Empty;

        /// <summary>What the device's emulator check reported.</summary>
        public static string SimulatorCheckResult = string.Empty;

        /// <summary>The game is an Android build.</summary>
        public static Platform Platform = Platform.Android;

        /// <summary>Debug logging on or off (CustomDebug.Init).</summary>
        public static bool UseDebugLogMode = true;

        /// <summary>Colour of prompt text when the caller gives none ("&lt;color=#" + this).</summary>
        public static string defaultColor = "FFFFFF";

        /// <summary>PlayerPrefs key suffix (after "UserID_") of the last time the won list was read.</summary>
        public const string lastRequestWonTime = "lastRequestWonTime";

        /// <summary>The program's own channel: purchases in the store are offered only there.</summary>
        public const string SuperGoalChannelID = "SuperGoal";

        public static bool ChannelIsSuperGoal
        {
            get
            {
                return string.IsNullOrEmpty(ChannelID) || ChannelID == SuperGoalChannelID;
            }
        }

        /// <summary>
        /// The server set this build talks to: the production set, unless SUPERGOAL_ENVIRONMENT names another.
        /// </summary>
        public static DRAROVO.GoalOn.Frontend.Protocol.Environment GetClientEnvirmentType()
        {
            string name = System.Environment.GetEnvironmentVariable("SUPERGOAL_ENVIRONMENT");
            DRAROVO.GoalOn.Frontend.Protocol.Environment env;
            if (!string.IsNullOrEmpty(name) && Enum.TryParse(name, true, out env))
            {
                return env;
            }
            return DRAROVO.GoalOn.Frontend.Protocol.Environment.Prod;
        }

        private static string ServerFromEnvironment()
        {
            string server = System.Environment.GetEnvironmentVariable("SUPERGOAL_SERVER");
            if (string.IsNullOrEmpty(server))
            {
                return "http://127.0.0.1";
            }
            server = server.Trim().TrimEnd('/');
            if (!server.StartsWith("http://") && !server.StartsWith("https://"))
            {
                server = "http://" + server;
            }
            return server;
        }
    }
}
