using System.Collections;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Checks the downloadable resources before the game connects (Global adds it on "Res Updater"
    /// and starts it at the end of Begin). The resources ship with this build, so there is nothing
    /// to fetch: the check ends on the next frame and the game connects to its server.
    /// </summary>
    public class ResChecker : MonoBehaviour
    {
        private bool isChecking = false;

        public bool IsChecking
        {
            get { return isChecking; }
        }

        public void startChecking()
        {
            if (isChecking)
            {
                return;
            }
            isChecking = true;
            Game.status = eGameStatus.GS_UPDATINGRESOURCE;
            StartCoroutine(_check());
        }

        private IEnumerator _check()
        {
            yield return null;
            isChecking = false;
            CustomDebug.DebugLog("[ResChecker] resources are up to date");
            MgrSingleton<Game>.instance.ConnectServer();
        }
    }
}
