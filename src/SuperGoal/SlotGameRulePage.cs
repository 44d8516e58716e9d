/*
 * Rules popup for the slot game with three tabs: pay table, how to play and pay lines. onEnter
 * caches the tab panels, finds the close animations and opens the pay table tab. Button names
 * reach onFunction, which switches tabs or closes the page. Closing plays the background and scale
 * animations, waits for the longer of them, then pops the page. A refresh message carrying this
 * page's name and "closePage" pops the page at once, without the animations.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class SlotGameRulePage : BasePage
    {
        private GameObject payTablePanel;
        private GameObject howToPlayPanel;
        private GameObject payLinesPanel;
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        /// <summary>
        /// Seconds to wait before popping the page on close. InitializeObjects replaces the 0.3
        /// default when it finds the close animations.
        /// </summary>
        private float delay = 0.3f;

        /// <summary>
        /// The panels and animations must be fetched before ViewPayTable runs, since that method
        /// toggles the cached panels.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            payTablePanel = getVarNode("PayTablePanel");
            howToPlayPanel = getVarNode("HowToPlayPanel");
            payLinesPanel = getVarNode("PayLinesPanel");
            InitializeObjects();
            ViewPayTable();
        }

        public override void onFunction(string name)
        {
            if (name == "PayTable")
            {
                ViewPayTable();
            }
            else if (name == "HowToPlay")
            {
                ViewHowToPlay();
            }
            else if (name == "PayLines")
            {
                ViewPayLines();
            }
            else if (name == "onClose")
            {
                ClosePage();
            }
        }

        /// <summary>
        /// Removing the handler stops refresh messages from reaching the page after it exits.
        /// </summary>
        public override void onExit()
        {
            payTablePanel = null;
            howToPlayPanel = null;
            payLinesPanel = null;
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        /// <summary>
        /// Finds the "closecolor" tween on GameRulePage and the "closescale" tween on
        /// RawBackground, and keeps the longer total of duration plus delay. Example: 0.25 + 0.05 =
        /// 0.3 and 0.4 + 0 = 0.4 give 0.4. If neither id is found, delay stays 0.3.
        /// </summary>
        private void InitializeObjects()
        {
            DOTweenAnimation[] childAnims = getVarNode("GameRulePage").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < childAnims.Length; i++)
            {
                if (childAnims[i].id == "closecolor")
                {
                    pageBGAnim = childAnims[i];
                    delay = childAnims[i].duration + childAnims[i].delay;
                }
            }
            DOTweenAnimation[] childAnims2 = getVarNode("RawBackground").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < childAnims2.Length; i++)
            {
                if (childAnims2[i].id == "closescale")
                {
                    pageScaleAnim = childAnims2[i];
                    if (childAnims2[i].duration + childAnims2[i].delay > delay)
                    {
                        delay = childAnims2[i].duration + childAnims2[i].delay;
                    }
                }
            }
        }

        // 支付表
        private void ViewPayTable()
        {
            // The active tab's button image is fully opaque and the other two are fully
            // transparent.
            getVarNode("PayTable").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 255 / 255f);
            getVarNode("HowToPlay").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 0 / 255f);
            getVarNode("PayLines").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 0 / 255f);
            payTablePanel.SetActive(true);
            howToPlayPanel.SetActive(false);
            payLinesPanel.SetActive(false);
        }

        // 玩法简介
        private void ViewHowToPlay()
        {
            getVarNode("PayTable").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 0 / 255f);
            getVarNode("HowToPlay").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 255 / 255f);
            getVarNode("PayLines").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 0 / 255f);
            payTablePanel.SetActive(false);
            howToPlayPanel.SetActive(true);
            payLinesPanel.SetActive(false);
        }

        // 支付线
        private void ViewPayLines()
        {
            getVarNode("PayTable").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 0 / 255f);
            getVarNode("HowToPlay").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 0 / 255f);
            getVarNode("PayLines").GetComponent<Image>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f, 255 / 255f);
            payTablePanel.SetActive(false);
            howToPlayPanel.SetActive(false);
            payLinesPanel.SetActive(true);
        }

        /// <summary>
        /// The page is popped only after the wait, so both close animations can finish.
        /// </summary>
        private void ClosePage()
        {
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            yield break;
        }

        void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            // At least two parameters are needed: the target page name and the command.
            if (msg == eUIMessage.UMSG_PAGE_REFRESH && null != msgParams && msgParams.Length > 1)
            {
                string target = msgParams[0] as string;
                string content = msgParams[1] as string;

                // Only the exact command "closePage" sent to this page's own name closes it.
                if (!string.IsNullOrEmpty(target) && target == this.mPageName && !string.IsNullOrEmpty(content) && content == "closePage")
                {
                    MgrSingleton<PageManager>.instance.popPage(this.mPageName);
                }
            }
        }
    }
}
