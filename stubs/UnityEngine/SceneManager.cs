// Stand-in for Unity's UnityEngine.SceneManagement (engine not available here): one scene, built by host/;
// loading another scene only logs.
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Every Scene gives the same fixed name, build index 0 and loaded, unlike Unity's, which
    /// describe the actual scene.
    /// </summary>
    public struct Scene
    {
        public string name
        {
            get { return "Main"; }
        }

        public int buildIndex
        {
            get { return 0; }
        }

        public bool isLoaded
        {
            get { return true; }
        }
    }

    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene();
        }

        public static void LoadScene(string sceneName)
        {
            Debug.Log("SceneManager.LoadScene " + sceneName + " (one scene here)");
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Debug.Log("SceneManager.LoadScene " + sceneBuildIndex + " (one scene here)");
        }
    }
}
