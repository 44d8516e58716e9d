/*
 * On start, calls IsInstallUm on UnityActivity.current and logs the returned integer. The static
 * IsInstallUm method here always returns false.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class UmIsInstall : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
            int isInstall = UnityActivity.current.Call<int>("IsInstallUm", new object[] { 7 });
            Debug.LogFormat("----andriod isInstall: {0}", isInstall);
        }
        
        public static bool IsInstallUm()
        {
            return false;
        }
    }
}
