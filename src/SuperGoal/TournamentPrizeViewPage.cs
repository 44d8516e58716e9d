/*
 * Shows the full tournament reward list in a scroll view. onEnter finds the container's
 * scroll-view controller, picks out the page's close animations and fills the list from the
 * tournament manager. Closing plays the background and scale close animations, then pops the page
 * after the longer of their total times.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class TournamentPrizeViewPage : BasePage
    {
        private TournamentPrizeViewSVController prizeViewSVController = null;
        private Transform prizeViewParent = null;
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        private float delay = 0.3f;

        public override void onEnter()
        {
            // The matching "showEffects" call is sent from onExit.
            MgrSingleton<PageManager>.instance.refreshPage("SignUpTournamentPage", "hideEffects");
            prizeViewParent = getVarNode("PrizeViewContainer").transform;
            prizeViewSVController = prizeViewParent.GetComponent<TournamentPrizeViewSVController>();

            InitializeObjects();
            RefreshPrizeViewScrollView();
        }
        public override void onExit()
        {
            MgrSingleton<PageManager>.instance.refreshPage("SignUpTournamentPage", "showEffects");
        }
        public override void onFunction(string name)
        {
            if (name == "onClose")
            {
                ClosePage();
            }
        }

        private void InitializeObjects()
        {
            // Among the page's tweens, the one with id "closecolor" is kept, and its duration plus
            // delay becomes the close wait. Until such a tween is found, the 0.3-second initial
            // value stands.
            DOTweenAnimation[] anims = getVarNode("TournamentPrizeViewPage").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < anims.Length; i++)
            {
                if (anims[i].id == "closecolor")
                {
                    pageBGAnim = anims[i];
                    delay = anims[i].duration + anims[i].delay;
                }
            }

            // The "closescale" tween on OutBound only ever raises the wait. With closecolor at 0.2
            // + 0.1 and closescale at 0.25 + 0.2, the wait is 0.45 seconds.
            DOTweenAnimation[] animsParent = getVarNode("OutBound").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < animsParent.Length; i++)
            {
                if (animsParent[i].id == "closescale")
                {
                    pageScaleAnim = animsParent[i];
                    if (animsParent[i].duration + animsParent[i].delay > delay)
                    {
                        delay = animsParent[i].duration + animsParent[i].delay;
                    }
                }
            }
        }
        private void RefreshPrizeViewScrollView()
        {
            // Skipped when the container has no controller component. Otherwise the old data is
            // cleared, the current reward list is pushed, and refresh comes last.
            if (prizeViewSVController != null)
            {
                prizeViewSVController.clearData();
                prizeViewSVController.PushData(MgrSingleton<DRAROVOTournamentManager>.instance.TournamentRewardItems);
                prizeViewSVController.refresh();
            }
        }

        private void ClosePage()
        {
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        IEnumerator DelayExec()
        {
            // Waits for both close animations to play out before the page is popped.
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
