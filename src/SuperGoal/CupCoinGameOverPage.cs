/*
 * Shows the end-of-run screen for the cup coin game and routes the player onward. The caller must
 * call setLevel and SetData before onEnter, because onEnter reads both. onEnter then wires three
 * buttons and prints the completed level. It switches between the prize and no-prize elements,
 * builds one reward item per returned prop, and finally runs a pending level-up check. Replay and
 * Lobby both pop this page first; Replay then tells "CupCoinPage" to reset, while Lobby navigates
 * back.
 */
namespace SuperGoal {
    using System;
    using System.Runtime.CompilerServices;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    public class CupCoinGameOverPage : BasePage
    {
        private GameObject PanelItemParent;
        private GameObject bagItemPrefab;
        private GameObject noPrizePrompt;
        /// <summary>
        /// Server result for the finished run; if it is still null when onEnter runs, the
        /// Props.Count check throws.
        /// </summary>
        public CompleteGameResponse data;
        /// <summary>
        /// Stage value from setLevel, read only by onEnter for the completed-level text.
        /// </summary>
        private int level;

        private void btnRank()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<DonotWinkRankPage>("DonotWinkRankPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("DonotWinkRankPage");
        }

        public override void onEnter()
        {
            base.RegClickEvent("btnReplay", new Action(this.OnbtnReplay), 2f);
            base.RegClickEvent("btnLobby", new Action(this.OnbtnLobby), 2f);
            base.RegClickEvent("btnRank", new Action(this.btnRank), 2f);
            Text text = base.getVar<Text>("txtCompleteLevel");
            // Shows one less than the stored stage, so after setLevel(5) the text is formatted
            // with 4.
            text.text = string.Format(LanguageController.GetString("@cupCompleteLevel"), this.level - 1);
            this.PanelItemParent = base.getVarNode("PanelItemParent");
            this.noPrizePrompt = base.getVarNode("NoPrizePrompt");
            GameObject go = base.getVarNode("TextPrize");
            GameObject obj3 = base.getVarNode("TextPrizeBG");
            // With an empty prize list the prize background is hidden and the no-prize prompt
            // shown; the game-over sound plays only when at least one prop was won.
            if (this.data.Props.Count <= 0)
            {
                obj3.SetActive(false);
                this.noPrizePrompt.SetActive(true);
            }
            else
            {
                obj3.SetActive(true);
                this.noPrizePrompt.SetActive(false);
                AudioController.Instance.SoundPlay("cupCoin/cupCoinGameOver", 0.8f, false);
            }
            // The prefab is loaded once per onEnter, and each prop below gets its own instantiated
            // copy under PanelItemParent.
            this.bagItemPrefab = DRAROVOResourceManager.loadResource<GameObject>("prefab/ui/rewardItemPrefab");
            foreach (GameMachineProp prop in this.data.Props)
            {
                GameObject obj4 = UnityEngine.Object.Instantiate<GameObject>(this.bagItemPrefab);
                common.addToParent(obj4.transform, this.PanelItemParent.transform);
                BagItem component = obj4.GetComponent<BagItem>();
                // The icon path is BagPage.prePath joined with the cardIconPath entry looked up by
                // PropType.
                component.ImageIcon.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[prop.PropType]);
                component.itemName.text = prop.PropName;
                component.itemCount.text = prop.PropAmount.ToString();
                obj4.SetActive(true);
            }
            // Runs after the rewards are built, so any level-up popup appears over a filled
            // results screen.
            this.CheckLevelUp();
        }

        public override void onExit()
        {
        }

        private void OnbtnReplay()
        {
            // This page is popped before the message goes out, so CupCoinPage handles
            // "SetGameInit" once it is back on top.
            MgrSingleton<PageManager>.instance.popPage(this.mPageName);
            MgrSingleton<PageManager>.instance.sendPageMessage("CupCoinPage", "SetGameInit", null);
        }

        private void OnbtnLobby()
        {
            MgrSingleton<PageManager>.instance.popPage(this.mPageName);
            MgrSingleton<PageManager>.instance.BackPage(true);
        }

        private void CheckLevelUp()
        {
            if (MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp)
            {
                // The flag is cleared before the check, so one pending level-up is shown at most
                // once even if the page is entered again.
                MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp = false;
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
            }
        }

        private void OnCloseClick()
        {
            MgrSingleton<PageManager>.instance.popPage(this.mPageName);
        }

        internal void setLevel(int curStage)
        {
            this.level = curStage;
        }

        internal void SetData(CompleteGameResponse _data)
        {
            this.data = _data;
        }
    }
}
