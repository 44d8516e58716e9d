using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    internal class PushPromptPage : BasePage
    {
        private string promptMessage;

        public void setMessage(string message)
        {
            promptMessage = message;
        }

        public override void onEnter()
        {
            refreshPage();
        }

        private void refreshPage()
        {
            this.getVar<Text>("mPromptTxt").text = promptMessage;
            StartCoroutine(PopThisPage());
        }

        /// <summary>
        /// Waits one frame and then 0.5 s, fades the text over 2 s, then pops the page. Only
        /// this fade is started; other paused tweens stay paused.
        /// </summary>
        private IEnumerator PopThisPage()
        {
            yield return null;
            yield return new WaitForSeconds(0.5f);
            Tween tween = this.getVar<Text>("mPromptTxt").DOFade(0f, 2f).SetAutoKill(false).Pause();
            tween.Play();
            yield return tween.WaitForCompletion();
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
