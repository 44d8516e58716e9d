using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Paths for downloaded files.
    /// </summary>
    public static class DownLoadUtil
    {
        /// <summary>The device's writable data folder.</summary>
        public static string GetPersistentDataPath()
        {
            return Application.persistentDataPath;
        }
    }
}
