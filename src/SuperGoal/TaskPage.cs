/*
 * Runs a task screen that shows daily and growth mission lists, an activity progress bar with four
 * claimable packs, a reward confirmation popup and a help panel. onEnter registers the page
 * messages and button clicks and caches the UI references. onResume resets the local flags and
 * asks the managers for missions, the tutorial mission and activity degree data. Page messages
 * then redraw the lists and the bar. Claim results each push a MultiplePrizeConfirmPage whose
 * confirm button runs OnConfirm, which plays closing animations and then, after delayTime, lets
 * CloseReceiveContent redraw what changed and clear the manager's claimed state.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;
namespace SuperGoal
{
    /// <summary>
    /// Marks the class for XLua hotfix injection, so its methods can be replaced from Lua at
    /// runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TaskPage : BasePage
    {
        //---当前的活动显示状态数据---
        private List<Mission> currentMissions;
        /// <summary>
        /// Snapshot taken from MissionsManager in RefreshActivityDrgree; its PropAmount is the
        /// activity count that is shown as text and that fills the bar.
        /// </summary>
        private ActivityDegreeAccount degreeAccount;
        /// <summary>
        /// Activity degree steps. Index i drives slot i of the four parallel UI lists, and element
        /// 3's DegreeStep is used as the full length of the bar.
        /// </summary>
        private List<ActivityDegree> degreeList;
        //----存放UI数据
        private Image dailyActivityBar;
        /// <summary>
        /// Glow overlay that gets the same fill ratio as dailyActivityBar.
        /// </summary>
        private Image dailyActivityAniBar;
        /// <summary>
        /// The four per-slot lists below are filled in InitObject in first-to-fourth order, so
        /// index i in each one belongs to degreeList[i].
        /// </summary>
        List<GameObject> activityPackBGs;
        List<GameObject> activityPackBtn;
        List<GameObject> activityFinished;
        List<Text> activityNums;
        private GameObject guidanceObj;
        private List<DOTweenAnimation> activityAnis;
        private DailyMissionSVController dailyMissionSVController;
        private DailyMissionSVController growthTaskSVController;
        private DOTweenAnimation receiveBGAni;
        private DOTweenAnimation receiveBGAni2;
        private DOTweenAnimation dailyActivityBarAni;
        private DOTweenAnimation dailyActivityBarAni2;
        private DOTweenAnimation openHelpBGAni;
        private DOTweenAnimation openHelpContainerAni;
        /// <summary>
        /// Set by the four pack click handlers immediately before ReceiveActivityPack reads its
        /// DegreeID.
        /// </summary>
        private ActivityDegree currentChooseDegree;
        /// <summary>
        /// Set to true when a pack claim succeeds, and read and reset by CloseReceiveContent so
        /// that a pack claim skips the mission list refresh.
        /// </summary>
        private bool isClaimActivityPackReward;
        /// <summary>
        /// Reset to false by InitData and set to true by RefreshActivityDrgree, so only the first
        /// refreshActivity message after each resume redraws the bar.
        /// </summary>
        private bool isEnter;

        /// <summary>
        /// Wait before CloseReceiveContent refreshes anything, equal to receiveBGAni2.delay plus
        /// 0.1s; for example, a delay of 0.3 gives 0.4s.
        /// </summary>
        private float delayTime;

        public TaskPage()
        {
        }

        #region Page Main Function
        /// <summary>
        /// Events are registered before the UI references are cached. ResetPage calls this again.
        /// </summary>
        public override void onEnter()
        {
            InitEvent();
            InitObject();
        }

        /// <summary>
        /// InitData clears the flags and requests the missions. RequestGetDegrees(0) asks
        /// MissionsManager for the degree data that RefreshActivityDrgree later reads from
        /// ActivityDegrees and ActivityDegreeAccount.
        /// </summary>
        public override void onResume()
        {
            InitData();
            //进入界面请求一次数据
            Singleton<MissionsManager>.instance.RequestGetDegrees(0);
        }

        /// <summary>
        /// Page message names here must match the strings that senders pass, because handlers are
        /// looked up by name. The last argument of RegClickEvent is 2.0 for back, confirm and the
        /// four packs, and 0.0 for the rest.
        /// </summary>
        private void InitEvent()
        {
            RegPageEvent("refreshActivity", RefreshActivity);
            RegPageEvent("refreshPage", RefreshPage);
            RegPageEvent("displayReceiveContent", DisplayReceiveContent);
            RegPageEvent("openSlot", OpenSlotMachine);
            RegPageEvent("displayPage", DisplayPage);
            RegPageEvent("hidePage", HidePage);

            RegPageEvent("receiveSuccess", ReceiveSuccess);
            RegPageEvent("claimTutorialSuccess", ReceiveTutorialMissionSuccess);
            RegPageEvent("receiveActivityDegreeSuccess", ReceiveActivityDegreeSuccess);

            RegPageEvent("resetPage", ResetPage);
            RegPageEvent("checkLevelUp", HandleCheckLevelUp);
            RegPageEvent("finishTutorial", FinishTutorial);

            //每日任务
            RegClickEvent("onDailyMission", OnDailyMission, 0.0f);
            //成长任务
            RegClickEvent("onGrowthTask", OnGrowthTask, 0.0f);
            //返回主城
            RegClickEvent("onBack", OnBack, 2.0f);
            //确定奖励领取
            RegClickEvent("onConfirm", OnConfirm, 2.0f);
            //关闭帮助content
            RegClickEvent("onCloseHelp", OnCloseHelp, 0.0f);
            //4个活动包 2级防止误点
            RegClickEvent("onFirstActivity", OnFirstActivity, 2.0f);
            RegClickEvent("onSecondActivity", OnSecondActivity, 2.0f);
            RegClickEvent("onThirdActivity", OnThirdActivity, 2.0f);
            RegClickEvent("onFourthActivity", OnFourthActivity, 2.0f);
            //帮助
            RegClickEvent("onHelp", OnHelp, 0.0f);
        }

        /// <summary>
        /// Clearing isEnter lets the next refreshActivity message redraw the bar. Clearing
        /// isClaimActivityPackReward starts the page with no pending pack claim.
        /// </summary>
        private void InitData()
        {
            isEnter = false;
            isClaimActivityPackReward = false;
            // The tutorial mission is requested separately through AccountManager.
            // RefreshGrowthMission later takes it from the account manager's TutorialMission.
            MgrSingleton<AccountManager>.instance.GetTutorialMission((int)MissionType.Tutorial);
            // Growth and daily missions are fetched in one request by passing both type ids
            // together.
            List<int> list = new List<int>();
            list.Add((int)MissionType.Growing);
            list.Add((int)MissionType.Daily);
            Singleton<MissionsManager>.instance.RequestGetMissions(list);
        }

        private void InitObject()
        {
            //UI进度Bar
            dailyActivityBar = getVar<Image>("dailyActivityBar");
            //动画进度Bar
            dailyActivityAniBar = getVar<Image>("dailyActivityBarglow");
            //两个滚动列表
            dailyMissionSVController = getVarNode("DailyMissionContainer").GetComponent<DailyMissionSVController>();
            // Both lists use the same controller type; only the flag passed to PushData differs
            // (true for daily, false for growth).
            growthTaskSVController = getVarNode("GrowthTaskContainer").GetComponent<DailyMissionSVController>();

            // Keep the order first to fourth, because OnFirstActivity through OnFourthActivity and
            // RefreshActivityPackStatus rely on matching indices.
            activityPackBGs = new List<GameObject>
            {
                getVarNode("firstBG"),
                getVarNode("secondBG"),
                getVarNode("thirdBG"),
                getVarNode("fourthBG"),
            };
            activityPackBtn = new List<GameObject>
            {
                getVarNode("onFirstActivity"),
                getVarNode("onSecondActivity"),
                getVarNode("onThirdActivity"),
                getVarNode("onFourthActivity"),
            };
            activityNums = new List<Text>
            {
                getVar<Text>("firstActivityNum"),
                getVar<Text>("secondActivityNum"),
                getVar<Text>("thirdActivityNum"),
                getVar<Text>("fourthActivityNum")
            };
            activityFinished = new List<GameObject>
            {
                getVarNode("firstFinished"),
                getVarNode("secondFinished"),
                getVarNode("thirdFinished"),
                getVarNode("fourthFinished"),
            };
            activityAnis = new List<DOTweenAnimation>
            {
                getVar<DOTweenAnimation>("firstAni"),
                getVar<DOTweenAnimation>("secondAni"),
                getVar<DOTweenAnimation>("thirdAni"),
                getVar<DOTweenAnimation>("fourthAni"),
            };

            // Starts hidden; RefreshGrowthMission and ReceiveTutorialMissionSuccess decide when it
            // is shown.
            guidanceObj = getVarNode("GuidanceObject");
            guidanceObj.SetActive(false);

            //这个背景弹出主要是遮挡住领取的时候按键
            DOTweenAnimation[] tempBGAni = getVarNode("mask").GetComponents<DOTweenAnimation>();
            // The mask carries several tweens, and only the one with id "close" is kept. If more
            // than one has that id, the last match wins.
            for (int i = 0; i < tempBGAni.Length; i++)
            {
                if (tempBGAni[i].id == "close")
                {
                    receiveBGAni = tempBGAni[i];
                }
            }
            //领取内容的父元素动画
            DOTweenAnimation[] tempBGAni2 = getVarNode("Pulice resources-1").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < tempBGAni2.Length; i++)
            {
                if (tempBGAni2[i].id == "close")
                {
                    receiveBGAni2 = tempBGAni2[i];
                }
            }
            //活跃度动画
            dailyActivityBarAni = getVarNode("dailyActivityContentglow").GetComponent<DOTweenAnimation>();
            dailyActivityBarAni2 = getVarNode("dailyActivityBarglow").GetComponent<DOTweenAnimation>();
            //帮助
            openHelpBGAni = getVarNode("helpBG").GetComponent<DOTweenAnimation>();
            openHelpContainerAni = getVarNode("helpContainer").GetComponent<DOTweenAnimation>();

            // Depends on receiveBGAni2 having been found in the loop above.
            delayTime = receiveBGAni2.delay + 0.1f;
        }

        public override void onExit()
        {
            // Drops every registration made in InitEvent, so messages sent after leaving the page
            // no longer reach these handlers.
            UnRegPageAllEvent();
        }

        #endregion

        //活动包刷新
        private void RefreshActivity(object[] args = null)
        {
            //刷新显示每日豆子值
            if (!isEnter)
            {
                // Later updates to the bar come from CloseReceiveContent, which calls
                // RefreshActivityDrgree directly and so bypasses this guard.
                RefreshActivityDrgree();
            }
        }

        /// <summary>
        /// Adapts CheckLevelUp to the page message signature.
        /// </summary>
        private void HandleCheckLevelUp(object[] args = null)
        {
            CheckLevelUp();
        }

        private void FinishTutorial(object[] mParams)
        {
            // The HomePage prefab is created before changePage switches to it by the same name.
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<HomePage>("HomePage");
            MgrSingleton<PageManager>.instance.changePage("HomePage");
        }

        private void RefreshActivityDrgree()
        {
            // Set first, so later refreshActivity messages are ignored until InitData runs again.
            isEnter = true;
            degreeList = Singleton<MissionsManager>.instance.ActivityDegrees;
            degreeAccount = Singleton<MissionsManager>.instance.ActivityDegreeAccount;
            // The text is skipped while the account snapshot is null. Pack states below are still
            // redrawn from degreeList.
            if (degreeAccount != null)
            {
                //显示当前拥有豆子的数量
                getVar<Text>("todayActivityText").text = string.Format(LanguageController.GetString("@todayActivity"),
                    degreeAccount.PropAmount);
            }

            //设置活跃度滚动条
            if (degreeAccount != null && degreeList.Count >= 4)
            {
                // Fill equals PropAmount divided by the last step. For example, 60 points against
                // a last step of 120 gives 0.5. The bar is left unchanged while fewer than four
                // degrees exist.
                dailyActivityBar.fillAmount = (float) degreeAccount.PropAmount / (float) degreeList[3].DegreeStep;
                dailyActivityAniBar.fillAmount = (float) degreeAccount.PropAmount / (float) degreeList[3].DegreeStep;
            }

            // Runs even without an account snapshot, so the pack states follow degreeList alone.
            RefreshActivityPackStatus();
        }

        private void RefreshPage(object[] args = null)
        {
            // The tab is chosen by the manager's IsInDailyMission flag, which OnDailyMission,
            // OnGrowthTask and OnBack set.
            if (Singleton<MissionsManager>.instance.IsInDailyMission)
            {
                RefreshDailyMission();
            }
            else
            {
                RefreshGrowthMission();
            }
            RefreshRedPoint();
        }

        private void RefreshGrowthMission()
        {
            // Shows the growth list and the button that switches to daily, and hides the button
            // for the tab that is already open.
            getVarNode("DailyTaskParent").SetActive(false);
            getVarNode("GrowthTaskParent").SetActive(true);
            getVarNode("onDailyMission").SetActive(true);
            getVarNode("onGrowthTask").SetActive(false);
            // Sorted by the stored Status value, highest first, with ties broken by higher Weight.
            currentMissions = Singleton<MissionsManager>.instance.GrowthMissions.OrderByDescending(t => t.Status).ThenByDescending(t => t.Weight).ToList();

            // The tutorial mission is added only when it exists with a positive MissionID. It goes
            // at the top unless it is settled, in which case it goes last; for example, with five
            // growth missions a settled tutorial lands at index 5.
            if (MgrSingleton<DRAROVOAccountManager>.instance.TutorialMission != null && MgrSingleton<DRAROVOAccountManager>.instance.TutorialMission.MissionID > 0)
            {
                var tempIndex = 0;
                var status = Singleton<MissionsManager>.instance.GetMissionStatus(MgrSingleton<DRAROVOAccountManager>.instance.TutorialMission.Status);
                if (status == MissionStatus.ReceivedAndSettled)
                {
                    tempIndex = currentMissions.Count;
                }

                currentMissions.Insert(tempIndex, MgrSingleton<DRAROVOAccountManager>.instance.TutorialMission);
            }

            // Clear, push and then refresh, so the controller never shows stale items mixed with
            // the new ones.
            growthTaskSVController.clearData();
            growthTaskSVController.PushData(currentMissions, false);
            growthTaskSVController.refresh();

            // The guidance stays visible when the tutorial mission is null or not yet settled, and
            // is hidden only once it reaches ReceivedAndSettled.
            if (MgrSingleton<DRAROVOAccountManager>.instance.TutorialMission != null
                && Singleton<MissionsManager>.instance.GetMissionStatus(MgrSingleton<DRAROVOAccountManager>.instance.TutorialMission.Status) == MissionStatus.ReceivedAndSettled)
            {
                guidanceObj.SetActive(false);
            }
            else
            {
                guidanceObj.SetActive(true);
            }
        }

        /// <summary>
        /// Mirror of RefreshGrowthMission for the daily tab, without the tutorial insertion or
        /// guidance handling.
        /// </summary>
        private void RefreshDailyMission()
        {
            getVarNode("DailyTaskParent").SetActive(true);
            getVarNode("GrowthTaskParent").SetActive(false);
            getVarNode("onDailyMission").SetActive(false);
            getVarNode("onGrowthTask").SetActive(true);
            
            currentMissions = Singleton<MissionsManager>.instance.DailyMissions.OrderByDescending(t => t.Status)
                .ThenByDescending(t => t.Weight).ToList();
            dailyMissionSVController.clearData();
            dailyMissionSVController.PushData(currentMissions, true);
            dailyMissionSVController.refresh();
        }

        private void DisplayReceiveContent(object[] args = null)
        {
            // Shows the rewards of the manager's CurrentMission rather than any claimed list.
            var item = Singleton<MissionsManager>.instance.CurrentMission;
            // The popup is created and pushed before it is filled. Its confirm button calls
            // OnConfirm and uses the "@confirm" text key.
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage");
            MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
            page.ShowItemsInfo(item.Props);
            page.SetConfirmAction(OnConfirm, "@confirm");
        }

        private void OpenSlotMachine(object[] args = null)
        {
            // Switches to the slot machine and then messages it by name to refresh its coins.
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SlotMachinePage>("SlotMachinePage");
            MgrSingleton<PageManager>.instance.changePage("SlotMachinePage");
            MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "refreshSlotCoins");
        }

        private void DisplayPage(object[] args = null)
        {
            getVarNode("taskPageContainer").SetActive(true);
        }

        private void HidePage(object[] args = null)
        {
            getVarNode("taskPageContainer").SetActive(false);
        }

        private void ReceiveSuccess(object[] args = null)
        {
            //显示奖励
            var items = Singleton<MissionsManager>.instance.ClaimedProp;
            // Same popup flow as DisplayReceiveContent, but fed with the props returned by the
            // mission claim.
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage");
            MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
            page.ShowItemsInfo(items);
            page.SetConfirmAction(OnConfirm, "@confirm");
        }

        private void ReceiveTutorialMissionSuccess(object[] args = null)
        {
            // A successful tutorial claim hides the guidance at once, and its rewards come from
            // the account manager instead of MissionsManager.
            guidanceObj.SetActive(false);
            //显示奖励
            var items = MgrSingleton<DRAROVOAccountManager>.instance.ClaimedMissionProps;
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage");
            MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
            page.ShowItemsInfo(items);
            page.SetConfirmAction(OnConfirm, "@confirm");
        }

        private void ReceiveActivityDegreeSuccess(object[] args = null)
        {
            // Marks the coming OnConfirm close as a pack claim, so the mission lists are not
            // redrawn and the bar glow does not replay.
            isClaimActivityPackReward = true;
            //显示奖励
            var items = Singleton<MissionsManager>.instance.ClaimedDegreeProp;
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage");
            MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
            page.ShowItemsInfo(items);
            page.SetConfirmAction(OnConfirm, "@confirm");
        }

        //刷新活动包的状态
        private void RefreshActivityPackStatus()
        {
            // Each slot takes one of three states. Not finished hides everything and pauses its
            // animation. Finished but not received shows the background and the button and
            // restarts the animation from the start. Any other status shows the finished marker.
            for (var i = 0; i < degreeList.Count; i++)
            {
                activityNums[i].text = degreeList[i].DegreeStep.ToString();

                // GetDegreeStatus maps the raw Status value to a DegreeStatus before it is
                // compared.
                if (Singleton<MissionsManager>.instance.GetDegreeStatus(degreeList[i].Status) == DegreeStatus.NotFinished)
                {
                    activityPackBGs[i].SetActive(false);
                    activityPackBtn[i].SetActive(false);
                    activityFinished[i].SetActive(false);
                    activityAnis[i].DOPause();
                }
                else if (Singleton<MissionsManager>.instance.GetDegreeStatus(degreeList[i].Status) ==
                         DegreeStatus.FinishedAndNotReceived)
                {
                    activityPackBGs[i].SetActive(true);
                    activityPackBtn[i].SetActive(true);
                    activityFinished[i].SetActive(false);
                    activityAnis[i].DORestart();
                }
                else
                {
                    activityPackBGs[i].SetActive(false);
                    activityPackBtn[i].SetActive(false);
                    activityFinished[i].SetActive(true);
                    activityAnis[i].DOPause();
                }
            }
        }

        private void RefreshRedPoint()
        {
            // Uses the same sort as the lists, so a tab's red point lights only when its first
            // mission is FinishedAndNotReceived. The tutorial mission is not considered here.
            var missions = Singleton<MissionsManager>.instance.GrowthMissions.OrderByDescending(t => t.Status).ThenByDescending(t => t.Weight).ToList();
            if (missions.Count > 0 && Singleton<MissionsManager>.instance.GetMissionStatus(missions.FirstOrDefault().Status) ==
                MissionStatus.FinishedAndNotReceived)
            {
                getVarNode("growthPoint").SetActive(true);
            }
            else
            {
                getVarNode("growthPoint").SetActive(false);
            }

            var dailyMissions = Singleton<MissionsManager>.instance.DailyMissions.OrderByDescending(t => t.Status).ThenByDescending(t => t.Weight).ToList();
            if (dailyMissions.Count > 0 && Singleton<MissionsManager>.instance.GetMissionStatus(dailyMissions.FirstOrDefault().Status) ==
                MissionStatus.FinishedAndNotReceived)
            {
                getVarNode("dailyPoint").SetActive(true);
            }
            else
            {
                getVarNode("dailyPoint").SetActive(false);
            }
        }

        private void ResetPage(object[] args = null)
        {
            // Re-runs registration and UI lookup through onEnter, without the data requests that
            // onResume makes.
            onEnter();
        }

        //重新进入页面的时候刷新数据
        private IEnumerator CloseReceiveContent()
        {
            // Waits for the close animations that OnConfirm started before the page is redrawn.
            yield return new WaitForSeconds(delayTime);
            //如果是活动包领取的则不做任何刷新
            if (!isClaimActivityPackReward)
                //根据任务类型选择刷新的界面
            {
                // Tutorial missions count as growth missions. A mission of any other type redraws
                // no list but still replays the bar glow.
                if (Singleton<MissionsManager>.instance.CurrentMission.MissionType == (int) MissionType.Growing
                    || Singleton<MissionsManager>.instance.CurrentMission.MissionType == (int) MissionType.Tutorial)
                {
                    RefreshGrowthMission();
                }
                else if (Singleton<MissionsManager>.instance.CurrentMission.MissionType == (int) MissionType.Daily)
                {
                    RefreshDailyMission();
                }

                dailyActivityBarAni.DORestart();
                dailyActivityBarAni2.DORestart();
            }

            // The bar and red points are always redrawn, including after pack claims.
            RefreshActivityDrgree();
            RefreshRedPoint();
            isClaimActivityPackReward = false;
            // The claimed data and CurrentMission are cleared only after they were read above, so
            // the next popup starts from empty manager state.
            Singleton<MissionsManager>.instance.ClearClaimedData();
            Singleton<MissionsManager>.instance.SetCurrentMission(null);
            CustomDebug.DebugLog.Invoke("check if level up after close reward info page");
            // Runs after the reward popup has closed, so the level-up display does not overlap it.
            CheckLevelUp();
        }

        private void OnDailyMission()
        {
            // Stored on the manager so that later refreshPage messages keep showing the daily tab.
            Singleton<MissionsManager>.instance.IsInDailyMission = true;
            RefreshDailyMission();
        }

        private void OnGrowthTask()
        {
            Singleton<MissionsManager>.instance.IsInDailyMission = false;
            RefreshGrowthMission();
        }

        private void OnBack()
        {
            // Resetting to true makes the page reopen on the daily tab next time.
            Singleton<MissionsManager>.instance.IsInDailyMission = true;
            //非教程回退
            if (!MgrSingleton<DRAROVOUserGuideManager>.instance.IsFromTutorial)
            {
                // Normal exit pops back to the previous page. When arriving from the tutorial, the
                // code instead builds HomePage and clears IsFromTutorial so the branch runs only
                // once.
                MgrSingleton<PageManager>.instance.BackPage();
            }
            //教程返回主页面
            else
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<HomePage>("HomePage", false);
                MgrSingleton<PageManager>.instance.changePage("HomePage");
                MgrSingleton<DRAROVOUserGuideManager>.instance.IsFromTutorial = false;
            }

            // Manager mission data is cleared after navigation, whichever branch ran.
            Singleton<MissionsManager>.instance.ClearData();
        }

        private void OnConfirm()
        {
            // Plays the mask and content close tweens; CloseReceiveContent then waits delayTime so
            // that these finish first.
            receiveBGAni.DORestart();
            receiveBGAni2.DORestart();

            StartCoroutine(CloseReceiveContent());
        }

        private void OnFirstActivity()
        {
            // Slot index 0 matches the first entry of the UI lists and of degreeList.
            currentChooseDegree = degreeList[0];
            ReceiveActivityPack();
        }

        private void OnSecondActivity()
        {
            currentChooseDegree = degreeList[1];
            ReceiveActivityPack();
        }

        private void OnThirdActivity()
        {
            currentChooseDegree = degreeList[2];
            ReceiveActivityPack();
        }

        private void OnFourthActivity()
        {
            currentChooseDegree = degreeList[3];
            ReceiveActivityPack();
        }

        private void ReceiveActivityPack()
        {
            // Only the request is sent here. On success the receiveActivityDegreeSuccess message
            // opens the reward popup.
            Singleton<MissionsManager>.instance.RequestClaimDegree(currentChooseDegree.DegreeID);
        }

        private void OnHelp()
        {
            //显示宝箱说明
            getVarNode("HelpContent").SetActive(true);
            // Restarts both open tweens from the beginning each time help is shown.
            openHelpBGAni.DORestart();
            openHelpContainerAni.DORestart();
            for (var i = 0; i < degreeList.Count; i++)
            {
                // Labels are named with 1-based numbers, so degree index 0 fills "bagDesc (1)".
                getVar<Text>(string.Format("bagDesc ({0})", (i + 1))).text = string.Format(LanguageController.GetString("@activityDegreesTips1"), degreeList[i].DegreeStep);
                // With two or more props only the first two are listed. One prop leaves the second
                // placeholder empty. With no props the value text keeps whatever it showed before.
                if (degreeList[i].Props.Count >= 2)
                {
                    getVar<Text>(string.Format("bagValue ({0})", (i + 1))).text = string.Format(LanguageController.GetString("@activityDegreesTips3"), degreeList[i].Props[0].PropAmount + " " + degreeList[i].Props[0].PropName, degreeList[i].Props[1].PropAmount + " " + degreeList[i].Props[1].PropName);
                }
                else if (degreeList[i].Props.Count == 1)
                {
                    getVar<Text>(string.Format("bagValue ({0})", (i + 1))).text = string.Format(LanguageController.GetString("@activityDegreesTips3"), degreeList[i].Props[0].PropAmount + " " + degreeList[i].Props[0].PropName, string.Empty);
                }
            }
        }

        private void OnCloseHelp()
        {
            //隐藏掉帮助内容
            openHelpBGAni.DOPlayBackwards();
            openHelpContainerAni.transform.DOScale(Vector3.zero, 0.3f).SetEase(Ease.InQuad).OnComplete(() =>
            {
                // HelpContent is deactivated only after the shrink completes, so the closing
                // motion stays visible.
                getVarNode("HelpContent").SetActive(false);
            });
        }

        private void CheckLevelUp()
        {
            // The flag is cleared before CheckUserLevelUp, so the level-up shows once even though
            // both the checkLevelUp message and CloseReceiveContent call this method.
            if (MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp)
            {
                CustomDebug.DebugLog.Invoke("level upgraded in task page");
                MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp = false;
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
            }
            else
            {
                CustomDebug.DebugLog.Invoke("level is not changed in task page");
            }
        }
    }
}
