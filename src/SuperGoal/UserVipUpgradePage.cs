/*
 * Shows a VIP upgrade popup with the old and new VIP level and an embedded benefits sub-page,
 * which is built on enter and closed on exit. The caller fills it through ShowVipInfo after the
 * page has entered. Confirm and close both pop the page, and if the home page is then on top, the
 * roulette push page is closed and a roulette level-up check runs.
 */
namespace SuperGoal
{
    using System;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    public class UserVipUpgradePage : BasePage
    {
        /// <summary>
        /// Sub-page built in InitUIElems on each enter and closed and cleared in onExit.
        /// </summary>
        private SpecifiedVipLevelInterestPage interestPage;
        private GameObject interestContainer;
        private Text curVipLvlTxt;
        private Text newVipLvlTxt;

        public override void onInit()
        {
            base.RegClickEvent("onMoreBenefit", new Action(this.OnMoreBenefit), 2f);
            base.RegClickEvent("onConfirm", new Action(this.OnConfirm), 2f);
            base.RegClickEvent("onClose", new Action(this.OnClose), 2f);
            base.onInit();
        }

        public override void onEnter()
        {
            this.InitUIElems();
            base.onEnter();
        }

        public override void onExit()
        {
            if (this.interestPage != null)
            {
                this.interestPage.ClosePage();
                this.interestPage = null;
            }
            base.UnRegClickAllEvent();
            base.onExit();
        }

        private void InitUIElems()
        {
            this.curVipLvlTxt = base.getVar<Text>("CurrentVipLevel");
            this.newVipLvlTxt = base.getVar<Text>("NewVipLevel");
            this.interestContainer = base.getVarNode("InterestsContainer");
            this.InitInterestPage();
        }

        private void InitInterestPage()
        {
            this.interestPage = new SpecifiedVipLevelInterestPage();
            this.interestPage.Init("SpecifiedVipLevelInterestPage", false);
            this.interestPage.loadPrefabs("SpecifiedVipLevelInterestPage", false, true);
            this.interestPage.onEnter();
            this.interestPage.setParent(this.interestContainer.transform);
        }

        private void OnClose()
        {
            this.ClosePage();
        }

        private void OnConfirm()
        {
            this.ClosePage();
        }

        private void OnMoreBenefit()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<DetailedVipBenefitPage>("DetailedVipBenefitPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("DetailedVipBenefitPage");
        }

        /// <summary>
        /// Pops first, then checks which page is on top: on the home page the roulette push page is
        /// closed and a roulette level-up check runs, otherwise only the page name is logged.
        /// </summary>
        private void ClosePage()
        {
            CustomDebug.DebugLog("[UserVipUpgradePage ClosePage] before pop page");
            MgrSingleton<PageManager>.instance.popPage(this.mPageName);
            CustomDebug.DebugLog("[UserVipUpgradePage ClosePage] after pop page");
            if (MgrSingleton<PageManager>.instance.CurrentpageName == "HomePage")
            {
                MgrSingleton<DRAROVORouletteManager>.instance.ClosePushPage();
                CustomDebug.DebugLog("current change page is homepage, checking roulette level up");
                MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
            }
            else
            {
                CustomDebug.DebugLogFormat("current change page: {0}", new object[] { MgrSingleton<PageManager>.instance.CurrentpageName });
            }
        }

        /// <summary>
        /// Must be called after onEnter, since the two texts and the sub-page are only set up
        /// there; the old level arrives as a number, and the new one is read from the account.
        /// </summary>
        public void ShowVipInfo(int curVipLvl, DRAROVO.GoalOn.Frontend.Protocol.VipAccount vipAccount)
        {
            this.curVipLvlTxt.text = string.Format(LanguageController.GetString("@vipLevel"), curVipLvl);
            this.newVipLvlTxt.text = string.Format(LanguageController.GetString("@vipLevel"), vipAccount.VipLevel);
            this.interestPage.ShowInterest(vipAccount, 3f);
        }
    }
}
