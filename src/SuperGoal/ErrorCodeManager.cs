using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Turns the server's error codes into the user's language ("@ErrorCode_{code}" in the language
    /// table) and shows them as a short toast.
    /// </summary>
    public class ErrorCodeManager : MgrSingleton<ErrorCodeManager>
    {
        private const string ErrorKeyFormat = "@ErrorCode_{0}";
        private const string UnknownErrorKey = "@ErrorCode_Unknown";

        public string GetErrorById(int errorCode)
        {
            string key = string.Format(ErrorKeyFormat, errorCode);
            string text = LanguageController.GetString(key);
            if (text == key)
            {
                string unknown = LanguageController.GetString(UnknownErrorKey);
                text = unknown == UnknownErrorKey ? key : string.Format("{0} ({1})", unknown, errorCode);
            }
            return text;
        }

        /// <summary>
        /// Shows the error's text as a toast for the given seconds.
        /// </summary>
        public void PushErrorCode(int errorCode, float showTime = 2f)
        {
            CustomDebug.DebugLogWarning("[ErrorCodeManager] error code " + errorCode);
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, GetErrorById(errorCode), showTime);
        }
    }
}
