/*
 * Routes logging through swappable static delegates so it can be turned off at run time. The six
 * fields start out bound to Unity's Debug methods. Init rebinds all of them either to those
 * methods or to empty methods, based on Const.UseDebugLogMode, so logging through the fields obeys
 * the flag only after Init has run. The other helpers check the same flag on every call rather
 * than relying on the fields.
 */
namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public static class CustomDebug
    {
        public delegate void MsgLog(string strMsg);
        public delegate void MsgLogFormat(string message, params object[] args);

        /// <summary>
        /// Until Init runs, every delegate field forwards straight to UnityEngine.Debug, so logging
        /// is on whatever the flag says.
        /// </summary>
        public static MsgLog DebugLog = UnityEngine.Debug.Log;
        public static MsgLog DebugLogError = UnityEngine.Debug.LogError;
        public static MsgLog DebugLogWarning = UnityEngine.Debug.LogWarning;
        public static MsgLogFormat DebugLogFormat = UnityEngine.Debug.LogFormat;
        public static MsgLogFormat DebugLogErrorFormat = UnityEngine.Debug.LogErrorFormat;
        public static MsgLogFormat DebugLogWarningFormat = UnityEngine.Debug.LogWarningFormat;

        public static void Init()
        {
            if (Const.UseDebugLogMode)
            {
                DebugLog = UnityEngine.Debug.Log;
                DebugLogError = UnityEngine.Debug.LogError;
                DebugLogWarning = UnityEngine.Debug.LogWarning;
                DebugLogFormat = UnityEngine.Debug.LogFormat;
                DebugLogErrorFormat = UnityEngine.Debug.LogErrorFormat;
                DebugLogWarningFormat = UnityEngine.Debug.LogWarningFormat;
            }
            else
            {
                // With logging off, callers still evaluate their arguments and build any params
                // array, but these empty targets discard them.
                DebugLog = LogNull;
                DebugLogError = LogNull;
                DebugLogWarning = LogNull;
                DebugLogFormat = LogFormatNull;
                DebugLogErrorFormat = LogFormatNull;
                DebugLogWarningFormat = LogFormatNull;
            }
        }

        private static void LogNull(string strMessage) { }

        private static void LogFormatNull(string strMessage, params object[] args) { }

      private static void _DebugLog(object message)
      {
        if (Const.UseDebugLogMode)
          UnityEngine.Debug.Log(message);
      }

        public static void DebugLogWarningArg(string message, params object[] args)
        {
            if (Const.UseDebugLogMode)
                UnityEngine.Debug.LogWarningFormat(message, args);
        }

        internal static void DebugLogException(System.Exception e)
        {
            if (Const.UseDebugLogMode)
                UnityEngine.Debug.LogException(e);
        }
    }
}
