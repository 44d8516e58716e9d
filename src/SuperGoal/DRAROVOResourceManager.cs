using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Loads the game's resources. Asset bundles and atlases are read from the same resources
    /// (src/Resources) as the plain resources; a missing file gives null, as Resources.Load does.
    /// </summary>
    public class DRAROVOResourceManager : MgrSingleton<DRAROVOResourceManager>
    {
        public override void Init()
        {
        }

        public static T loadResource<T>(string path) where T : Object
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            T asset = Resources.Load<T>(path);
            if (asset == null)
            {
                CustomDebug.DebugLogWarning("[DRAROVOResourceManager] resource not found: " + path);
            }
            return asset;
        }

        /// <summary>
        /// An asset that shipped in an asset bundle (language tables, store data).
        /// </summary>
        public static T loadFromBundle<T>(string path) where T : Object
        {
            return loadResource<T>(path);
        }

        /// <summary>
        /// A sprite of a UI atlas, by its path in the atlas folder.
        /// </summary>
        public static Sprite LoadAtlas(string path)
        {
            return loadResource<Sprite>(path);
        }
    }
}
