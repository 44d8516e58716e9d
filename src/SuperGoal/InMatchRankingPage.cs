/*
 * Shows an in-match leaderboard with two tabs, stakes placed and profit-and-loss, plus a row for
 * the current user. onEnter binds the UI nodes and reads the match id, then opens the PnL tab if
 * the match is finished and the stakes tab otherwise. Tab switches and data arrivals are string
 * tags in one action map, reached both from onFunction and from UMSG_PAGE_REFRESH messages
 * addressed to this page. A tab whose data has not been fetched requests it from RankingManager
 * and waits for an "InMatchWinning" or "InMatchStakes" tag. That tag sorts the list, fills the
 * user's row and shows the scroll view 0.4 seconds later. Closing plays two tween animations and
 * pops the page once the longer of them ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using static SuperGoal.CustomDebug;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class InMatchRankingPage : BasePage
    {
        private Transform rankingContentPartent;
        private InMatchRankingSVController rankingSVController;
        /// <summary>
        /// Picks the branch taken by the title, self-entry and self-row switches; the Get and
        /// Refresh methods each set it before calling those.
        /// </summary>
        private RankingType rankingType = RankingType.RankingType_StakesInMatch;

        private long matchId;
        private GameObject pnLInMatch; private GameObject stakesInMatch;

        private UserStakesRankingItem selfStakesRanking;
        private UserWinningRankingItem selfWinningRanking;
        private List<InMatchContentInfo> rankingList = new List<InMatchContentInfo>();
        /// <summary>
        /// Picks which list RefreshRankingScrollView checks for emptiness and which one the scroll
        /// controller shows; only onEnter and the two Get methods set it, so a late data tag for
        /// the other tab does not switch the list.
        /// </summary>
        private bool isStakesRanking;

        /// <summary>
        /// Stay null until the matching Refresh method runs, and RefreshRankingScrollView reads
        /// Count on whichever one isStakesRanking selects.
        /// </summary>
        private List<UserStakesRankingItem> mStakesRankings;
        private List<UserWinningRankingItem> mPnLRankings;
        /// <summary>
        /// Once a tab's data has arrived, switching back to that tab reuses the cached list instead
        /// of sending a new request; onExit clears both flags.
        /// </summary>
        public bool stakesRefreshed = false;
        public bool pnlInMatchRefreshed = false;
        /// <summary>
        /// Starts at 0.3 seconds, and InitializeObjects replaces it with the longest duration plus
        /// delay of the close animations.
        /// </summary>
        private float delay = 0.3f;
        DOTweenAnimation pageBGAnim;
        DOTweenAnimation pageScaleAnim;

        private GameObject selfRankImg;
        private GameObject selfRankText;
        private Image selfAvatar;
        private Text selfNickName;
        private Text selfWonCount;
        private Text selfStakesOrPnL;
        private Image flagSelf;
        private Sprite sprite;

        /// <summary>
        /// Maps the tags received by onFunction and by refresh messages to their handlers.
        /// </summary>
        Dictionary<string, Action> funcMap = new Dictionary<string, Action>();

        /// <summary>
        /// Only the first handler registered for a tag is kept; a duplicate is ignored instead of
        /// letting Dictionary.Add throw.
        /// </summary>
        void RegisterFunction(string tag, Action funcCallback)
        {
            if (funcMap.ContainsKey(tag))
                return;

            funcMap.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for an unknown tag, so callers using ?.Invoke turn it into a no-op.
        /// </summary>
        Action GetFunction(string tag)
        {
            Action funcCallback = null;
            var success = funcMap.TryGetValue(tag, out funcCallback);
            return success ? funcCallback : null;
        }

        public override void onInit()
        {
            // Both "onClose" and "closePage" close the page. "Stakes" and "PnL" switch tabs, and
            // the two "InMatch" tags deliver fetched data.
            RegisterFunction("onClose", ClosePage);
            RegisterFunction("Stakes", GetStakesRanking);
            RegisterFunction("PnL", GetPnLRanking);
            RegisterFunction("InMatchWinning", RefreshWinning);
            RegisterFunction("InMatchStakes", RefreshStakes);
            RegisterFunction("closePage", ClosePage);
        }

        public override void onEnter()
        {
            // Registered on every enter and removed in onExit, so messages reach this page only
            // while it is open.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "hideGlow");
            rankingContentPartent = getVarNode("RankContainer").transform;
            rankingSVController = rankingContentPartent.GetComponent<InMatchRankingSVController>();
            pnLInMatch = getVarNode("PnL");
            stakesInMatch = getVarNode("Stakes");
            this.flagSelf = this.getVar<Image>("FlagSelf");
            this.isStakesRanking = true;
            this.matchId = MgrSingleton<MatchPageManager>.instance.MatchID;
            InitializeObjects();
            InitializeSelfRank();
            // Draws the headers from whatever rankingType still holds, and the Get call below sets
            // the type and redraws them.
            InitializeRankingTitle();

            MgrSingleton<RankingResourcesManager>.instance.Initialize();
            var match = MgrSingleton<MatchPageManager>.instance.CurrentMatchData;
            // A finished match opens on PnL; a missing match or any other state opens on stakes.
            if (match != null && match.State == EventState.EventState_Finished)
            {
                GetPnLRanking();
            }
            else
            {
                GetStakesRanking();
            }
        }

        private void InitializeSelfRank()
        {
            selfRankImg = getVarNode("SelfRankTop");
            selfRankText = getVarNode("SelfRankText");
            selfAvatar = getVar<Image>("SelfAvatar");
            selfNickName = getVar<Text>("SelfRankNickName");
            selfWonCount = getVar<Text>("SelfRankWonCount");
            selfStakesOrPnL = getVar<Text>("SelfRankStakesOrPnL");
        }

        private void InitializeObjects()
        {
            // Looks for the "closecolor" tween, and its duration plus its delay becomes the close
            // wait. For example, 0.25 + 0.1 gives 0.35.
            var getComponent = getVarNode("InGameRankingPage").GetComponents<DOTweenAnimation>();
            for (var i = 0; i < getComponent.Length; i++)
            {
                if (getComponent[i].id == "closecolor")
                {
                    pageBGAnim = getComponent[i];
                    // If several tweens share the id, the last one found wins.
                    delay = getComponent[i].duration + getComponent[i].delay;
                }
            }
            var scaleComponent = getVarNode("RawForeground").GetComponents<DOTweenAnimation>();
            for (var i = 0; i < scaleComponent.Length; i++)
            {
                if (scaleComponent[i].id == "closescale")
                {
                    pageScaleAnim = scaleComponent[i];
                    // Keeps the larger total. With closecolor at 0.35 and closescale at 0.4 + 0,
                    // the page waits 0.4 seconds before popping.
                    if (scaleComponent[i].duration + scaleComponent[i].delay > delay)
                        delay = scaleComponent[i].duration + scaleComponent[i].delay;
                }
            }
        }

        private void GetStakesRanking()
        {
            rankingType = RankingType.RankingType_StakesInMatch;
            isStakesRanking = true;
            InitializeRankingTitle();
            // UpdateRanking pops this loading page. On the request path that happens only when the
            // matching data tag arrives.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
            // If the data was already fetched while the page was open, it is redrawn at once with
            // no request.
            if (!stakesRefreshed)
            {
                MgrSingleton<RankingManager>.instance.RequestForRankingInMatch(matchId, rankingType);
            }
            else
            {
                this.UpdateRanking();
            }
        }

        private void GetPnLRanking()
        {
            rankingType = RankingType.RankingType_PnLInMatch;
            isStakesRanking = false;
            InitializeRankingTitle();
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);

            if (!pnlInMatchRefreshed)
            {
                MgrSingleton<RankingManager>.instance.RequestForRankingInMatch(matchId, rankingType);
            }
            else
            {
                UpdateRanking();
            }
        }

        /// <summary>
        /// Runs on the "InMatchWinning" tag. It sorts the list returned by PnLRankings in place by
        /// ascending Ranking, so rank 1 comes first.
        /// </summary>
        private void RefreshWinning()
        {
            rankingType = RankingType.RankingType_PnLInMatch;
            mPnLRankings = MgrSingleton<RankingManager>.instance.PnLRankings;
            mPnLRankings.Sort((UserWinningRankingItem a, UserWinningRankingItem b) =>
            {
                return (a.Ranking.CompareTo(b.Ranking));
            });
            UpdateRanking();
            // Set after the redraw, so later visits to the PnL tab take the cached branch of
            // GetPnLRanking.
            pnlInMatchRefreshed = true;
        }

        private void RefreshStakes()
        {
            rankingType = RankingType.RankingType_StakesInMatch;
            mStakesRankings = MgrSingleton<RankingManager>.instance.StakesRankings;
            mStakesRankings.Sort((UserStakesRankingItem a, UserStakesRankingItem b) =>
            {
                return (a.Ranking.CompareTo(b.Ranking));
            });
            this.UpdateRanking();
            stakesRefreshed = true;
        }

        /// <summary>
        /// Order matters: the self entry is copied before the self row reads it. The scroll view
        /// refreshes later in a coroutine, while the loading page is popped right away.
        /// </summary>
        private void UpdateRanking()
        {
            UpdateInMatchRankingList();
            UpdateSelfRanking();
            StartCoroutine(DelayShowRanking());
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            
        }

        /// <summary>
        /// Fills the list 0.4 seconds after the data arrives instead of in the same frame.
        /// </summary>
        IEnumerator DelayShowRanking()
        {
            yield return new WaitForSeconds(0.4f);
            RefreshRankingScrollView();
        }

        public override void onExit()
        {
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "showGlow");
            // Clearing the caches makes the next enter fetch fresh rankings for both tabs.
            stakesRefreshed = false;
            pnlInMatchRefreshed = false;
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        public override void onFunction(string name)
        {
            // Logs every call with a timestamp before dispatching. The switch has only a default
            // case, so every name goes through the action map.
            DebugLog.Invoke(String.Format("{0} === In Match Ranking Page - onFunction {1}", DateTime.Now, name));
            switch (name)
            {
                default:
                    var action = GetFunction(name);
                    action?.Invoke();
                    break;
            }
        }

        private void InitializeRankingTitle()
        {
            switch (rankingType)
            {
                case RankingType.RankingType_PnLInMatch:
                    // The active tab's header image is drawn at alpha 1 and the other at alpha 0;
                    // the PnL tab also shows the Won column.
                    pnLInMatch.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    stakesInMatch.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        {"Player", true},
                        {"Won", true },
                        {"StakeOrPnL", true },
                    });
                    common.setTextLabel(this, new Dictionary<string, string>
                    {
                        { "Won", LanguageController.GetString("@won") },
                        {"StakeOrPnL", LanguageController.GetString("@pnlTxt") },
                    });
                    break;

                case RankingType.RankingType_StakesInMatch:
                    // The stakes tab hides the Won column and relabels the last column as stakes
                    // placed.
                    pnLInMatch.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                    stakesInMatch.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        {"Player", true},
                        {"Won", false},
                        { "StakeOrPnL", true },
                    });
                    common.setTextLabel(this, new Dictionary<string, string>
                    {
                        { "StakeOrPnL", LanguageController.GetString("@stakesPlaced") },
                    });
                    break;
            }
        }

        /// <summary>
        /// Refreshes only the self entry for the current type, and the other tab's entry keeps its
        /// last value.
        /// </summary>
        private void UpdateInMatchRankingList()
        {
            switch (rankingType)
            {
                case RankingType.RankingType_PnLInMatch:
                    selfWinningRanking = MgrSingleton<RankingManager>.instance.SelfWinningRanking;
                    break;

                case RankingType.RankingType_StakesInMatch:
                    selfStakesRanking = MgrSingleton<RankingManager>.instance.SelfStakesRanking;
                    break;
            }
        }

        private void UpdateSelfRanking()
        {
            switch (rankingType)
            {
                case RankingType.RankingType_PnLInMatch:
                    // With no ranking entry for the user, the row shows "--" for rank and values
                    // and uses the profile from DRAROVOUserManager.
                    if (selfWinningRanking == null)
                    {
                        selfRankImg.SetActive(false);
                        selfRankText.SetActive(true);
                        selfRankText.GetComponentInChildren<Text>().text = "--";
                        common.setChatAvatar(selfAvatar, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
                        selfNickName.text = MgrSingleton<DRAROVOUserManager>.instance.NickName;
                        sprite = common.GetSprite("Textures/TeamLogo/country_" + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Country);
                        if (sprite == null)
                        {
                            // Any country whose flag sprite cannot be loaded gets this fixed
                            // fallback path.
                            sprite = common.GetSprite("Textures/TeamLogo/country_10000");
                        }
                        this.flagSelf.sprite = sprite;
                        this.selfWonCount.gameObject.SetActive(true);
                        selfWonCount.text = "--";
                        selfStakesOrPnL.text = "--";
                        break;
                    }

                    // Ranks up to 3 get the top-three image, and larger ranks are written as text.
                    // For example, rank 2 shows an image and rank 7 shows "7".
                    if (selfWinningRanking.Ranking <= 3)
                    {
                        selfRankImg.SetActive(true);
                        selfRankImg.GetComponent<Image>().sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeRankingImage(selfWinningRanking.Ranking);
                        selfRankText.SetActive(false);
                    }
                    else
                    {
                        selfRankImg.SetActive(false);
                        selfRankText.SetActive(true);
                        selfRankText.GetComponentInChildren<Text>().text = selfWinningRanking.Ranking.ToString();
                    }
                    common.setChatAvatar(selfAvatar, selfWinningRanking.User.AvatarCustomization, selfWinningRanking.User.AvatarID);
                    selfNickName.text = selfWinningRanking.User.NickName;
                    sprite = common.GetSprite("Textures/TeamLogo/country_" + selfWinningRanking.User.Country);
                    if (sprite == null)
                    {
                        sprite = common.GetSprite("Textures/TeamLogo/country_10000");
                    }
                    this.flagSelf.sprite = sprite;
                    selfWonCount.gameObject.SetActive(true);
                    // Winning is cast to int before formatting, so no decimal part is shown.
                    selfWonCount.text = ((int)selfWinningRanking.Winning).ToString();
                    // PnLPercent is printed with its default ToString, and no percent sign is
                    // added here.
                    selfStakesOrPnL.text = selfWinningRanking.PnLPercent.ToString();
                    break;

                case RankingType.RankingType_StakesInMatch:
                    if (selfStakesRanking == null)
                    {
                        selfRankImg.SetActive(false);
                        selfRankText.SetActive(true);
                        selfRankText.GetComponentInChildren<Text>().text = "--";
                        common.setChatAvatar(selfAvatar, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
                        selfNickName.text = MgrSingleton<DRAROVOUserManager>.instance.NickName;
                        sprite = common.GetSprite("Textures/TeamLogo/country_" + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Country);
                        if (sprite == null)
                        {
                            sprite = common.GetSprite("Textures/TeamLogo/country_10000");
                        }
                        this.flagSelf.sprite = sprite;
                        // The stakes tab has no Won column, so the count text is hidden in both
                        // its branches.
                        this.selfWonCount.gameObject.SetActive(false);
                        selfStakesOrPnL.text = "--";
                        break;
                    }

                    if (selfStakesRanking.Ranking <= 3)
                    {
                        selfRankImg.SetActive(true);
                        selfRankImg.GetComponent<Image>().sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeRankingImage(selfStakesRanking.Ranking);
                        selfRankText.SetActive(false);
                    }
                    else
                    {
                        selfRankImg.SetActive(false);
                        selfRankText.SetActive(true);
                        selfRankText.GetComponentInChildren<Text>().text = selfStakesRanking.Ranking.ToString();
                    }
                    common.setChatAvatar(selfAvatar, selfStakesRanking.User.AvatarCustomization, selfStakesRanking.User.AvatarID);
                    selfNickName.text = selfStakesRanking.User.NickName;
                    sprite = common.GetSprite("Textures/TeamLogo/country_" + selfStakesRanking.User.Country);
                    if (sprite == null)
                    {
                        sprite = common.GetSprite("Textures/TeamLogo/country_10000");
                    }
                    this.flagSelf.sprite = sprite;
                    this.selfWonCount.gameObject.SetActive(false);
                    // Stakes is cast to int the same way as Winning on the PnL tab.
                    selfStakesOrPnL.text = ((int)selfStakesRanking.Stakes).ToString();
                    break;
            }
        }

        /// <summary>
        /// Uses the animations found by InitializeObjects in onEnter. The page is popped only after
        /// the wait computed there.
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
            // Pops by this page's own name through PageManager.
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        /// <summary>
        /// Shows the no-data panel or the scroll view depending on whether the active list is
        /// empty. Both lists are then passed to the controller, which uses the flag to choose
        /// between them.
        /// </summary>
        private void RefreshRankingScrollView()
        {
            if (isStakesRanking)
            {
                getVarNode("panelHaveNoData").SetActive(mStakesRankings.Count == 0);
                getVarNode("RankingScrollView").SetActive(!(mStakesRankings.Count == 0));
            }
            else
            {
                getVarNode("panelHaveNoData").SetActive(mPnLRankings.Count == 0);
                getVarNode("RankingScrollView").SetActive(!(mPnLRankings.Count == 0));
            }
            // The old rows are cleared before pushing, so switching tabs replaces rows instead of
            // appending to them.
            rankingSVController.clearData();
            rankingSVController.PushData(isStakesRanking, mStakesRankings, mPnLRankings);
            rankingSVController.refresh();
        }

        /// <summary>
        /// Acts only on refresh messages with at least two parameters: the target page name and a
        /// tag. A name other than mPageName, or a tag with no handler, is ignored.
        /// </summary>
        private void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string eventTag = msgParams[1] as string;

                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        var action = GetFunction(eventTag);
                        action?.Invoke();
                    }
                }
            }
        }
    }
}
