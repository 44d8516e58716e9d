/*
 * Shows the level-up popup: old and new user level, up to three reward items and the unlock text
 * of a level setting, then runs level-specific follow-up steps when it closes. The caller hands in
 * the levels through GetUserLevelInfo and the setting through GetUserLevelSetting. onEnter then
 * fetches the UI nodes and ShowLevelUpInfo fills them, builds the rewards and starts a delayed
 * coroutine for the unlock effect. The confirm click pops the page, fires messages for levels 2
 * and 3, and either requests the VIP account or runs the roulette checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class UserLevelUpPage : BasePage
    {
        /// <summary>
        /// Old and new levels come from GetUserLevelInfo; the new level picks both the confirm
        /// label and the follow-up steps in ClosePage.
        /// </summary>
        private int curUserLvl;
        /// <summary>
        /// Copy of the setting's prop list, cleared and refilled on each ShowLevelUpReward call;
        /// only its first propCount entries get an item on screen.
        /// </summary>
        private List<UserLevelProp> curProps = new List<UserLevelProp>();
        private int newUserLvl;
        /// <summary>
        /// Number of reward items built, capped at three in ShowLevelUpReward.
        /// </summary>
        private int propCount;
        /// <summary>
        /// Set by GetUserLevelSetting; when it is null no rewards or module texts are shown and
        /// CheckVipExp returns false.
        /// </summary>
        private UserLevelSetting curLvlSetting;
        private GameObject rewardItemContainer;
        private GameObject rewardItemTemplate;
        private Text rewardTipsTxt;
        private Text unlockedInfoText;
        private GameObject lockAnimObj;
        private Text curLvlTxt;
        private Text newLvlTxt;
        private Text confirmTxt;

        public override void onInit()
        {
            RegClickEvent("onConfirm", new Action(this.ClosePage), 2f);
            base.onInit();
        }

        public override void onEnter()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "resetAutoSpin", new object[]
            {
                false
            });
            // The UI references must be fetched before ShowLevelUpInfo writes into them.
            this.InitUIElems();
            this.ShowLevelUpInfo();
            base.onEnter();
        }

        public override void onExit()
        {
            this.UnRegClickAllEvent();
            base.onExit();
        }

        private void InitUIElems()
        {
            this.rewardItemContainer = base.getVarNode("RewardPrizeContainer");
            this.rewardItemTemplate = base.getVarNode("RewardPrizeItem");
            this.rewardTipsTxt = base.getVar<Text>("LevelUpRewardTips");
            this.unlockedInfoText = base.getVar<Text>("UnlockedModuleText");
            this.lockAnimObj = base.getVarNode("lockAnimObj");
            this.curLvlTxt = base.getVar<Text>("PreviousLevelTxt");
            this.newLvlTxt = base.getVar<Text>("NewLevelTxt");
            this.confirmTxt = base.getVar<Text>("confirmTxt");
        }

        /// <summary>
        /// Meant to be called before onEnter, since ShowLevelUpInfo reads these fields there; if it
        /// is skipped, both levels show as 0.
        /// </summary>
        public void GetUserLevelInfo(int oldLvl, int newLvl)
        {
            this.curUserLvl = oldLvl;
            this.newUserLvl = newLvl;
        }

        public void GetUserLevelSetting(UserLevelSetting levelSetting)
        {
            this.curLvlSetting = levelSetting;
        }

        private void ShowLevelUpInfo()
        {
            this.curLvlTxt.text = this.curUserLvl.ToString();
            this.newLvlTxt.text = this.newUserLvl.ToString();
            // Label by new level: 1 or lower and 5 or higher get @confirm, 2 gets @gotoNow, and 3
            // and 4 get @NewPlayerJoinNow; ClosePage has extra steps only for 2 and 3.
            if (this.newUserLvl <= 1)
            {
                this.confirmTxt.text = LanguageController.GetString("@confirm");
            }
            else if (this.newUserLvl == 2)
            {
                this.confirmTxt.text = LanguageController.GetString("@gotoNow");
            }
            else if ((this.newUserLvl == 3) || (this.newUserLvl == 4))
            {
                this.confirmTxt.text = LanguageController.GetString("@NewPlayerJoinNow");
            }
            else
            {
                this.confirmTxt.text = LanguageController.GetString("@confirm");
            }
            if (this.curLvlSetting != null)
            {
                this.ShowLevelUpReward(this.curLvlSetting.Props);
                this.ShowModuleInfo();
            }
            else
            {
                // Without a setting no rewards are built, but the delayed effect still runs, and
                // with a null setting it reveals the unlocked-info text.
                base.StartCoroutine(this.DelayShowEffect());
                CustomDebug.DebugLogError("user level setting is null");
            }
        }

        private void ShowLevelUpReward(List<UserLevelProp> list)
        {
            if (list != null)
            {
                this.curProps.Clear();
                this.curProps.AddRange(list);
                // Caps the count at three: a list of 5 props shows 3 items, and a list of 2 shows
                // 2.
                this.propCount = (this.curProps.Count >= 3) ? 3 : this.curProps.Count;
                for (int i = 0; i < this.propCount; i++)
                {
                    UserLevelProp prop = this.curProps[i];
                    // Each shown prop gets its own activated clone of the template, attached under
                    // the container; a PrizeItemContent is added when the clone lacks one.
                    GameObject obj2 = UnityEngine.Object.Instantiate<GameObject>(this.rewardItemTemplate);
                    obj2.SetActive(true);
                    common.addToParent(obj2.transform, this.rewardItemContainer.transform);
                    PrizeItemContent component = obj2.GetComponent<PrizeItemContent>();
                    if (component == null)
                    {
                        component = obj2.AddComponent<PrizeItemContent>();
                    }
                    // The amount is truncated to int before formatting, so 12500.7 is shown as
                    // "12,500".
                    component.ShowItemInfo(prop.PropType, ((int) prop.PropAmount).ToString("#,##0"), prop.PropName);
                }
            }
            else
            {
                CustomDebug.DebugLogError("user level props is null");
            }
        }

        private void ShowModuleInfo()
        {
            this.rewardTipsTxt.text = this.curLvlSetting.LevelUpRemindDescription;
            this.unlockedInfoText.text = this.curLvlSetting.LevelUpRemindSubTitle;
            base.StartCoroutine(this.DelayShowEffect());
        }

        /// <summary>
        /// Waits 1.9 seconds, then shows the lock animation when the first listed unlocked module
        /// is not AppModule_Unkown, and otherwise the unlocked-info text; a null or empty module
        /// list counts as no unlock.
        /// </summary>
        private IEnumerator DelayShowEffect()
        {
            yield return new WaitForSeconds(1.9f);
            bool isUnLockedModule = (this.curLvlSetting != null)
                && (this.curLvlSetting.UnlockAppModules != null)
                && (this.curLvlSetting.UnlockAppModules.Count > 0)
                && (this.curLvlSetting.UnlockAppModules[0] != AppModule.AppModule_Unkown);
            if (isUnLockedModule)
            {
                this.lockAnimObj.SetActive(true);
            }
            else
            {
                this.unlockedInfoText.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Returns true as soon as any prop has PropType 11 and a positive amount, which the log
        /// treats as VIP credit; a null setting or prop list yields false.
        /// </summary>
        private bool CheckVipExp()
        {
            CustomDebug.DebugLog("check if there's vip credit when user level upgrade");
            if (this.curLvlSetting != null)
            {
                if (this.curLvlSetting.Props != null)
                {
                    foreach (UserLevelProp current in this.curLvlSetting.Props)
                    {
                        if ((current.PropType == 11) && (current.PropAmount > 0.0))
                        {
                            CustomDebug.DebugLogFormat("has {0} vip credit", new object[] { current.PropAmount });
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private void ClosePage()
        {
            // The page is popped first, so the HomePage check below sees whichever page is now on
            // top.
            MgrSingleton<PageManager>.instance.popPage(this.mPageName);
            if (this.newUserLvl == 2)
            {
                // Level 2 posts a behavior point and sends goToLevel2Guide to the guide page.
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 4, "2级升级动画点立即前往");
                MgrSingleton<PageManager>.instance.sendPageMessage("NewUserGuidePage", "goToLevel2Guide", new object[0]);
            }
            else if (this.newUserLvl == 3)
            {
                // Level 3 posts a behavior point, sends finishTutorial to the task page, clears
                // the tutorial status and refreshes the header account.
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 9, "3级升级动画点立即查看");
                MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "finishTutorial", new object[0]);
                MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateTutorialStatus(false);
                MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "RefreshAccount", new object[0]);
            }
            // When VIP credit was granted, the VIP account is requested and the roulette checks
            // are skipped; otherwise they run only if the home page is now current.
            if (this.CheckVipExp())
            {
                CustomDebug.DebugLog("request user vip account information");
                MgrSingleton<VipModuleManager>.instance.RequestForUserVipAccount();
            }
            else if (MgrSingleton<PageManager>.instance.CurrentpageName == "HomePage")
            {
                MgrSingleton<DRAROVORouletteManager>.instance.ClosePushPage();
                MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
            }
        }
    }
}
