using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Shown while the client checks its version again (LoginManager.ReCheckUpdate): the session is
    /// gone and the version request is on its way; the start then goes on as at launch.
    /// </summary>
    [XLua.Hotfix]
    public class UpdatePage : BasePage
    {
        public UpdatePage()
        {
        }

        public override void onInit()
        {
        }

        public override void onEnter()
        {
            Text tips = getVar<Text>("tipsText");
            if (tips != null)
            {
                tips.text = LanguageController.GetString("@checkingUpdate");
            }
        }
    }
}
