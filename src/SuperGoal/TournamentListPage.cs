/*
 * Shows the tournament list page in one of two modes, chosen by the match type that
 * MatchPageManager holds. In coins mode it first shows an entrance with three tabs, and in gift
 * mode it goes straight to the gift tournament list. Choosing a tab fills a horizontal strip with
 * pooled TournamentContent pages and matching indicator points through RefreshScrollView. Dragging
 * the strip snaps it to pages 510 units apart, and onExecute trims the visible pages to the
 * current one and its neighbours one second after movement stops. The flags isSliding,
 * isMoveContent and isHideContent, with dragNum as the page index, coordinate the drag handlers,
 * the per-frame timer and the delayed coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using PathologicalGames;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The XLua [Hotfix] attribute lets Lua code replace this class's methods at runtime, so a
    /// method body here may not be what runs.
    /// </summary>
    [Hotfix]
    public class TournamentListPage : BasePage
    {
        /// <summary>
        /// Horizontal pointer travel over the last drag, in screen pixels. A negative value means a
        /// leftward drag, which advances to the next page.
        /// </summary>
        private float dragDistance;
        /// <summary>
        /// True between begin-drag and end-drag. It stops OnBeginDrag from restarting a drag that
        /// is already running, and it makes onExecute accumulate dragTime.
        /// </summary>
        private bool isSliding;
        /// <summary>
        /// True from the start of a drag until the snap tween completes. While it is set, the hide
        /// timer does not run and ResetContentStatus does nothing.
        /// </summary>
        private bool isMoveContent;
        /// <summary>
        /// True once the neighbours-only visibility has been applied, or while the page is idle. It
        /// stops the one-second timer from firing again until the next drag clears it.
        /// </summary>
        private bool isHideContent;
        /// <summary>
        /// Index of the page the strip is snapped to. It is held as a float but only ever takes
        /// whole values, clamped to the range 0 to tournamentContents.Count - 1.
        /// </summary>
        private float dragNum;
        /// <summary>
        /// Seconds since the content stopped moving; it is reset to zero on each drag start and
        /// after each trim.
        /// </summary>
        private float timer;
        /// <summary>
        /// Length of the current drag in seconds. It decides between the quick-flick rule and the
        /// 150-pixel rule in OnEndDrag.
        /// </summary>
        private float dragTime;
        private RectTransform tournamentContentParent;
        private RectTransform tournamentPointParent;
        /// <summary>
        /// Entry fee of the last chosen coins tab or task, copied by index from
        /// TournamentManager.EntryFee. It is handed to TournamentManager and to
        /// TournamentMissionPage.
        /// </summary>
        private double entryFee;
        /// <summary>
        /// Key into MissionsManager.TournamentMissions for the current selection: 3, 4 or 5 for the
        /// coins tabs, 6 or 8 in gift mode, and 0 when nothing is chosen.
        /// </summary>
        private int chooseTournamentType;
        private GameObject newUserGuideFingerObj;
        /// <summary>
        /// Pointer position and strip anchored position captured at drag start. OnDrag offsets from
        /// these, so the drag is not applied cumulatively.
        /// </summary>
        private Vector2 beginDragPosition;
        private Vector2 beginDragGameObjectPosition;
        private List<Tournament> curTournaments;
        /// <summary>
        /// Index-aligned with tournamentPoints: page i and point i belong to tournament i of the
        /// list passed to RefreshScrollView.
        /// </summary>
        private List<TournamentContent> tournamentContents;
        private List<RectTransform> tournamentPoints;
        /// <summary>
        /// Progress widgets for the three coins tabs; index i shows mission key i + 3.
        /// </summary>
        private List<Text> taskProgressText;
        private List<Image> taskProgressImage;
        private List<DOTweenAnimation> taskPackageAni;
        private SpawnPool spawnPool;
        private PrefabPool tournamentContentPool;
        private PrefabPool tournamentPointPool;

        /// <summary>
        /// Page messages and button clicks are bound by name here; onExit removes all of them with
        /// UnRegPageAllEvent and UnRegClickAllEvent.
        /// </summary>
        public override void onInit()
        {
            RegPageEvent("refreshParticipants", RefreshParticipants);
            RegPageEvent("refreshTournamentMissions", RefreshTournamentMissions);
            RegPageEvent("hideTournamentListPage", HidePage);
            RegPageEvent("displayTournamentListPage", DisplayPage);
            RegPageEvent("hideFingerObj", HideFingerObj);
            RegPageEvent("showFingerObj", ShowFingerObj);

            RegClickEvent("onFirstTournament", OnFirstTournament);
            RegClickEvent("onSecondTournament", OnSecondTournament);
            RegClickEvent("onThirdTournament", OnThirdTournament);
            RegClickEvent("onMyTournament", OnMyTournament);
            RegClickEvent("onFirstTask", OnFirstTask, 2);
            RegClickEvent("onSecondTask", OnSecondTask, 2);
            RegClickEvent("onThirdTask", OnThirdTask, 2);
            RegClickEvent("onTask", OnTask, 2);
            RegClickEvent("onCoinsHelp", OnCoinsHelp, 2);
            RegClickEvent("onGiftHelp", OnGiftHelp, 2);
            RegClickEvent("onBack", OnClose);
        }

        /// <summary>
        /// Hides the inbox, the rank notice and the promotion page while this page is open; onExit
        /// sends the opposite values to restore them.
        /// </summary>
        public override void onEnter()
        {
            getVarNode("noMatchContent").SetActive(false);
            MgrSingleton<MatchPageManager>.instance.SetMatchTypeTest(false);
            MgrSingleton<TournamentManager>.instance.SetInJoidedTournamentTag(false);
            MgrSingleton<PageManager>.instance.refreshPage("InboxPage", "hideInboxPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("RankChangedNoticePage", "showPage", new object[]
            {
                false
            });
            MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "displayPage", new object[]
            {
                false
            });
            // The order matters. InitSlide sets tournamentContentParent and InitObjectPool sets
            // spawnPool, and RefreshScrollView, reached through InitGiftContent, needs both.
            InitData();
            InitSlide();
            InitObjectPool();
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
                InitCoinsContent();
            else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                InitGiftContent();
                // Only gift mode opens the first-time help page automatically.
                ShowHowToPlayForNew();
            }
        }

        public override void onResume()
        {
        }

        public override void onPause()
        {
        }

        /// <summary>
        /// Runs every frame. It drives the delayed trim of off-screen pages and times the current
        /// drag.
        /// </summary>
        public override void onExecute()
        {
            // After the strip stops, one full second must pass before only the current page and
            // its neighbours stay active. For example, at 60 frames per second the trim happens on
            // about the 60th idle frame, and then isHideContent blocks any repeat.
            if (!isMoveContent && !isHideContent)
            {
                timer += Time.deltaTime;
                if (timer >= 1f)
                {
                    ResetContentStatus();
                    timer = 0;
                    isHideContent = true;
                }
            }

            if (isSliding)
                dragTime += Time.deltaTime;
        }

        private void InitData()
        {
            // Set back to false in onExit.
            MgrSingleton<SoloMatchListManager>.instance.SetShowMatchListPageValue(true);
            tournamentPointParent = getVarNode("PointsParent").GetComponent<RectTransform>();
            curTournaments = new List<Tournament>();
            tournamentContents = new List<TournamentContent>();
            tournamentPoints = new List<RectTransform>();
            chooseTournamentType = 0;
            taskProgressText = new List<Text>
            {
                getVar<Text>("firstTaskText"),
                getVar<Text>("secondTaskText"),
                getVar<Text>("thirdTaskText")
            };
            taskProgressImage = new List<Image>
            {
                getVar<Image>("firstTaskImage"),
                getVar<Image>("secondTaskImage"),
                getVar<Image>("thirdTaskImage")
            };
            taskPackageAni = new List<DOTweenAnimation>
            {
                getVar<DOTweenAnimation>("firstTaskPackage"),
                getVar<DOTweenAnimation>("secondTaskPackage"),
                getVar<DOTweenAnimation>("thirdTaskPackage")
            };
            // The guide finger stays hidden until a showFingerObj message passes the checks in
            // ShowFingerObj.
            newUserGuideFingerObj = getVarNode("finger");
            newUserGuideFingerObj.SetActive(false);
        }

        /// <summary>
        /// Reuses the shared "DRAROVOPool" spawn pool. A prefab pool for each prefab is registered
        /// only when no existing option already uses that prefab name, so entering the page again
        /// adds no duplicates.
        /// </summary>
        private void InitObjectPool()
        {
            var poolName = "DRAROVOPool";
            spawnPool = PoolManager.Pools[poolName];

            // Names of the prefabs already registered as per-prefab options, used for the
            // duplicate checks below.
            var existPoolNames = spawnPool._perPrefabPoolOptions.Select(t => t.prefab.name).ToList();

            if (!existPoolNames.Contains("TournamentContent"))
            {
                var tournamentContentPrefab = Resources.Load<Transform>("TournamentContent");
                tournamentContentPool = new PrefabPool(tournamentContentPrefab);
                // Five instances are spawned up front, and the instance count is not capped.
                tournamentContentPool.preloadAmount = 5;
                tournamentContentPool.limitInstances = false;
                tournamentContentPool.limitFIFO = false;
                spawnPool._perPrefabPoolOptions.Add(tournamentContentPool);
            }

            // Create pool for Tournament Point
            if (!existPoolNames.Contains("TournamentListPoint"))
            {
                var tournamentListPointPrefab = Resources.Load<Transform>("TournamentListPoint");
                tournamentPointPool = new PrefabPool(tournamentListPointPrefab);
                tournamentPointPool.preloadAmount = 5;
                tournamentPointPool.limitInstances = false;
                tournamentPointPool.limitFIFO = false;
                spawnPool._perPrefabPoolOptions.Add(tournamentPointPool);
            }

            //  Loop through pool, create pools not created
            for (var i = 0; i < spawnPool._perPrefabPoolOptions.Count; i++)
            {
                if (spawnPool.GetPrefabPool(spawnPool._perPrefabPoolOptions[i].prefab) == null)
                    spawnPool.CreatePrefabPool(spawnPool._perPrefabPoolOptions[i]);
            }
        }

        /// <summary>
        /// Starts idle: isHideContent is true, so the hide timer does not run until the first drag
        /// clears it.
        /// </summary>
        private void InitSlide()
        {
            isSliding = false;
            isMoveContent = false;
            isHideContent = true;
            dragNum = 0;
            tournamentContentParent = getVarNode("TournamentContentParent").GetComponent<RectTransform>();
            EventTriggerListener.Get(tournamentContentParent.gameObject).onBeginDrag = OnBeginDrag;
            EventTriggerListener.Get(tournamentContentParent.gameObject).onDrag = OnDrag;
            EventTriggerListener.Get(tournamentContentParent.gameObject).onEndDrag = OnEndDrag;
        }

        /// <summary>
        /// Shows every page for the whole drag so neighbours slide into view. It also records both
        /// start positions and restarts the hide timer.
        /// </summary>
        private void OnBeginDrag(GameObject obj, PointerEventData eventData)
        {
            if (!isSliding)
            {
                timer = 0;
                isSliding = true;
                isMoveContent = true;
                isHideContent = false;
                beginDragPosition = eventData.position;
                beginDragGameObjectPosition = obj.GetComponent<RectTransform>().anchoredPosition;
                DisplayAllTournamentContent();
            }
        }

        /// <summary>
        /// Each drag event starts a 0.5 s tween toward the start x plus the pointer's x delta, so
        /// the strip trails the finger. For example, a start x of -510 and a pointer that has moved
        /// +120 gives a target of -390.
        /// </summary>
        private void OnDrag(GameObject obj, PointerEventData eventData)
        {
            var in_Parm = obj.GetComponent<RectTransform>();
            in_Parm.DOAnchorPosX(beginDragGameObjectPosition.x + (eventData.position - beginDragPosition).x, 0.5f);
        }

        /// <summary>
        /// Picks the next page and snaps to it. A drag shorter than 0.5 s changes page on any
        /// nonzero distance, while a slower one needs more than 150 pixels. For example, with 3
        /// pages at dragNum 1, a slow -200 drag gives 2; a second one stays clamped at 2 and snaps
        /// to x = -1020.
        /// </summary>
        private void OnEndDrag(GameObject obj, PointerEventData eventData)
        {
            isSliding = false;
            dragDistance = eventData.position.x - beginDragPosition.x;

            if (dragTime < 0.5f)
            {
                if (dragDistance < 0)
                {
                    dragNum++;
                    dragNum = dragNum < (tournamentContents.Count - 1) ? dragNum : tournamentContents.Count - 1;
                }
                else if (dragDistance > 0)
                {
                    dragNum--;
                    dragNum = dragNum < 0 ? 0 : dragNum;
                }
            }
            else
            {
                if (dragDistance < -150)
                {
                    dragNum++;
                    dragNum = dragNum < (tournamentContents.Count - 1) ? dragNum : tournamentContents.Count - 1;
                }
                else if (dragDistance > 150)
                {
                    dragNum--;
                    dragNum = dragNum < 0 ? 0 : dragNum;
                }
            }

            dragTime = 0;
            ResetPointsStatus();
            // isMoveContent is cleared only when the snap finishes, so the one-second hide
            // countdown starts after the strip settles.
            tournamentContentParent.DOAnchorPosX(-dragNum * 510, 0.5f).SetEase(Ease.OutCubic).OnComplete(() =>
                {
                    isMoveContent = false;
                }
            );
            // Passes the new page index as a string to the TournamentContent pages.
            MgrSingleton<PageManager>.instance.refreshPage("TournamentContent", dragNum.ToString());
        }

        /// <summary>
        /// Keeps the current page and its immediate neighbours active and turns the rest off. For
        /// example, with dragNum 2 of 5 pages, pages 1, 2 and 3 stay on and pages 0 and 4 go off.
        /// Pages whose container is null are skipped.
        /// </summary>
        private void ResetContentStatus()
        {
            if (!isMoveContent)
            {
                for (var i = 0; i < tournamentContents.Count; i++)
                {
                    if (tournamentContents[i].getContainer() != null)
                    {
                        if (i == dragNum || i == dragNum - 1 && dragNum >= 1 || i == dragNum + 1 && dragNum < tournamentContents.Count)
                            tournamentContents[i].getContainer().SetActive(true);
                        else
                            tournamentContents[i].getContainer().SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Turns on the second child only for the point whose index equals dragNum.
        /// </summary>
        private void ResetPointsStatus()
        {
            for (var i = 0; i < tournamentPoints.Count; i++)
            {
                if (i == dragNum)
                    tournamentPoints[i].GetChild(1).gameObject.SetActive(true);
                else
                    tournamentPoints[i].GetChild(1).gameObject.SetActive(false);
            }
        }

        private void DisplayAllTournamentContent()
        {
            for (var i = 0; i < tournamentContents.Count; i++)
            {
                tournamentContents[i].getContainer().SetActive(true);
            }
        }

        /// <summary>
        /// In coins mode no list is built yet; the list appears only after a tab click calls
        /// RefreshScrollView.
        /// </summary>
        private void InitCoinsContent()
        {
            getVarNode("onMyTournament").SetActive(false);
            getVarNode("CoinsTournamentEntrance").SetActive(true);
            getVarNode("TournamentList").SetActive(false);
            getVarNode("giftHelp").SetActive(false);
        }

        /// <summary>
        /// Gift mode shows the list immediately, filled from GiftTournaments.
        /// </summary>
        private void InitGiftContent()
        {
            getVarNode("onMyTournament").SetActive(true);
            getVarNode("CoinsTournamentEntrance").SetActive(false);
            getVarNode("TournamentList").SetActive(true);
            getVarNode("giftHelp").SetActive(true);
            curTournaments = MgrSingleton<TournamentManager>.instance.GiftTournaments;
            RefreshScrollView(curTournaments);
        }

        /// <summary>
        /// Point objects are destroyed instead of being returned to the pool; content pages get the
        /// "exitPage" message. Manager state and the page type are then reset, and the pages hidden
        /// in onEnter are restored.
        /// </summary>
        public override void onExit()
        {
            if (tournamentPoints != null)
            {
                for (var i = 0; i < tournamentPoints.Count; i++)
                {
                    Object.Destroy(tournamentPoints[i].gameObject);
                }

                tournamentPoints.Clear();
            }

            MgrSingleton<PageManager>.instance.refreshPage("TournamentContent", "exitPage");
            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.None);
            MgrSingleton<TournamentManager>.instance.ClearData();
            Singleton<MissionsManager>.instance.ClearTournamentData();
            MgrSingleton<DRAROVOTournamentManager>.instance.DisplayPushPages();
            MgrSingleton<PageManager>.instance.refreshPage("InboxPage", "showInboxPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("RankChangedNoticePage", "showPage", new object[]
            {
                true
            });
            MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "displayPage", new object[]
            {
                true
            });
            MgrSingleton<SoloMatchListManager>.instance.SetShowMatchListPageValue(false);
            UnRegPageAllEvent();
            UnRegClickAllEvent();
        }

        /// <summary>
        /// An empty list only shows the no-match notice and leaves the current lists and dragNum as
        /// they are. Otherwise it resets to page 0, turns the layout group on to place the new
        /// pages, and builds fresh page and point lists, spawning one of each per tournament.
        /// </summary>
        private void RefreshScrollView(List<Tournament> refreshTournaments)
        {
            getVarNode("onMyTournament").SetActive(true);

            if (refreshTournaments.Count == 0)
                getVarNode("noMatchContent").SetActive(true);
            else
            {
                getVarNode("noMatchContent").SetActive(false);
                dragNum = 0;
                tournamentContentParent.GetComponent<HorizontalLayoutGroup>().enabled = true;
                tournamentPoints = new List<RectTransform>();
                tournamentContents = new List<TournamentContent>();
                for (var i = 0; i < refreshTournaments.Count; i++)
                {
                    TournamentContent tournamentContent = new TournamentContent
                    {
                        curTournament = refreshTournaments[i],
                        tag = i,
                        isMyJoined = false
                    };
                    // The tag records the page's index in the strip, matching the dragNum values
                    // sent in OnEndDrag.
                    tournamentContent.LoadPrefabsByPool("TournamentContent", spawnPool.Spawn("TournamentContent"));
                    tournamentContent.setParent(tournamentContentParent);
                    tournamentContent.onEnter();
                    tournamentContents.Add(tournamentContent);
                    var tournamentPoint = spawnPool.Spawn("TournamentListPoint");
                    common.addToParent(tournamentPoint, tournamentPointParent);
                    tournamentPoints.Add(tournamentPoint.GetComponent<RectTransform>());
                }
                ResetPointsStatus();
                // The trim and the layout shutdown wait one second, giving the layout group time
                // to place the spawned pages.
                StartCoroutine(LaterRefresh());
            }
        }

        /// <summary>
        /// Waits one second, trims the pages to the neighbours of page 0, and turns the layout
        /// group off in the same frame. Unity layout groups skip inactive children, so with the
        /// group off, the pages that are switched off keep their gaps and the 510-unit spacing
        /// holds.
        /// </summary>
        private IEnumerator LaterRefresh()
        {
            yield return new WaitForSeconds(1);
            ResetContentStatus();
            tournamentContentParent.GetComponent<HorizontalLayoutGroup>().enabled = false;
        }

        /// <summary>
        /// Updates every displayed page that matches the incoming data. When tournament data is
        /// given, pages with the same TournamentDefinitionID take that tournament and its
        /// MatchProfile. Otherwise, or when the ID differs, a page whose match ID equals
        /// newMatchData's takes the new match.
        /// </summary>
        public void RefreshTournamentData(Match newMatchData, Tournament newTournamentData = null)
        {
            if (tournamentContents != null)
                for (var i = 0; i < tournamentContents.Count; i++)
                {
                    if (newTournamentData != null && tournamentContents[i].curTournament.TournamentDefinitionID ==
                        newTournamentData.TournamentDefinitionID)
                    {
                        tournamentContents[i].curTournament = newTournamentData;
                        tournamentContents[i].curMatchData = newTournamentData.MatchProfile;
                        tournamentContents[i].RefreshPage();
                    }
                    else if (tournamentContents[i].curMatchData.MatchID == newMatchData.MatchID)
                    {
                        tournamentContents[i].curMatchData = newMatchData;
                        tournamentContents[i].RefreshPage();
                    }
                }
        }

        /// <summary>
        /// First tab: mission key 3, EntryFee[0] and FirstTabTournaments. If the fee list is too
        /// short, the previous entryFee is kept.
        /// </summary>
        private void OnFirstTournament()
        {
            chooseTournamentType = 3;
            getVarNode("CoinsTournamentEntrance").SetActive(false);
            getVarNode("TournamentList").SetActive(true);
            if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 0)
                entryFee = MgrSingleton<TournamentManager>.instance.EntryFee[0];

            curTournaments = MgrSingleton<TournamentManager>.instance.FirstTabTournaments;
            RefreshScrollView(curTournaments);
            HandleCurrentTaskDisplay();
            // Scrolls back to page 0 to match the dragNum reset done in RefreshScrollView.
            tournamentContentParent.DOAnchorPosX(0, 0.1f).SetEase(Ease.OutCubic);
        }

        /// <summary>
        /// Second tab: mission key 4, EntryFee[1] and SecondTabTournaments.
        /// </summary>
        private void OnSecondTournament()
        {
            chooseTournamentType = 4;
            getVarNode("CoinsTournamentEntrance").SetActive(false);
            getVarNode("TournamentList").SetActive(true);
            if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 1)
                entryFee = MgrSingleton<TournamentManager>.instance.EntryFee[1];

            curTournaments = MgrSingleton<TournamentManager>.instance.SecondTabTournaments;
            RefreshScrollView(curTournaments);
            HandleCurrentTaskDisplay();
            tournamentContentParent.DOAnchorPosX(0, 0.1f).SetEase(Ease.OutCubic);
        }

        /// <summary>
        /// Third tab: mission key 5, EntryFee[2] and ThirdTabTournaments.
        /// </summary>
        private void OnThirdTournament()
        {
            chooseTournamentType = 5;
            getVarNode("CoinsTournamentEntrance").SetActive(false);
            getVarNode("TournamentList").SetActive(true);
            if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 2)
                entryFee = MgrSingleton<TournamentManager>.instance.EntryFee[2];

            curTournaments = MgrSingleton<TournamentManager>.instance.ThirdTabTournaments;
            RefreshScrollView(curTournaments);
            HandleCurrentTaskDisplay();
            tournamentContentParent.DOAnchorPosX(0, 0.1f).SetEase(Ease.OutCubic);
        }

        /// <summary>
        /// Passes the last stored entryFee to TournamentManager before requesting the joined
        /// tournaments.
        /// </summary>
        private void OnMyTournament()
        {
            MgrSingleton<TournamentManager>.instance.SetInTransactionPage(false);
            MgrSingleton<TournamentManager>.instance.SetEntryFee(entryFee);
            MgrSingleton<TournamentManager>.instance.RequestGetJoinedTournaments(1);
        }

        /// <summary>
        /// Uses the same mapping as the first tab. The current mission is set before EnterTaskPage,
        /// because the claim path reads CurrentMission.MissionID.
        /// </summary>
        private void OnFirstTask()
        {
            Singleton<MissionsManager>.instance.SetCurrentMission(Singleton<MissionsManager>.instance.TournamentMissions[3]);
            if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 0)
                entryFee = MgrSingleton<TournamentManager>.instance.EntryFee[0];

            EnterTaskPage(Singleton<MissionsManager>.instance.TournamentMissions[3]);
        }

        private void OnSecondTask()
        {
            Singleton<MissionsManager>.instance.SetCurrentMission(Singleton<MissionsManager>.instance.TournamentMissions[4]);
            if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 1)
                entryFee = MgrSingleton<TournamentManager>.instance.EntryFee[1];

            EnterTaskPage(Singleton<MissionsManager>.instance.TournamentMissions[4]);
        }

        private void OnThirdTask()
        {
            Singleton<MissionsManager>.instance.SetCurrentMission(Singleton<MissionsManager>.instance.TournamentMissions[5]);
            if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 2)
                entryFee = MgrSingleton<TournamentManager>.instance.EntryFee[2];

            EnterTaskPage(Singleton<MissionsManager>.instance.TournamentMissions[5]);
        }

        /// <summary>
        /// Opens the task for the last chosen tab, or for gift mission 6 or 8, using
        /// chooseTournamentType as the key.
        /// </summary>
        private void OnTask()
        {
            Singleton<MissionsManager>.instance.SetCurrentMission(Singleton<MissionsManager>.instance.TournamentMissions[chooseTournamentType]);
            EnterTaskPage(Singleton<MissionsManager>.instance.TournamentMissions[chooseTournamentType]);
        }

        /// <summary>
        /// Fills the help text with the rule string, formatted with the first tournament's Cost and
        /// Fee. With no tournaments the text stays empty.
        /// </summary>
        private void OnCoinsHelp()
        {
            var in_Page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<HelpPage>("HelpPage");
            var helpStr = string.Empty;
            if (curTournaments.Count > 0)
                helpStr = string.Format(LanguageController.GetString("@coinsRulesTxt"), curTournaments[0].DefinitonNode.Definition.Cost,
                    curTournaments[0].DefinitonNode.Definition.Fee);
            in_Page.helpContent = helpStr;
            MgrSingleton<PageManager>.instance.pushPage("HelpPage");
        }

        private void OnGiftHelp()
        { 
            ShowHelpPage();
        }

        /// <summary>
        /// An unfinished mission opens TournamentMissionPage carrying entryFee. A finished but
        /// unclaimed mission sends a claim for CurrentMission, which every caller sets to the same
        /// mission just before. Any other status does nothing.
        /// </summary>
        private void EnterTaskPage(Mission currentmission)
        {
            if (Singleton<MissionsManager>.instance.GetMissionStatus(currentmission.Status) == MissionStatus.NotFinished)
            {
                var in_Page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<TournamentMissionPage>("TournamentMissionPage");
                in_Page.entryFee = entryFee;
                MgrSingleton<PageManager>.instance.pushPage("TournamentMissionPage");
            }
            else if (Singleton<MissionsManager>.instance.GetMissionStatus(currentmission.Status) == MissionStatus.FinishedAndNotReceived)
                Singleton<MissionsManager>.instance.RequestClaimMission(Singleton<MissionsManager>.instance.CurrentMission.MissionID);
        }

        /// <summary>
        /// In coins mode with the list open, Back returns to the tab entrance instead of leaving.
        /// It resets the slider, clears the coins data, destroys the points and tells the pages to
        /// exit. Otherwise it leaves the page, also clearing IsFromTutorial if it was set.
        /// </summary>
        private void OnClose()
        {
            chooseTournamentType = 0;
            getVarNode("onMyTournament").SetActive(false);
            getVarNode("noMatchContent").SetActive(false);

            // chooseTournamentType is already 0 here, so the mission level is reset in every
            // branch.
            Singleton<MissionsManager>.instance.SetCurrentMissionLevel(chooseTournamentType);
            if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet && getVarNode("TournamentList").activeInHierarchy)
            {
                isSliding = false;
                isMoveContent = false;
                isHideContent = true;
                tournamentContentParent.DOAnchorPosX(0, 0.1f).SetEase(Ease.OutCubic);
                dragNum = 0;
                getVarNode("CoinsTournamentEntrance").SetActive(true);
                getVarNode("TournamentList").SetActive(false);
                MgrSingleton<TournamentManager>.instance.ClearCoinsTournamentData();

                if (tournamentPoints != null)
                {
                    for (var i = 0; i < tournamentPoints.Count; i++)
                    {
                        Object.Destroy(tournamentPoints[i].gameObject);
                    }

                    tournamentPoints.Clear();
                }

                MgrSingleton<PageManager>.instance.refreshPage("TournamentContent", "exitPage");
            }
            else if (!MgrSingleton<DRAROVOUserGuideManager>.instance.IsFromTutorial)
                MgrSingleton<PageManager>.instance.BackPage();
            else
            {
                MgrSingleton<PageManager>.instance.BackPage();
                MgrSingleton<DRAROVOUserGuideManager>.instance.IsFromTutorial = false;
            }
        }

        private void HidePage(object[] args = null)
        {
            mContainer.SetActive(false);
        }

        private void DisplayPage(object[] args = null)
        {
            mContainer.SetActive(true);
        }

        private void HideFingerObj(object[] args = null)
        {
            newUserGuideFingerObj.SetActive(false);
        }

        /// <summary>
        /// Uses a per-user PlayerPrefs key "&lt;UserID&gt;_FingerShown". The finger shows only when
        /// that value is not above 0 and UserLevel is exactly 3. Storing 1 afterwards keeps it from
        /// showing again for that user.
        /// </summary>
        private void ShowFingerObj(object[] args = null)
        {
            var hasShown = PlayerPrefs.GetInt(string.Format("{0}_FingerShown", MgrSingleton<DRAROVOUserManager>.instance.UserID));
            if (hasShown <= 0 && MgrSingleton<DRAROVOAccountManager>.instance.UserLevel == 3)
            {
                newUserGuideFingerObj.SetActive(true);

                PlayerPrefs.SetInt(string.Format("{0}_FingerShown", MgrSingleton<DRAROVOUserManager>.instance.UserID), 1);
            }
        }

        /// <summary>
        /// For each tab that has tournaments, writes participant count and entry fee from index 0,
        /// 1 or 2, but only when that list is long enough. For example, with EntryFee [100, 500]
        /// the third fee text is left as it was.
        /// </summary>
        private void RefreshParticipants(object[] args = null)
        {
            if (MgrSingleton<TournamentManager>.instance.FirstTabTournaments.Count > 0)
            {
                if (MgrSingleton<TournamentManager>.instance.TournamentParticipants.Count > 0)
                    getVar<Text>("firstTournamentParticipants").text =
                        MgrSingleton<TournamentManager>.instance.TournamentParticipants[0].ToString();

                if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 0)
                    getVar<Text>("firstTournamentEnterFree").text =
                        string.Format(LanguageController.GetString("@entryFeeTxt"), MgrSingleton<TournamentManager>.instance.EntryFee[0].ToString()) + " " + LanguageController.GetString("@Coin");
            }

            if (MgrSingleton<TournamentManager>.instance.SecondTabTournaments.Count > 0)
            {
                if (MgrSingleton<TournamentManager>.instance.TournamentParticipants.Count > 1)
                    getVar<Text>("secondTournamentParticipants").text =
                        MgrSingleton<TournamentManager>.instance.TournamentParticipants[1].ToString();

                if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 1)
                    getVar<Text>("secondTournamentEnterFree").text =
                        string.Format(LanguageController.GetString("@entryFeeTxt"), MgrSingleton<TournamentManager>.instance.EntryFee[1].ToString()) + " " + LanguageController.GetString("@Coin");
            }

            if (MgrSingleton<TournamentManager>.instance.ThirdTabTournaments.Count > 0)
            {
                if (MgrSingleton<TournamentManager>.instance.TournamentParticipants.Count > 2)
                    getVar<Text>("thirdTournamentParticipants").text =
                        MgrSingleton<TournamentManager>.instance.TournamentParticipants[2].ToString();

                if (MgrSingleton<TournamentManager>.instance.EntryFee.Count > 2)
                    getVar<Text>("thirdTournamentEnterFree").text =
                        string.Format(LanguageController.GetString("@entryFeeTxt"), MgrSingleton<TournamentManager>.instance.EntryFee[2].ToString()) + " " + LanguageController.GetString("@Coin");
            }
        }

        /// <summary>
        /// Coins mode refreshes the three task bars from mission keys 3 to 5, with fill equal to
        /// current/max; for example, 2/5 gives 0.4. Finished bars restart their package animation
        /// and the others pause it. The current-task widget updates only when a tab is chosen. Gift
        /// mode picks key 6 if present, else 8, else changes nothing.
        /// </summary>
        private void RefreshTournamentMissions(object[] args = null)
        {
            var missionCurrentProgress = 0;
            var missionMaxProgress = 0;

            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
            {
                for (var i = 0; i < taskProgressText.Count; i++)
                {
                    missionCurrentProgress = Singleton<MissionsManager>.instance.TournamentMissions[i + 3].CurrentProgress;
                    missionMaxProgress = Singleton<MissionsManager>.instance.TournamentMissions[i + 3].MaxProgress;

                    taskProgressText[i].text = string
                        .Format(LanguageController.GetString("@tournamentTaskTxt"),
                            missionCurrentProgress + "/" + missionMaxProgress);
                    taskProgressImage[i].fillAmount =
                        (float)Singleton<MissionsManager>.instance.TournamentMissions[i + 3].CurrentProgress /
                        Singleton<MissionsManager>.instance.TournamentMissions[i + 3].MaxProgress;

                    if (missionCurrentProgress >= missionMaxProgress)
                        taskPackageAni[i].DORestart();
                    else
                        taskPackageAni[i].DOPause();
                }

                if (chooseTournamentType != 0)
                    HandleCurrentTaskDisplay();
            }
            else
            {
                if (Singleton<MissionsManager>.instance.TournamentMissions.ContainsKey(6))
                {
                    chooseTournamentType = 6;
                    HandleCurrentTaskDisplay();
                }
                else if (Singleton<MissionsManager>.instance.TournamentMissions.ContainsKey(8))
                {
                    chooseTournamentType = 8;
                    HandleCurrentTaskDisplay();
                }
            }
        }

        /// <summary>
        /// The help opens only when CheckTourHelpShown is false; the shown flag is then set so it
        /// does not open again on its own.
        /// </summary>
        private void ShowHowToPlayForNew()
        {
            if (!MgrSingleton<DRAROVOUserGuideManager>.instance.CheckTourHelpShown())
            {
                ShowHelpPage();
                MgrSingleton<DRAROVOUserGuideManager>.instance.SetTourHelpShown(1);
            }
        }

        private void ShowHelpPage()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<PlayDescriptionPage>("PlayDescriptionPage");
            MgrSingleton<PageManager>.instance.pushPage("PlayDescriptionPage");
        }

        /// <summary>
        /// Sets the mission level and shows the selected mission's progress. For example, 3/3 gives
        /// a fill of 1, restarts the package animation and turns the particle object on, while 1/3
        /// gives about 0.33, pauses the animation and turns the particles off.
        /// </summary>
        private void HandleCurrentTaskDisplay()
        {
            Singleton<MissionsManager>.instance.SetCurrentMissionLevel(chooseTournamentType);
            var currentProgress = Singleton<MissionsManager>.instance.TournamentMissions[chooseTournamentType].CurrentProgress;
            var maxProgress = Singleton<MissionsManager>.instance.TournamentMissions[chooseTournamentType].MaxProgress;
            var showProgressText = string.Format(LanguageController.GetString("@tournamentTaskTxt"),
                currentProgress + "/" + maxProgress);
            var showProgressImage = (float)currentProgress / maxProgress;

            getVar<Text>("currentTaskText").text = showProgressText;
            getVar<Image>("currentTaskImage").fillAmount = showProgressImage;

            if (currentProgress >= maxProgress)
            {
                getVar<DOTweenAnimation>("currentTaskPackage").DORestart();
                getVarNode("taskParticleSystem").SetActive(true);
            }
            else
            {
                getVar<DOTweenAnimation>("currentTaskPackage").DOPause();
                getVarNode("taskParticleSystem").SetActive(false);
            }
        }
    }
}
