/*
 * Plays a closing animation for a description popup and then removes it. On enter it finds the
 * "closecolor" tween on Blocker and the "closescale" tween on ClaimDetail, and sets the wait to
 * the longer of their duration plus delay. onConfirm plays both tweens, waits that long, tells
 * TournamentListPage to "showFingerObj" and pops this page.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class PlayDescriptionPage : BasePage
    {
        private float delay = 0.3f;
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;

        public PlayDescriptionPage() : base()
        {
        }

        // Use this for initialization
        public override void onEnter()
        {
            InitializeObjects();
        }

        public override void onExit()
        {
            base.onExit();
        }
        
        public override void onFunction(string name)
        {
            if (name == "onConfirm")
            {
                ClosePage();
            }
        }

        private void InitializeObjects()
        {
            DOTweenAnimation[] allAnims;
            allAnims = getVarNode("Blocker").GetComponents<DOTweenAnimation>();
            for(int i=0; i<allAnims.Length; i++)
            {
                if(allAnims[i].id == "closecolor")
                {
                    pageBGAnim = allAnims[i];
                    // A later closecolor match replaces this value outright; without any match,
                    // the 0.3 default stays as the starting value.
                    delay = allAnims[i].duration + allAnims[i].delay;
                }
            }

            allAnims = getVarNode("ClaimDetail").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < allAnims.Length; i++)
            {
                if (allAnims[i].id == "closescale")
                {
                    pageScaleAnim = allAnims[i];
                    // Closescale only raises the wait: closecolor with 0.2 duration plus 0.1 delay
                    // gives 0.3, and a closescale of 0.25 plus 0.15 then makes it 0.4.
                    if(allAnims[i].duration + allAnims[i].delay > delay)
                    {
                        delay = allAnims[i].duration + allAnims[i].delay;
                    }
                }
            }
        }

        private void ClosePage()
        {
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        /// <summary>
        /// The message and the pop wait until both tweens have had time to finish.
        /// </summary>
        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "showFingerObj");
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
