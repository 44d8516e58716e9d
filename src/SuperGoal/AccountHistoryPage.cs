/*
 * Shows the user's transaction history. On entry it closes the loading page, tells the user info
 * page to hide its container, reads the grouped transactions from the account manager, and after a
 * 0.4 s wait feeds each group into the scroll view controller. Closing plays the two close tweens,
 * tells the user info page to show its container again, and pops this page once the longer tween
 * has had time to finish.
 */
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DG.Tweening;

namespace SuperGoal{
    [Hotfix(HotfixFlag.Stateless)]
    public class AccountHistoryPage : BasePage
    {
        /// <summary>
        /// Fallback wait before popping, kept only when no "closecolor" tween is found on the
        /// backdrop; otherwise InitializeObjects overwrites it.
        /// </summary>
        float delay = 0.3f;
        /// <summary>
        /// Transactions grouped by key; each key with its list becomes one PushData call, in the
        /// dictionary's enumeration order.
        /// </summary>
        Dictionary<string, List<UserTransaction>> userTransactions;
        AccountHistroySVController scrollViewController;
        DOTweenAnimation pageBGAnim;
        DOTweenAnimation pageScaleAnim;
        public override void onEnter()
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "hideContainer");

            userTransactions = MgrSingleton<DRAROVOAccountManager>.instance.UserTransactions;

            scrollViewController = getVarNode("Container").GetComponent<AccountHistroySVController>();

            InitializeObjects();
            StartCoroutine(RefreshPage());
        }
        IEnumerator RefreshPage()
        {
            yield return new WaitForSeconds(0.4f);
            // Cleared first so the controller holds only the current groups rather than adding
            // them to earlier data.
            scrollViewController.clearData();
            foreach (var value in userTransactions)
            {
                scrollViewController.PushData(value.Key, value.Value);
            }
            scrollViewController.refresh();
        }

        public override void onFunction(string name)
        {
            if (name == "onClose")
            {
                pageBGAnim.DOPlay();
                pageScaleAnim.DOPlay();
                MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "displayContainer");
                StartCoroutine(DelayExec());
            }
        }
        void InitializeObjects()
        {
            DOTweenAnimation[] bgAnim = getVarNode("Pulice_resources_black").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < bgAnim.Length; i++)
            {
                if (bgAnim[i].id == "closecolor")
                {
                    pageBGAnim = bgAnim[i];
                    // The wait becomes the longer of the two close tweens' duration plus delay,
                    // e.g. colour 0.25 + 0.05 = 0.3 and scale 0.4 + 0 = 0.4 gives 0.4.
                    delay = bgAnim[i].duration + bgAnim[i].delay;
                }
            }
            DOTweenAnimation[] scaleAnim = getVarNode("BG").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < scaleAnim.Length; i++)
            {
                if (scaleAnim[i].id == "closescale")
                {
                    pageScaleAnim = scaleAnim[i];
                    if (scaleAnim[i].duration + scaleAnim[i].delay > delay)
                    {
                        delay = scaleAnim[i].duration + scaleAnim[i].delay;
                    }
                }
            }
        }
        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }

}
