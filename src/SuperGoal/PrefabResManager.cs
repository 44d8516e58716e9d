using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Loads prefabs that are not pages (effects, dots, goal animations) and resets the loaded
    /// pages on logout. The prefab is returned, not an instance: callers instantiate it.
    /// </summary>
    public class PrefabResManager : MgrSingleton<PrefabResManager>
    {
        private const string BundlePrefabPath = "Bundle/Prefabs/";
        private const string PrefabPath = "Prefabs/";

        /// <summary>
        /// A prefab that shipped in an asset bundle, or null.
        /// </summary>
        public GameObject loadPrefabFromAB(string name)
        {
            return Resources.Load<GameObject>(BundlePrefabPath + name);
        }

        /// <summary>
        /// A prefab of the resources: at the given path, else in the prefab folder.
        /// </summary>
        public GameObject loadPrefab(string name)
        {
            GameObject prefab = Resources.Load<GameObject>(name);
            if (prefab == null)
            {
                prefab = Resources.Load<GameObject>(PrefabPath + name);
            }
            if (prefab == null)
            {
                CustomDebug.DebugLogWarning("[PrefabResManager] prefab not found: " + name);
            }
            return prefab;
        }

        /// <summary>
        /// Closes and drops every loaded page, so the next login builds them anew.
        /// </summary>
        public void resetAllPages()
        {
            MgrSingleton<PageManager>.instance.resetAllPages();
        }
    }
}
