/*
 * Shows the user's VIP level, the credit still needed for the next level, a progress bar and an
 * embedded benefits sub-page. On each enter it reads the account snapshot from the VIP module
 * manager, builds the UI and sub-page, then draws everything in DisplayVipContent. Clicks open the
 * benefit or credit pages, or set a start position and request VIP activity info. Page events open
 * the activity page or the discount list, redraw from a fresh account read, or close the page. On
 * exit the sub-page is closed and the start position is reset to None.
 */
namespace SuperGoal
{
    using System;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    public class UserVipInfoPage : BasePage
    {
        /// <summary>
        /// Snapshot taken from the VIP module manager in InitFields; it is read again on every
        /// enter and on every refreshUserVipInfo message.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.VipAccount vipAccount;
        /// <summary>
        /// Sub-page built in InitUIElems and closed in onExit; DisplayVipContent calls into it, so
        /// it has to exist before drawing.
        /// </summary>
        private SpecifiedVipLevelInterestPage interestPage;
        /// <summary>
        /// At this level or above the progress bar is drawn full instead of being computed.
        /// </summary>
        private const int maxVipLevel = 15;
        private Text curVipLvl;
        private Text vipLevelNeedExpHint;
        private Text nextVipLvlTxt;
        private Text upgradeVipBtn;
        private Image levelUpProgress;
        private GameObject interestContainer;

        public override void onInit()
        {
            base.RegClickEvent("onLookUpAllVipBenefits", new Action(this.OnLookUpAllVipBenefits), 2f);
            base.RegClickEvent("onMoreBenefit", new Action(this.OnMoreBenefit), 2f);
            base.RegClickEvent("onUpgradeVipLevel", new Action(this.UpgradeVipLevel), 2f);
            base.RegClickEvent("onClose", new Action(this.OnClose), 2f);
            // Page events: handleVipActivity opens the activity page or requests the discount
            // list, refreshUserVipInfo redraws from a fresh read, and closePage pops this page.
            base.RegPageEvent("handleVipActivity", new BasePage.PageEventAction(this.HandleVipActivity));
            base.RegPageEvent("refreshUserVipInfo", new BasePage.PageEventAction(this.RefreshUserVipInfo));
            base.RegPageEvent("closePage", new BasePage.PageEventAction(this.RefreshClosePage));
            base.onInit();
        }

        public override void onEnter()
        {
            // The order matters: the account must be read and the UI and sub-page built before
            // DisplayVipContent uses them.
            this.InitFields();
            this.InitUIElems();
            this.DisplayVipContent();
            base.onEnter();
        }

        public override void onExit()
        {
            if (this.interestPage != null)
            {
                this.interestPage.ClosePage();
                this.interestPage = null;
            }
            // Clears the start position that UpgradeVipLevel sets.
            MgrSingleton<DRAROVOVipModuleManager>.instance.VipStartPosition = VipStartPosition.None;
            base.UnRegClickAllEvent();
            base.UnRegPageAllEvent();
            base.onExit();
        }

        private void InitFields()
        {
            this.vipAccount = MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount;
        }

        private void InitUIElems()
        {
            this.curVipLvl = base.getVar<Text>("CurrentVipLvl");
            this.vipLevelNeedExpHint = base.getVar<Text>("VipLevelHint");
            this.nextVipLvlTxt = base.getVar<Text>("NextVIPLevel");
            this.upgradeVipBtn = base.getVar<Text>("upgradeVipLevelBtn");
            this.levelUpProgress = base.getVar<Image>("LevelUpProgress");
            this.interestContainer = base.getVarNode("InterestsContainer");
            this.InitInterestPage();
        }

        private void InitInterestPage()
        {
            // A new sub-page is built on every enter; it is initialised, given its prefab and
            // entered before it is parented under the container.
            this.interestPage = new SpecifiedVipLevelInterestPage();
            this.interestPage.Init("SpecifiedVipLevelInterestPage", false);
            this.interestPage.loadPrefabs("SpecifiedVipLevelInterestPage", false, true);
            this.interestPage.onEnter();
            this.interestPage.setParent(this.interestContainer.transform);
        }

        private void DisplayVipContent()
        {
            if (this.vipAccount != null)
            {
                CustomDebug.DebugLog("vip account is not null [UserVipInfoPage - DisplayVipContent]");
                this.curVipLvl.text = string.Format(LanguageController.GetString("@vipLevel"), this.vipAccount.VipLevel);
                Text text = this.vipLevelNeedExpHint;
                // Credit still needed is MaxVipCredit minus VipCredit, truncated to int: 3000 -
                // 1500.5 shows as "1,499".
                string[] args = new string[] { ((int) (this.vipAccount.MaxVipCredit - this.vipAccount.VipCredit)).ToString("#,##0") };
                text.text = string.Format(LanguageController.GetString("@vipLevelUpNeedExpHint"), args);
                // The next level is always shown as the current level plus one.
                this.nextVipLvlTxt.text = string.Format(LanguageController.GetString("@vipLevel"), this.vipAccount.VipLevel + 1);
                // Level 0 or below gets the unlock label, and any higher level gets the upgrade
                // label.
                this.upgradeVipBtn.text = (this.vipAccount.VipLevel <= 0) ? LanguageController.GetString("@unlockBenefitBtn") : LanguageController.GetString("@upgradeLevelBtn");
                if (this.vipAccount.VipLevel < maxVipLevel)
                {
                    // Progress is the share of the current level's credit band: with Min 1000, Max
                    // 3000 and credit 1500 the fill is 500 / 2000 = 0.25; an empty or inverted
                    // band gives 0 rather than dividing by zero.
                    float f = (float) (this.vipAccount.MaxVipCredit - this.vipAccount.MinVipCredit);
                    float num2 = (float) (this.vipAccount.VipCredit - this.vipAccount.MinVipCredit);
                    this.levelUpProgress.fillAmount = (f <= 0f) ? 0f : (num2 / f);
                    CustomDebug.DebugLogFormat("vip credit progress [total: {0} = {1} - {2}] [current: {3} = {4} - {5}]", new object[] { f, this.vipAccount.MaxVipCredit, this.vipAccount.MinVipCredit, num2, this.vipAccount.VipCredit, this.vipAccount.MinVipCredit });
                }
                else
                {
                    this.levelUpProgress.fillAmount = 1f;
                }
                this.interestPage.ShowInterest(this.vipAccount, 0.5f);
            }
            else
            {
                CustomDebug.DebugLogError("vip account is null");
            }
        }

        private void OnLookUpAllVipBenefits()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<DetailedVipBenefitPage>("DetailedVipBenefitPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("DetailedVipBenefitPage");
        }

        private void OnMoreBenefit()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<VipCreditObtainPage>("VipCreditObtainPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("VipCreditObtainPage");
        }

        private void UpgradeVipLevel()
        {
            // The merchant store is fixed here and passed as its int value.
            MerchantType store = MerchantType.GooglePlay;
            MgrSingleton<DRAROVOVipModuleManager>.instance.VipStartPosition = VipStartPosition.VipInfoPage;
            MgrSingleton<VipModuleManager>.instance.RequestForVipActivityInfo((int) store);
        }

        private void OnClose()
        {
            this.ClosePage();
        }

        private void HandleVipActivity(params object[] mParams)
        {
            CustomDebug.DebugLog("handling vip activity in user vip info page");
            // When an activity is available its page is created and pushed; otherwise the store's
            // discount list is requested instead.
            if (MgrSingleton<DRAROVOVipModuleManager>.instance.HasVipActivity)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<VipActivityPage>("VipActivityPage", false, true);
                MgrSingleton<PageManager>.instance.pushPage("VipActivityPage");
            }
            else
            {
                MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
            }
        }

        /// <summary>
        /// Re-reads the manager's account and redraws it; the existing sub-page is reused rather
        /// than rebuilt.
        /// </summary>
        private void RefreshUserVipInfo(params object[] mParams)
        {
            this.InitFields();
            this.DisplayVipContent();
        }

        private void RefreshClosePage(params object[] mParams)
        {
            this.ClosePage();
        }

        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage(this.mPageName);
        }
    }
}
