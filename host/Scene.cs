using UnityEngine;

namespace SuperGoal.Host
{
    /// <summary>
    /// Builds the root objects of the game's scene that the code finds by name, as Unity's scene held them.
    /// </summary>
    public static class Scene
    {
        public static GameObject Build()
        {
            GameObject mainCamera = new GameObject("Main Camera");
            mainCamera.tag = "MainCamera";
            mainCamera.AddComponent<Camera>();

            GameObject uiRoot = new GameObject("uiRoot");
            foreach (string layer in new[] { "ui_changePage", "ui_headerPage", "ui_pushPage", "ui_tips" })
            {
                new GameObject(layer).transform.SetParent(uiRoot.transform, false);
            }
            new GameObject("DRAROVOPool").AddComponent<PathologicalGames.SpawnPool>();
            new GameObject("ClickEffectPerent");
            new GameObject("waitingContent");

            // Global.Awake finds the objects above, so it comes last.
            GameObject global = new GameObject("Global");
            global.SetActive(false);
            GameObject uiCamera = new GameObject("UICamera");
            uiCamera.AddComponent<Camera>();
            uiCamera.transform.SetParent(global.transform, false);
            // The scene's background that Global holds (logout shows it again, home hides it).
            global.AddComponent<Global>().globalBG = new GameObject("globalBG");
            global.SetActive(true);
            return uiRoot;
        }
    }
}
