/********************************************************************** XLUA_BEGIN **********************************************************************/
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Shows a tournament leaderboard page. On entry it registers a page-refresh handler, asks the
    /// tournament manager for ranking data, computes a prize pool and labels the columns by match
    /// state and tournament type. When a "RefreshRank" message for this page arrives, it reorders
    /// the ranking list, fills the player's own row, and after a short wait pushes the list into
    /// the scroll view controller. Closing, from the button or from a message, plays two close
    /// tweens and pops the page only once the later of them should have finished, using the wait
    /// worked out on entry. onExit undoes the entry side effects on the result page and the
    /// finished flag.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TournamentRankingPage : BasePage
    {
        #region Variables Declaration

        /// <summary>
        /// Container of the ranking scroll view; the scroll view controller is read from this same
        /// node in onEnter.
        /// </summary>
        private Transform tourRankingContentPartent;
        private TournamentRankingSVController tourRankingSVController;

        /// <summary>
        /// Player's own ranking entry, re-read from the tournament manager on each
        /// ShowSelfRankingInfo call; null switches the own row to placeholder text.
        /// </summary>
        private TournamentRankingItem selfTournamentRanking;

        /// <summary>
        /// Set per tournament type in InitMatchStatus (true for gift, false for coins) and passed
        /// to the scroll view with the list; stays at its previous value if the type is neither.
        /// </summary>
        private bool isPrize;
        /// <summary>
        /// Ordered list that the scroll view displays; rebuilt from the manager's list by
        /// UpdateRankingList.
        /// </summary>
        private List<TournamentRankingContentInfo> rankingList = new List<TournamentRankingContentInfo>();
        private Image flagSelf;
        private Sprite sprite;
        /// <summary>
        /// Seconds to wait before popping the page; InitializeObjects replaces the 0.3 default when
        /// it finds a "closecolor" tween and always adds 0.2 on top.
        /// </summary>
        private float delay = 0.3f;
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        /// <summary>
        /// Participant count times entry cost, truncated to long; stays 0 when there is no current
        /// tournament. For example, 40 participants at cost 50 gives 2000.
        /// </summary>
        private long prizePool;

        /// <summary>
        /// Four top/bottom gradient pairs for the own row's text: color1/color2 for unranked or
        /// rank 4 and up, color3/color4 for rank 1, color5/color6 for rank 2, color7/color8 for
        /// rank 3.
        /// </summary>
        private Color color1 = new Color(222f / 255f, 200f / 255f, 1f, 1f);
        private Color color2 = new Color(122f / 255f, 94f / 255f, 178f / 255f, 1f);
        private Color color3 = new Color(1f, 252f / 255f, 164f / 255f, 1f);
        private Color color4 = new Color(1f, 174f / 255f, 0f, 1f);
        private Color color5 = new Color(254f / 255f, 254f / 255f, 254f / 255f, 1f);
        private Color color6 = new Color(169f / 255f, 169f / 255f, 169f / 255f, 1f);
        private Color color7 = new Color(1f, 219f / 255f, 197f / 255f, 1f);
        private Color color8 = new Color(221f / 255f, 119f / 255f, 59f / 255f, 1f);

        /// <summary>
        /// Scratch lists reused by UpdateRankingList, one for positive ranks and one for rank 0;
        /// both are cleared on every call so entries never pile up.
        /// </summary>
        private List<TournamentRankingContentInfo> tempList = new List<TournamentRankingContentInfo>();
        private List<TournamentRankingContentInfo> tempList2 = new List<TournamentRankingContentInfo>();

        #endregion

        public override void onEnter()
        {
            // RankRank data only reaches this page through this message, so the handler must be in
            // place while the ranking request below is pending; onExit removes it.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            // Hides the effect on the "TournamentResult" page while this page is shown; onExit
            // sends "showEffect" to restore it.
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "hideEffect");

            tourRankingContentPartent = getVarNode("TournamentRankContainer").transform;
            flagSelf = this.getVar<Image>("FlagSelf");

            // RefreshRankingScrollView uses this component directly, so it must be present on the
            // ranking container.
            tourRankingSVController = tourRankingContentPartent.GetComponent<TournamentRankingSVController>();

            // Must be ready before ShowSelfRankingInfo asks it for the top-three rank images.
            MgrSingleton<RankingResourcesManager>.instance.Initialize();

            // Has to run before any close, since ClosePage plays the tweens found here and waits
            // for the delay computed here.
            InitializeObjects();

            // The reply is not read here; the list and the own entry are read from the tournament
            // manager only when a RefreshRank message arrives.
            MgrSingleton<TournamentManager>.instance.RequestForTournamentRanking(
                MgrSingleton<MatchPageManager>.instance.MatchID,
                MgrSingleton<MatchPageManager>.instance.getCurTournamentId(), true);

            if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament != null)
            {
                // Computed before InitMatchStatus, which writes this amount into the prize pool
                // label for coin tournaments.
                prizePool = (long)(MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament.TotalParticipantCount *
                            MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament.DefinitonNode.Definition
                                .Cost);
            }
            
            InitMatchStatus();
        }

        public override void onExit()
        {
            // Clears the flag that InitMatchStatus sets to true for a finished match.
            MgrSingleton<DRAROVOTournamentManager>.instance.IsTournamentFinished = false;

            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "showEffect");

            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        private void InitializeObjects()
        {
            // The "closecolor" tween on the page node sets the base wait to its duration plus its
            // start delay; if several tweens share that id, the last one wins.
            var bgAnimTemp = getVarNode("TournamentRankingPage").GetComponents<DOTweenAnimation>();
            for (int index = 0; index < bgAnimTemp.Length; index++)
            {
                if (bgAnimTemp[index].id == "closecolor")
                {
                    pageBGAnim = bgAnimTemp[index];
                    delay = bgAnimTemp[index].duration + bgAnimTemp[index].delay;
                }
            }

            // The "closescale" tween replaces the wait only if it ends later, so the wait covers
            // whichever tween finishes last.
            var pageAnimTemp = getVarNode("RankingContainer").GetComponents<DOTweenAnimation>();
            for (int index = 0; index < pageAnimTemp.Length; index++)
            {
                if (pageAnimTemp[index].id == "closescale")
                {
                    pageScaleAnim = pageAnimTemp[index];
                    if (pageAnimTemp[index].duration + pageAnimTemp[index].delay > delay)
                    {
                        delay = pageAnimTemp[index].duration + pageAnimTemp[index].delay;
                    }
                }
            }
            // Extra margin. Example: closecolor 0.25 + 0.05 = 0.3, closescale 0.4 + 0 = 0.4, so
            // delay becomes 0.4, then 0.6 seconds.
            delay += 0.2f;
        }
        //判断比赛阶段以及active相应的visible信息
        private void InitMatchStatus()
        {
            // Each of the three handled states sets the status text and the finished flag, then
            // toggles the prize pool and column labels by tournament type; a state outside Open,
            // Running and Finished changes nothing.
            Match match = MgrSingleton<MatchPageManager>.instance.CurrentMatchData;

            // A missing match is treated the same as one that has not started yet.
            if (match == null || match.State == EventState.EventState_Open)
            {
                //当前比赛信息不存在或未开赛
                MgrSingleton<DRAROVOTournamentManager>.instance.IsTournamentFinished = false;
                this.getVar<Text>("MatchStatusText").text = LanguageController.GetString("@notStarted");
                if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    isPrize = true;
                    getVarNode("PrizePool").SetActive(false);
                    this.getVar<Text>("BalanceOrExposure").text = LanguageController.GetString("@exposure");
                    this.getVar<Text>("BonusOrPrize").text = LanguageController.GetString("@prize");
                }
                else if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
                {
                    isPrize = false;
                    getVarNode("PrizePool").SetActive(true);
                    // Shows the localized label followed by the amount, for example the label then
                    // "2000".
                    this.getVar<Text>("PrizePoolAmount").text = String.Format("{0} {1}", LanguageController.GetString("@prizePool"), prizePool);
                    this.getVar<Text>("BalanceOrExposure").text = LanguageController.GetString("@exposure");
                    this.getVar<Text>("BonusOrPrize").text = LanguageController.GetString("@bonus");
                }
            }
            else if (match.State == EventState.EventState_Running)
            {
                MgrSingleton<DRAROVOTournamentManager>.instance.IsTournamentFinished = false;
                this.getVar<Text>("MatchStatusText").text = String.Format("{0}...", LanguageController.GetString("@inPlaying"));
                if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    isPrize = true;
                    getVarNode("PrizePool").SetActive(false);
                    this.getVar<Text>("BalanceOrExposure").text = LanguageController.GetString("@exposure");
                    this.getVar<Text>("BonusOrPrize").text = LanguageController.GetString("@prize");
                }
                else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
                {
                    isPrize = false;
                    getVarNode("PrizePool").SetActive(true);
                    this.getVar<Text>("PrizePoolAmount").text = String.Format("{0} {1}", LanguageController.GetString("@prizePool"), prizePool);
                    this.getVar<Text>("BalanceOrExposure").text = LanguageController.GetString("@exposure");
                    this.getVar<Text>("BonusOrPrize").text = LanguageController.GetString("@bonus");
                }
            }
            else if (match.State == EventState.EventState_Finished)
            {
                MgrSingleton<DRAROVOTournamentManager>.instance.IsTournamentFinished = true;
                this.getVar<Text>("MatchStatusText").text = LanguageController.GetString("@fullTime");
                if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    isPrize = true;
                    getVarNode("PrizePool").SetActive(false);
                    this.getVar<Text>("BalanceOrExposure").text = LanguageController.GetString("@exposure");
                    this.getVar<Text>("BonusOrPrize").text = LanguageController.GetString("@prize");
                }
                else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
                {
                    isPrize = false;
                    getVarNode("PrizePool").SetActive(true);
                    this.getVar<Text>("PrizePoolAmount").text = String.Format("{0} {1}", LanguageController.GetString("@prizePool"), prizePool);
                    // The finished coin tournament is the only case that labels this column
                    // "@balance"; every other branch uses "@exposure".
                    this.getVar<Text>("BalanceOrExposure").text = LanguageController.GetString("@balance");
                    this.getVar<Text>("BonusOrPrize").text = LanguageController.GetString("@bonus");
                }
            }
        }

        private void UpdateRankingList()
        {
            rankingList.Clear();
            tempList.Clear();
            tempList2.Clear();
            
            // Copies the manager's list so it can be reordered without touching the manager's
            // data.
            rankingList.AddRange(MgrSingleton<DRAROVOTournamentManager>.instance.TournamentRankingList);
            for (int index = 0; index < rankingList.Count; index++)
            {
                // Entries with a negative rank fall into neither list and are dropped from the
                // display.
                if (rankingList[index].RankingNumber > 0)
                {
                    tempList.Add(rankingList[index]);
                }
                else if (rankingList[index].RankingNumber == 0)
                {
                    tempList2.Add(rankingList[index]);
                }
            }
            // Ranked entries go in ascending order and zero-rank entries follow in their received
            // order; for example, ranks [3, 0, 1, -1, 2] become [1, 2, 3, 0].
            tempList.Sort((a, b) => a.RankingNumber.CompareTo(b.RankingNumber));
            tempList.AddRange(tempList2);
            rankingList.Clear();
            rankingList.AddRange(tempList);
        }

        IEnumerator DelayShowRanking(float delayDuration)
        {
            // The empty panel is toggled at once from the list count, while the scroll view is
            // only filled after the wait.
            getVarNode("panelHaveNoData").SetActive(rankingList.Count == 0);

            yield return new WaitForSeconds(delayDuration);
            RefreshRankingScrollView();
        }
        
        private void RefreshRankingScrollView()
        {
            // Cleared before pushing so rows from an earlier refresh do not remain.
            tourRankingSVController.clearData();

            tourRankingSVController.PushData(isPrize, rankingList);
            tourRankingSVController.refresh();
        }

        private void ShowSelfRankingInfo()
        {
            selfTournamentRanking = MgrSingleton<DRAROVOTournamentManager>.instance.SelfTournamentRanking;

            var selfAvatar = this.getVar<Image>("SelfAvatar");

            if (selfTournamentRanking != null)//拿到自己的信息
            {
                // A rank of zero or less shows the NoBetSelf node instead of any rank number.
                if (selfTournamentRanking.Ranking <= 0)
                {
                    getVarNode("NoBetSelf").SetActive(true);
                    getVarNode("RankTop").SetActive(false);
                    getVarNode("SelfRankNumOther").SetActive(false);
                }
                else if (selfTournamentRanking.Ranking <= 3)
                {
                    getVarNode("NoBetSelf").SetActive(false);
                    getVarNode("RankTop").SetActive(true);
                    getVarNode("SelfRankNumOther").SetActive(false);
                    this.getVar<Image>("RankTop").sprite = 
                        MgrSingleton<RankingResourcesManager>.instance.GetTopThreeRankingImage((int)selfTournamentRanking.Ranking);
                }
                else 
                {
                    getVarNode("NoBetSelf").SetActive(false);
                    getVarNode("RankTop").SetActive(false);
                    getVarNode("SelfRankNumOther").SetActive(true);
                    this.getVar<Text>("SelfRankValue").text = selfTournamentRanking.Ranking.ToString();
                }

                common.setChatAvatar(selfAvatar, selfTournamentRanking.User.AvatarCustomization, selfTournamentRanking.User.AvatarID);

                this.getVar<Text>("SelfNickName").text = selfTournamentRanking.User.NickName;
                // Balance is truncated by the int cast, so 1234.9 shows as 1234.
                this.getVar<Text>("SelfBalanceCount").text = ((int)selfTournamentRanking.Balance).ToString();

                // Falls back to the country_10000 flag sprite when no sprite exists for the
                // player's country.
                sprite = common.GetSprite("Textures/TeamLogo/country_" + selfTournamentRanking.User.Country);
                if (sprite == null)
                {
                    sprite = common.GetSprite("Textures/TeamLogo/country_10000");
                }
                flagSelf.sprite = sprite;

                if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
                {
                    getVarNode("SelfPrize").SetActive(false);
                    getVarNode("SelfBonusValue").SetActive(true);
                    // Coin tournaments show TotalValue truncated to an int in the bonus field and
                    // hide the prize block.
                    this.getVar<Text>("SelfBonusValue").text = ((int)selfTournamentRanking.TotalValue).ToString();
                }
                else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    getVarNode("SelfPrize").SetActive(true);
                    getVarNode("SelfBonusValue").SetActive(false);
                    
                    // The gift icon is looked up by RewardIconID; when no sprite loads, the
                    // GiftItem text is shown in its place.
                    var giftIconSprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/PrizeIcon/PrizeIcon{0}", 
                        selfTournamentRanking.RewardIconID));
                    if (giftIconSprite != null)
                    {
                        getVarNode("SelfPrizeDesc").SetActive(false);
                        getVarNode("SelfPrizeIcon").SetActive(true);
                        this.getVar<Image>("SelfPrizeIcon").sprite = giftIconSprite;
                    }
                    else
                    {
                        getVarNode("SelfPrizeDesc").SetActive(true);
                        getVarNode("SelfPrizeIcon").SetActive(false);
                        this.getVar<Text>("SelfPrizeDesc").text = selfTournamentRanking.GiftItem;
                    }

                    // The amount is hidden when empty or when the reward type is "4" or "5";
                    // otherwise it reads as "x" plus the amount, for example "x3".
                    if (string.IsNullOrEmpty(selfTournamentRanking.RewardAmount))
                    {
                        getVarNode("SelfPrizeValue").SetActive(false);
                    }
                    else if (selfTournamentRanking.RewardType == "4" || selfTournamentRanking.RewardType == "5")//VIP  金币
                    {
                        getVarNode("SelfPrizeValue").SetActive(false);
                    }
                    else
                    {
                        getVarNode("SelfPrizeValue").SetActive(true);
                        this.getVar<Text>("SelfPrizeValue").text = String.Format("x{0}", selfTournamentRanking.RewardAmount);
                    }
                }

                // Colors the own row's texts by rank, using the same thresholds as the rank
                // display above.
                SetTextColor((int)selfTournamentRanking.Ranking);
            }
            else//没拿到自己的信息
            {
                // With no own entry, all rank nodes are hidden and the name and avatar come from
                // the user manager. SetTextColor is not called here, so the gradients keep
                // whatever colors they had before.
                getVarNode("NoBetSelf").SetActive(false);
                getVarNode("RankTop").SetActive(false);
                getVarNode("SelfRankNumOther").SetActive(false);

                common.setChatAvatar(selfAvatar, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
                this.getVar<Text>("SelfNickName").text = MgrSingleton<DRAROVOUserManager>.instance.NickName;
                this.getVar<Text>("SelfBalanceCount").text = "--";

                this.getVar<Text>("SelfBonusOrPrize").text = "--";
            }
        }
        
        private void SetTextColor(int rank)
        {
            //自己的昵称
            Gradient gradient = getVarNode("SelfNickName").GetComponent<Gradient>();
            if (gradient == null)
            {
                gradient = getVarNode("SelfNickName").AddComponent<Gradient>();
            }

            //当前余额
            Gradient gradient1 = getVarNode("SelfBalanceCount").GetComponent<Gradient>();
            if (gradient1 == null)
            {
                gradient1 = getVarNode("SelfBalanceCount").AddComponent<Gradient>();
            }

            //累计奖券兑换值
            Gradient gradient2 = getVarNode("SelfBonusValue").GetComponent<Gradient>();
            if (gradient2 == null)
            {
                gradient2 = getVarNode("SelfBonusValue").AddComponent<Gradient>();
            }

            //比赛预测结果全中奖
            Gradient gradient3 = getVarNode("SelfPrizeDesc").GetComponent<Gradient>();
            if (gradient3 == null)
            {
                gradient3 = getVarNode("SelfPrizeDesc").AddComponent<Gradient>();
            }

            //比赛预测结果全中奖 数值
            Gradient gradient4 = getVarNode("SelfPrizeValue").GetComponent<Gradient>();
            if (gradient4 == null)
            {
                gradient4 = getVarNode("SelfPrizeValue").AddComponent<Gradient>();
            }
            
            // The five texts share one color pair: color1/color2 for rank 0 or less, then a
            // separate pair for each of ranks 1, 2 and 3.
            if (rank <= 0)
            {
                gradient.topColor = color1;
                gradient.bottomColor = color2;

                gradient1.topColor = color1;
                gradient1.bottomColor = color2;

                gradient2.topColor = color1;
                gradient2.bottomColor = color2;

                gradient3.topColor = color1;
                gradient3.bottomColor = color2;

                gradient4.topColor = color1;
                gradient4.bottomColor = color2;
            }
            else if (rank == 1)
            {
                gradient.topColor = color3;
                gradient.bottomColor = color4;

                gradient1.topColor = color3;
                gradient1.bottomColor = color4;

                gradient2.topColor = color3;
                gradient2.bottomColor = color4;

                gradient3.topColor = color3;
                gradient3.bottomColor = color4;
                    
                gradient4.topColor = color3;
                gradient4.bottomColor = color4;
            }
            else if (rank == 2)
            {
                gradient.topColor = color5;
                gradient.bottomColor = color6;

                gradient1.topColor = color5;
                gradient1.bottomColor = color6;

                gradient2.topColor = color5;
                gradient2.bottomColor = color6;

                gradient3.topColor = color5;
                gradient3.bottomColor = color6;

                gradient4.topColor = color5;
                gradient4.bottomColor = color6;
            }
            else if (rank == 3)
            {
                gradient.topColor = color7;
                gradient.bottomColor = color8;

                gradient1.topColor = color7;
                gradient1.bottomColor = color8;

                gradient2.topColor = color7;
                gradient2.bottomColor = color8;

                gradient3.topColor = color7;
                gradient3.bottomColor = color8;

                gradient4.topColor = color7;
                gradient4.bottomColor = color8;
            }
            else//一般排名
            {
                //同区域排名
                Gradient gradient5 = getVarNode("SelfRankValue").GetComponent<Gradient>();
                if (gradient5 == null)
                {
                    gradient5 = getVarNode("SelfRankValue").AddComponent<Gradient>();
                }

                gradient5.topColor = color1;
                gradient5.bottomColor = color2;

                gradient.topColor = color1;
                gradient.bottomColor = color2;

                gradient1.topColor = color1;
                gradient1.bottomColor = color2;

                gradient2.topColor = color1;
                gradient2.bottomColor = color2;

                gradient3.topColor = color1;
                gradient3.bottomColor = color2;

                gradient4.topColor = color1;
                gradient4.bottomColor = color2;
            }
        }
        
        public override void onFunction(string name)
        {
            // "onClose" is the only function name handled; any other name is ignored.
            if (name == "onClose")
            {
                ClosePage();
            }
        }

        //@逻辑层面的处理
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                // A message needs at least two parameters, the page name and the function name;
                // messages meant for other pages are ignored.
                if (msgParams != null && msgParams.Length > 1)
                {
                    var pageName = msgParams[0] as string;
                    var msgFunction = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        if (msgFunction == "RefreshRank")
                        {
                            // The list is rebuilt and the own row filled right away, while the
                            // scroll view is filled 0.5 seconds later; each RefreshRank starts its
                            // own coroutine.
                            UpdateRankingList();
                            ShowSelfRankingInfo();

                            StartCoroutine(DelayShowRanking(0.5f));
                        }
                        else if (msgFunction == "closePage")
                        {
                            ClosePage();
                        }
                    }                    
                }
            }
        }

        private void ClosePage()
        {
            //@返回动画
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();

            StartCoroutine(DelayExec());
        }

        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            // Pops this page by its own name, which triggers onExit and its cleanup.
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
/*********************************************************************** XLUA_END ***********************************************************************/
