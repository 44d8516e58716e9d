/*
 * Shows the player's joined coins or gift tournaments as a horizontal strip of cards, grouped by
 * local day with the newest first, under a row of up to nine date bars. onEnter builds the day
 * index from TournamentManager and creates cards for the first two days. Older days are built
 * lazily, one day ahead, as swipes or bar taps reach them. Each card gets a float tag counting
 * down from 0; the tag sets its x position (510 per step) and its key in allTournaments, and
 * dragNum holds the tag of the centred card. About a second after movement stops, onExecute hides
 * every card except the centred one and its neighbours; a drag or a bar jump shows them all again
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using PathologicalGames;
using DRAROVO.GoalOn;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;
using Random = UnityEngine.Random;

namespace SuperGoal
{
    /// <summary>
    /// Marks the class for xLua hotfix injection, so its methods can be replaced from Lua at
    /// runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class MyJoinedTournamentPage : BasePage
    {
        /// <summary>
        /// Index into tournamentsDateList of the last day whose cards have been built; it only
        /// moves forward, and GetDayTag and the older-day branches use it to build the next day on
        /// demand.
        /// </summary>
        private int curChooseTournamentNum;
        /// <summary>
        /// Tag counter, decremented before each card is made; starting at 1 gives the first card
        /// tag 0, and afterwards it always equals the lowest tag built, which is the right-swipe
        /// limit for dragNum.
        /// </summary>
        private int tournamentNum;
        /// <summary>
        /// Index of the highlighted date bar; bar i is the day tournamentsDateList[i], and the bar
        /// row sits at barIndex * 225.
        /// </summary>
        private int barIndex;

        private float dragDistance;
        private bool isSliding;
        private bool isMoveContent;
        private bool isHideContent;
        /// <summary>
        /// Tag of the centred card, kept between tournamentNum and 0; for example -2 puts the
        /// parent at x = 1020 so the card at -1020 lands on 0.
        /// </summary>
        private float dragNum;
        /// <summary>
        /// Seconds since the strip last stopped moving; reaching 1 triggers ResetContentStatus.
        /// </summary>
        private float timer;
        /// <summary>
        /// Length of the current drag, counted in onExecute while isSliding is set and cleared in
        /// OnEndDrag; under 0.5 s counts as a fast flick.
        /// </summary>
        private float dragTime;

        /// <summary>
        /// Local calendar date of the centred card, compared against the target card's date to
        /// decide whether the bar row steps forward or back.
        /// </summary>
        private DateTime curChossseTournamentData;

        private Dictionary<string, List<Tournament>> tournaments;
        /// <summary>
        /// Maps each card's tag to the card, so dragNum can be turned straight into the card it
        /// centres.
        /// </summary>
        private Dictionary<float, TournamentContent> allTournaments;
        /// <summary>
        /// Day string to the tag a bar tap jumps to; day 0 records its newest card (tag 0), and
        /// days added later record their oldest card.
        /// </summary>
        private Dictionary<string, float> everyDayFirstTournamentTag;
        /// <summary>
        /// Day strings in the order taken from tournaments, newest first, so index i matches date
        /// bar i.
        /// </summary>
        private List<string> tournamentsDateList;
        private List<TournamentContent> tournamentContents;
        private List<RectTransform> tournamentPoints;
        private List<Text> dateBarList;
        private List<GameObject> chooseDateBarList;

        private RectTransform tournamentContentParent;
        private RectTransform tournamentPointParent;
        private RectTransform barParent;

        private Vector2 beginDragPosition;
        private Vector2 beginDragGameObjectPosition;

        private SpawnPool spawnPool;

        public override void onInit()
        {
            // Each handler gets the same 2-second argument; the nine bar handlers map to the nine
            // date bars by position.
            RegClickEvent("onBack", OnBack, 2f);
            RegClickEvent("onFirstBar", OnFirstBar, 2f);
            RegClickEvent("onSecondBar", OnSecondBar, 2f);
            RegClickEvent("onThirdBar", OnThirdBar, 2f);
            RegClickEvent("onFourthBar", OnFourthBar, 2f);
            RegClickEvent("onFifthBar", OnFifthBar, 2f);
            RegClickEvent("onSixthBar", OnSixthBar, 2f);
            RegClickEvent("onSeventhBar", OnSeventhBar, 2f);
            RegClickEvent("onEightBar", OnEightBar, 2f);
            RegClickEvent("onNineBar", OnNineBar, 2f);
        }

        public override void onEnter()
        {
            // Hides the list page while this page is open; OnBack sends the matching display
            // message.
            MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "hideTournamentListPage");
            MgrSingleton<TournamentManager>.instance.SetInJoidedTournamentTag(true);

            tournamentPointParent = getVarNode("PointsParent").GetComponent<RectTransform>();
            barParent = getVarNode("BarParent").GetComponent<RectTransform>();
            tournamentsDateList = new List<string>();
            tournaments = new Dictionary<string, List<Tournament>>();
            dateBarList = new List<Text>
            {
                getVar<Text>("firstBarText"),
                getVar<Text>("secondBarText"),
                getVar<Text>("thirdBarText"),
                getVar<Text>("fourthBarText"),
                getVar<Text>("fifthBarText"),
                getVar<Text>("sixthBarText"),
                getVar<Text>("seventhBarText"),
                getVar<Text>("eightBarText"),
                getVar<Text>("nineBarText")
            };

            chooseDateBarList = new List<GameObject>
            {
                getVarNode("chooseFirstBar"),
                getVarNode("chooseSecondBar"),
                getVarNode("chooseThirdBar"),
                getVarNode("chooseFourthBar"),
                getVarNode("chooseFifthBar"),
                getVarNode("chooseSixthBar"),
                getVarNode("chooseSeventhBar"),
                getVarNode("chooseEightBar"),
                getVarNode("chooseNineBar"),
            };

            allTournaments = new Dictionary<float, TournamentContent>();
            everyDayFirstTournamentTag = new Dictionary<string, float>();

            // Order matters: InitSlide finds tournamentContentParent and InitObjectPool finds the
            // spawn pool, and InitPage needs both to build cards.
            InitSlide();
            InitObjectPool();
            InitPage();
        }

        public override void onExecute()
        {
            if (!isMoveContent && !isHideContent)
            {
                // Counts only while the strip is idle and still showing extra cards, so hiding
                // happens once per stop.
                timer += Time.deltaTime;
                if (timer >= 1.0f)
                {
                    ResetContentStatus();
                    timer = 0;
                    isHideContent = true;
                }
            }

            if (isSliding)
            {
                dragTime += Time.deltaTime;
            }
        }

        private void InitPage()
        {
            curChooseTournamentNum = 0;
            barIndex = 0;
            // Start at 1 so the first card built gets tag 0.
            tournamentNum = 1;

            //计算得到符合增序条件的已参赛赛事信息、得到赛事"时间 - 该时间赛事列表信息"的 字典 <string, List<Tournament>>
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet) //Coins锦标赛
            {
                // Groups are sorted newest first and keyed by the local short-date string;
                // ToDictionary throws if two source keys format to the same day string.
                tournaments =
                    MgrSingleton<TournamentManager>.instance.MyJoinedCoinsTournaments.OrderByDescending(t => t.Key)
                        .ToDictionary(t => common.GetLocalDateTime(t.Key.ToLocalTime(), "d"), t => t.Value);
            }
            else if (MgrSingleton<MatchPageManager>.instance.MatchType ==
                     MatchType.GiftTournament) //Gift锦标赛
            {
                tournaments =
                    MgrSingleton<TournamentManager>.instance.MyJoinedGiftTournaments.OrderByDescending(t => t.Key)
                        .ToDictionary(t => common.GetLocalDateTime(t.Key.ToLocalTime(), "d"), t => t.Value);
            }

            // With no days here, the else branch shows the NoTournament node and no cards are
            // built.
            tournamentsDateList.AddRange(tournaments.Keys);
            //有已参赛的赛事
            if (tournaments.Count > 0)
            {
                getVarNode("NoTournament").SetActive(false);
                // Builds day 0 first; RefreshPage also resets dragNum to 0 and sets the current
                // date to that day.
                RefreshPage(tournaments[tournamentsDateList[curChooseTournamentNum]]);
                //参加锦标赛时间不仅是同一天，添加相邻时间的赛事
                if (tournamentsDateList.Count >= 2)
                {
                    // Also builds day 1 right away, so a swipe past day 0 always has a card to
                    // land on and the second bar can read its tag directly.
                    curChooseTournamentNum++;
                    AddTournamentContent();
                }

                for (int i = 0; i < tournamentsDateList.Count; i++)
                {
                    // Only nine bars exist; days beyond the ninth get no bar, though swipes can
                    // still reach them.
                    if (i < dateBarList.Count)
                    {
                        dateBarList[i].transform.parent.gameObject.SetActive(true);
                        dateBarList[i].text = tournamentsDateList[i];
                    }
                }

                // The loop below sets the same highlight; together they leave only the first bar
                // highlighted.
                chooseDateBarList[0].SetActive(true);
                for (int i = 0; i < chooseDateBarList.Count; i++)
                {
                    if (i == 0)
                    {
                        chooseDateBarList[i].SetActive(true);
                    }
                    else
                    {
                        chooseDateBarList[i].SetActive(false);
                    }
                }
            }
            else
            {
                getVarNode("NoTournament").SetActive(true);
            }
        }

        private void InitObjectPool()
        {
            // Every card in this page is spawned from the pool with this name.
            spawnPool = PoolManager.Pools["DRAROVOPool"];
        }

        private void InitSlide()
        {
            isSliding = false;
            isMoveContent = false;
            // Starts hidden so the idle timer does nothing until the first drag or jump.
            isHideContent = true;
            dragNum = 0;

            tournamentContentParent = getVarNode("TournamentContentParent").GetComponent<RectTransform>();
            EventTriggerListener.Get(tournamentContentParent.gameObject).onBeginDrag = OnBeginDrag;
            EventTriggerListener.Get(tournamentContentParent.gameObject).onDrag = OnDrag;
            EventTriggerListener.Get(tournamentContentParent.gameObject).onEndDrag = OnEndDrag;
        }

        private void OnBeginDrag(GameObject obj, PointerEventData eventData)
        {
            // Ignores a begin event that arrives while a drag is already in progress.
            if (!isSliding)
            {
                timer = 0;
                isSliding = true;
                isMoveContent = true;
                isHideContent = false;
                beginDragPosition = eventData.position;
                // Records where the strip started, so OnDrag can offset it by the pointer's
                // travel.
                beginDragGameObjectPosition = obj.GetComponent<RectTransform>().anchoredPosition;
                // All cards are shown during the drag, so cards beyond the neighbours are not
                // blank while the strip slides.
                DisplayAllTournamentContent();
            }
        }

        private void OnDrag(GameObject obj, PointerEventData eventData)
        {
            RectTransform curDragGameObject = obj.GetComponent<RectTransform>();
            // Starts a new 0.5 s tween towards the start position plus the horizontal pointer
            // travel on every drag event.
            curDragGameObject.DOAnchorPosX(beginDragGameObjectPosition.x + (eventData.position - beginDragPosition).x,
                0.5f);
        }

        private void OnEndDrag(GameObject obj, PointerEventData eventData)
        {
            isSliding = false;

            // Negative means a left swipe (towards newer cards, dragNum up), positive a right
            // swipe (towards older cards, dragNum down).
            dragDistance = eventData.position.x - beginDragPosition.x; //已记录拖动的方向

            //快划动， 向前或后移动一个
            if (dragTime < 0.5f)
            {
                if (dragDistance < 0) //左划，向前移动一个
                {
                    dragNum += 1;
                    // Clamped at 0, the newest card.
                    dragNum = dragNum > 0 ? 0 : dragNum;
                }
                else if (dragDistance > 0) //右划，向后移动一个
                {
                    dragNum -= 1;
                    // Keeps dragNum at or above tournamentNum, the oldest card built so far; for
                    // example with tags 0 to -2, a right swipe from -2 stays at -2.
                    dragNum = dragNum > tournamentNum ? dragNum : tournamentNum;
                }
            }
            //慢划动， 向前或向后移动超过屏幕一半
            else
            {
                // A slow drag moves only past 150 pixels; otherwise dragNum is unchanged and the
                // strip snaps back to the same card.
                if (dragDistance < -150) //左划，向前移动一个
                {
                    dragNum += 1;
                    dragNum = dragNum > 0 ? 0 : dragNum;
                }
                else if (dragDistance > 150) //右划，向后移动一个
                {
                    dragNum -= 1;
                    dragNum = dragNum > tournamentNum ? dragNum : tournamentNum;
                }
            }

            //重置拖拽的时间
            dragTime = 0;

            // Compares the target card's local date with the current one: an older date steps the
            // bar highlight one place right, a newer one one place left.
            var date = common.LongToDateTime(allTournaments[dragNum].curMatchData.MatchTime);
            if (date.ToLocalTime().Date < curChossseTournamentData)
            {
                // Steps exactly one bar, since one swipe moves one card and so crosses at most one
                // day.
                barParent.DOAnchorPosX((float) (++barIndex * 225), 0.5f).SetEase(Ease.OutCubic);
                //增加相邻的赛事
                if (curChooseTournamentNum + 1 < tournamentsDateList.Count)
                {
                    curChooseTournamentNum++;
                    AddTournamentContent();
                }

                for (int i = 0; i < chooseDateBarList.Count; i++)
                {
                    if (i == barIndex)
                    {
                        chooseDateBarList[i].SetActive(true);
                    }
                    else
                    {
                        chooseDateBarList[i].SetActive(false);
                    }
                }
            }
            else
            {
                if (common.LongToDateTime(allTournaments[dragNum].curMatchData.MatchTime).ToLocalTime().Date >
                    curChossseTournamentData)
                {
                    var chooseTournamentTime =
                        common.LongToDateTime(allTournaments[dragNum].curMatchData.MatchTime).ToLocalTime();
                    barParent.DOAnchorPosX((float) (--barIndex * 225), 0.5f).SetEase(Ease.OutCubic);

                    for (int i = 0; i < chooseDateBarList.Count; i++)
                    {
                        if (i == barIndex)
                        {
                            chooseDateBarList[i].SetActive(true);
                        }
                        else
                        {
                            chooseDateBarList[i].SetActive(false);
                        }
                    }
                }
            }

            // Stored after the comparison above, so the next swipe compares against the day now in
            // view.
            curChossseTournamentData = common.LongToDateTime(allTournaments[dragNum].curMatchData.MatchTime).ToLocalTime().Date;
            // isMoveContent stays set until the tween ends, which holds back the idle timer in
            // onExecute.
            tournamentContentParent.DOAnchorPosX(-dragNum * 510, 0.5f).SetEase(Ease.OutCubic).OnComplete(() =>
            {
                isMoveContent = false;
            });

            // Passes the centred tag as a string, for example "-2", to the TournamentContent
            // pages.
            MgrSingleton<PageManager>.instance.refreshPage("TournamentContent", dragNum.ToString());
        }

        private void ResetContentStatus()
        {
            if (!isMoveContent)
            {
                foreach (KeyValuePair<float, TournamentContent> t in allTournaments)
                {
                    // Keeps active the centred card, its older neighbour when dragNum is above the
                    // lowest tag, and its newer neighbour; tournamentContents.Count - 1 +
                    // tournamentNum works out to 0 (3 cards give tournamentNum -2, so 3 - 1 - 2 =
                    // 0), so that test reads dragNum < 0.
                    if (t.Key == dragNum || t.Key == dragNum - 1 && dragNum > tournamentNum ||
                        t.Key == dragNum + 1 && dragNum < tournamentContents.Count - 1 + tournamentNum)
                    {
                        t.Value.getContainer().SetActive(true);
                    }
                    else
                    {
                        t.Value.getContainer().SetActive(false);
                    }
                }
            }
        }

        private void ResetPointsStatus()
        {
            for (int i = 0; i < tournamentPoints.Count; i++)
            {
                // Turns on the second child of the point whose list index equals dragNum, and
                // turns it off on the rest.
                if (i == dragNum)
                {
                    tournamentPoints[i].GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    tournamentPoints[i].GetChild(1).gameObject.SetActive(false);
                }
            }
        }

        private void DisplayAllTournamentContent()
        {
            for (int i = 0; i < tournamentContents.Count; i++)
            {
                tournamentContents[i].getContainer().SetActive(true);
            }
        }

        private void RefreshPage(List<Tournament> displayTournaments)
        {
            // Resets the lists and position for the first day's cards; only InitPage calls this,
            // with tournamentNum at 1.
            dragNum = 0;
            tournamentPoints = new List<RectTransform>();
            tournamentContents = new List<TournamentContent>();
            displayTournaments = displayTournaments.OrderByDescending(t => t.MatchProfile.MatchTime).ToList();
            // Index 0 after the descending sort is the day's latest match, so the page opens on
            // that card's date.
            curChossseTournamentData = common.LongToDateTime(displayTournaments[0].MatchProfile.MatchTime).ToLocalTime().Date;

            for (int i = 0; i < displayTournaments.Count; i++)
            {
                tournamentNum -= 1;
                TournamentContent newContent = new TournamentContent
                {
                    curTournament = displayTournaments[i],
                    tag = tournamentNum,
                    isMyJoined = true
                };
                //预加载出来以后再展示
                newContent.LoadPrefabsByPool("TournamentContent",
                    spawnPool.Spawn("TournamentContent"), true, true);
                newContent.bAttachUpdate = true;
                newContent.setParent(tournamentContentParent);
                newContent.getContainer().GetComponent<RectTransform>().anchoredPosition =
                    new Vector2(510 * tournamentNum, 0);
                newContent.onEnter();

                tournamentContents.Add(newContent);

                allTournaments[tournamentNum] = newContent;

                if (i == 0)
                {
                    // i is 0 here, which equals this card's tag because the first card built is
                    // tag 0.
                    everyDayFirstTournamentTag[common.GetLocalDateTime(common.LongToDateTime(displayTournaments[i].MatchProfile.MatchTime).ToLocalTime(), "d")] = i;
                }
            }

            // Points and the first hide pass are built in a coroutine so they run after the cards
            // are set up.
            StartCoroutine(LaterRefresh());
        }

        private IEnumerator LaterRefresh()
        {
            // Waits one frame before reading tournamentPointParent.childCount.
            yield return null;
            // The count is read once, so the points added below do not lengthen the loop; each
            // existing child gets one point, placed 100 apart from -50 (-50, 50, 150...).
            var child = tournamentPointParent.childCount;
            for (int i = 0; i < child; i++)
            {
                var point = UnityEngine.Object.Instantiate(getVarNode("TournamentPoints")).GetComponent<RectTransform>();
                point.SetParent(tournamentPointParent);
                point.localPosition = new Vector3(-50 + 100 * i, 0, 0);
                point.localScale = Vector3.one;
                point.GetComponent<RectTransform>().DOPulse(default, default, 1, 1);
                tournamentPoints.Add(point);
            }

            // Hides cards beyond the neighbours a second after the page opens.
            yield return new WaitForSeconds(1.0f);
            ResetContentStatus();
        }

        private void AddTournamentContent()
        {
            List<Tournament> displayTournaments = new List<Tournament>();

            // Builds the day at curChooseTournamentNum; callers increment it first, and it must
            // stay below tournamentsDateList.Count or the index throws.
            displayTournaments = tournaments[tournamentsDateList[curChooseTournamentNum]].OrderByDescending(t =>
                t.MatchProfile.MatchTime).ToList();

            for (int i = 0; i < displayTournaments.Count; i++)
            {
                tournamentNum -= 1;
                TournamentContent newContent = new TournamentContent
                {
                    curTournament = displayTournaments[i],
                    tag = tournamentNum,
                    isMyJoined = true
                };

                newContent.LoadPrefabsByPool("TournamentContent",
                    spawnPool.Spawn("TournamentContent"), true, true);
                newContent.bAttachUpdate = true;
                newContent.setParent(tournamentContentParent);
                newContent.getContainer().GetComponent<RectTransform>().anchoredPosition =
                    new Vector2(510 * tournamentNum, 0);
                newContent.onEnter();
                // Moves each new card to sibling index 0, so it draws behind the cards already
                // there.
                newContent.getContainer().transform.SetSiblingIndex(0);

                tournamentContents.Add(newContent);

                allTournaments[tournamentNum] = newContent;

                if (i == displayTournaments.Count - 1)
                {
                    // Records the oldest card of this day, which is its last card and lowest tag,
                    // as that bar's jump target.
                    everyDayFirstTournamentTag[common.GetLocalDateTime(common.LongToDateTime(displayTournaments[i].MatchProfile.MatchTime).ToLocalTime(), "d")] = tournamentNum;
                }
            }

            // Hides the new cards unless they are neighbours of the centred card, which
            // ResetContentStatus skips while the strip is still moving.
            ResetContentStatus();
        }

        private void OnBack()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "displayTournamentListPage");
            // Restores the list page before leaving, undoing the hide sent in onEnter.
            MgrSingleton<PageManager>.instance.BackPage(false);
        }

        private float GetDayTag(int index)
        {
            // Builds every day up to index so its tag exists in everyDayFirstTournamentTag; for
            // index 4 after init (days 0 and 1 built) it builds days 2, 3 and 4.
            while (curChooseTournamentNum < index)
            {
                curChooseTournamentNum++;
                AddTournamentContent();
            }

            return everyDayFirstTournamentTag[tournamentsDateList[index]];
        }

        private void OnFirstBar()
        {
            // Days 0 and 1 are built in InitPage, so the first two bars read their tags directly
            // without GetDayTag.
            float num = everyDayFirstTournamentTag[tournamentsDateList[0]];
            MoveTournamentAccordingToDate(num);
        }

        private void OnSecondBar()
        {
            float num = everyDayFirstTournamentTag[tournamentsDateList[1]];
            MoveTournamentAccordingToDate(num);
        }

        private void OnThirdBar()
        {
            float num = GetDayTag(2);
            MoveTournamentAccordingToDate(num);
        }

        private void OnFourthBar()
        {
            float num = GetDayTag(3);
            MoveTournamentAccordingToDate(num);
        }

        private void OnFifthBar()
        {
            float num = GetDayTag(4);
            MoveTournamentAccordingToDate(num);
        }

        private void OnSixthBar()
        {
            float num = GetDayTag(5);
            MoveTournamentAccordingToDate(num);
        }

        private void OnSeventhBar()
        {
            float num = GetDayTag(6);
            MoveTournamentAccordingToDate(num);
        }

        private void OnEightBar()
        {
            float num = GetDayTag(7);
            MoveTournamentAccordingToDate(num);
        }

        private void OnNineBar()
        {
            float num = GetDayTag(8);
            MoveTournamentAccordingToDate(num);
        }

        private void MoveTournamentAccordingToDate(float num)
        {
            var date = common.LongToDateTime(allTournaments[num].curMatchData.MatchTime);

            // A target on the current date does nothing, so tapping the highlighted bar does not
            // move the strip.
            if (date.ToLocalTime().Date != curChossseTournamentData)
            {
                dragNum = num;
                timer = 0f;
                isMoveContent = true;
                isHideContent = false;
                // Uses the bar index of the target's day, so a jump can skip several days at once.
                barIndex = tournamentsDateList.IndexOf(common.GetLocalDateTime(date.ToLocalTime(), "d"));

                DisplayAllTournamentContent();
                if (common.LongToDateTime(allTournaments[dragNum].curMatchData.MatchTime).ToLocalTime().Date <
                    curChossseTournamentData)
                {
                    // The highlight moves to the bar of the chosen day, however many days the
                    // jump crosses.
                    barParent.DOAnchorPosX((float) (barIndex * 225), 0.5f).SetEase(Ease.OutCubic);
                    //增加相邻的赛事
                    if (curChooseTournamentNum + 1 < tournamentsDateList.Count)
                    {
                        curChooseTournamentNum++;
                        AddTournamentContent();
                    }
                }
                else
                {
                    if (common.LongToDateTime(allTournaments[dragNum].curMatchData.MatchTime).ToLocalTime().Date >
                        curChossseTournamentData)
                    {
                        var chooseTournamentTime =
                            common.LongToDateTime(allTournaments[dragNum].curMatchData.MatchTime).ToLocalTime();
                        barParent.DOAnchorPosX((float) (barIndex * 225), 0.5f).SetEase(Ease.OutCubic);
                    }
                }

                for (int i = 0; i < chooseDateBarList.Count; i++)
                {
                    if (i == barIndex)
                    {
                        chooseDateBarList[i].SetActive(true);
                    }
                    else
                    {
                        chooseDateBarList[i].SetActive(false);
                    }
                }

                // Same closing steps as OnEndDrag: store the new date, tween the strip to the
                // target tag, and tell the content pages.
                curChossseTournamentData = common.LongToDateTime(allTournaments[dragNum].curMatchData.MatchTime).ToLocalTime().Date;
                tournamentContentParent.DOAnchorPosX(-dragNum * 510, 0.5f).SetEase(Ease.OutCubic).OnComplete(() =>
                {
                    isMoveContent = false;
                });

                MgrSingleton<PageManager>.instance.refreshPage("TournamentContent", dragNum.ToString());
            }
        }

        public override void onExit()
        {
            UnRegClickAllEvent();

            // Point objects are destroyed here; cards get onExit below, after ClearData.
            ClearData();
            foreach (KeyValuePair<float, TournamentContent> t in allTournaments)
            {
                t.Value.onExit();
            }
            // Clears the joined-tournament data and flag that onEnter set, so the next visit
            // rebuilds from fresh manager state.
            MgrSingleton<TournamentManager>.instance.ClearJoinedTournamentData();
            MgrSingleton<TournamentManager>.instance.SetInJoidedTournamentTag(false);
        }

        private void ClearData()
        {
            // Null until RefreshPage runs, which happens only when at least one joined day exists.
            if (tournamentPoints != null)
            {
                for (int i = 0; i < tournamentPoints.Count; i++)
                {
                    UnityEngine.Object.Destroy(tournamentPoints[i].gameObject);
                }

                tournamentPoints.Clear();
            }
        }
    }
}
