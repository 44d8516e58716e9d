/*
 * Provides a manager singleton whose InitializeGoogleAnalytics method has an empty body, so
 * calling it does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;
namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class GoogleAnalyticsManager : MgrSingleton<GoogleAnalyticsManager>
    {
        public void InitializeGoogleAnalytics()
        {
        }
    }

}
