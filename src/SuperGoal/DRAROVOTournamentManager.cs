/*
 * Caches tournament state for the tournament pages and turns data from its callers into page
 * refreshes through PageManager. The current tournament is set directly or replaced from a
 * GetMatchTournaments response, and it backs TournamentID, the participant check and
 * CurrentTournamentLevel, which falls back to a separately stored level when no tournament is set.
 * Ranking data comes in through UpdateTournamentRanking, is sorted by rank, and for coin or gift
 * match types is flattened into display rows before the ranking and result pages refresh. The
 * home-page join flow must be armed with SetIsInHomePageToJoinTournament before the response
 * arrives, so that HandleGetMatchTournaments routes it to the join handler. ClearData resets
 * match, ranking-row and gift state but keeps participant counts, reward items and the join flag.
 */
using Assets.Scripts.Client.Sdk.Message.Entities;
using DG.Tweening;
using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;



namespace SuperGoal
{
    [XLua.HotfixAttribute(XLua.HotfixFlag.Stateless)]
    class DRAROVOTournamentManager : MgrSingleton<DRAROVOTournamentManager>
    {
        /// <summary>
        /// 是否正在播放赛事列表切换的动画
        /// </summary>
        public bool isPlaySwitchTabAnimation = false;
        /// <summary>
        /// 是否点击的全部赛事按钮
        /// </summary>
        public bool isClickedAllTournamentBtn = false;

        /// <summary>
        /// 是否点击的我的赛事按钮
        /// </summary>
        public bool isClickedMyTournamentBtn = false;

        /// <summary>
        /// 赛事账户动画
        /// </summary>
        private bool isDisplayTournamentAccountAni = false;

        /// <summary>
        /// 当前计数倒计时时间
        /// </summary>
        public float CurrentCountTime;

        public bool IsTournamentFinished;
        AnimationCurve enlargedCurve;
        AnimationCurve cutdownCurve;
        /// <summary>
        /// Assigned by SetCurrentTournament, by the home-page join handler, or by a matching entry
        /// in HandleGetMatchTournaments; ClearData sets it back to null.
        /// </summary>
        Tournament currentTournament;       // 当前赛事
        /// <summary>
        /// Read only while currentTournament is null; once a tournament is set, its definition
        /// supplies the level.
        /// </summary>
        TournamentLevel currentTournamentLevel;     // 当前赛事等级
        //MatchJackpot
        public AnimationCurve EnlargedCurve
        {
            get { return enlargedCurve; }
        }

        public AnimationCurve CutdownCurve
        {
            get { return cutdownCurve; }
        }

        public Tournament CurrentTournament
        {
            get { return currentTournament; }
        }

        public TournamentLevel CurrentTournamentLevel
        {
            get
            {
                // A set tournament overrides whatever SetCurrentTournamentLevel stored, so the
                // stored level acts only as a fallback.
                if (currentTournament != null)
                {
                    return currentTournament.DefinitonNode.Definition.TournamentLevel;
                }
                return currentTournamentLevel;
            }
        }

        /// <summary>
        /// 当前赛事人数是否已超过赛事最低参赛人数 true：超过   false：未超过
        /// </summary>
        public bool IsCurParticipantEnough
        {
            // The comparison is strict: with MinimumClients 10, exactly 10 participants gives
            // false and 11 gives true. A current tournament must be set before reading this.
            get { return currentTournament.TotalParticipantCount > currentTournament.DefinitonNode.Definition.MinimumClients; }
        }

        TournamentErrorCode claimGiftResult;            // 领取奖品结果
        VirtualGiftInfo virtualGiftInfo; //虚拟奖品结果
        public ClaimGiftCommand claimGiftCommand;
        public GiftClaimState ClaimState = GiftClaimState.Unclaim;    // 领取状态
        public CMatchData curMatchData;     //当前展示的比赛数据
        public TournamentDefinition curTournamentDefinition;    //当前赛事定义
        public TournamentDefinitionNode curTournamentDefinitionNode;    //当前赛事定义节点
        public List<Tournament> _joinedTournamentList;     // 报名的赛事列表
        //记录比赛对应的赛事定义
        public List<TournamentDefinitionNode> _matchTournaments = new List<TournamentDefinitionNode>();
        public List<RewardTournamentTicket> curRewardTournamentTicketList = null;  // 赛事礼包列表
        /// <summary>
        /// Being a set, it keeps one entry when the same match id is added twice.
        /// </summary>
        public HashSet<string> joinedTournamentMatches = new HashSet<string>();//已参与的比赛赛事，此处记录matchid

        public TournamentErrorCode ClaimGiftResult { get { return claimGiftResult; } }

        public VirtualGiftInfo VirtualGiftInfo { get { return virtualGiftInfo; } }

        public bool IsDisplayTournamentAccountAni { get { return isDisplayTournamentAccountAni; } }

        public void SetCurrentTournament(Tournament tournament)
        {
            currentTournament = tournament;
        }

        public void SetCurrentTournamentLevel(TournamentLevel tournamentLevel)
        {
            currentTournamentLevel = tournamentLevel;
        }

        public void SetIsDisplayTournamentAccountAni(bool display)
        {
            isDisplayTournamentAccountAni = display;
        }


        public bool _isFirstEnterTournament = false;     // 是否首次进入赛事


        #region tournament setters and getters on singal tournament page
        private int coinTournamentParticipants; // 金币赛事参赛人数
        private int prizeTournamentParticipants; // 奖品赛事参赛人数
        private TournamentType currentTournamentType = TournamentType.TournamentType_Unkown; // 当前赛事类型
        private int currentTournamentParticipants; // 当前赛事参赛人数
        private int currentRewardParticipants; // 当前赛事奖励人数
        private List<TournamentRewardItem> tournamentRewardItems; // 当前赛事的奖励项列表

        public int CoinTournamentParticipants { get => coinTournamentParticipants;}
        public int PrizeTournamentParticipants { get => prizeTournamentParticipants;}
        public TournamentType CurrentTournamentType { get => currentTournamentType;}
        public int CurrentTournamentParticipants { get => currentTournamentParticipants;}
        public int CurrentPrizeCount { get => currentRewardParticipants;}
        public List<TournamentRewardItem> TournamentRewardItems { get => tournamentRewardItems;}
        public bool IsInHomePageToJoinTournament { get => isInHomePageToJoinTournament;}

        /// <summary>
        /// The definition id defaults to 0, and the join handler matches response entries against
        /// it, so arming the flag without an id matches only an entry whose definition id is 0.
        /// </summary>
        public void SetIsInHomePageToJoinTournament(bool isIn, long definitionID = 0)
        {
            joinedTournamentDefinitionID = definitionID;
            isInHomePageToJoinTournament = isIn;
        }

        /// <summary>
        /// Stores the reward data first and refreshes the pages afterwards, so the page handlers
        /// read the new values through the getters.
        /// </summary>
        public void UpdateTournamentRewardInfo(TournamentType type, int participants, int rewardParticipants, List<TournamentRewardItem> items)
        {
            currentTournamentType = type;
            currentTournamentParticipants = participants;
            currentRewardParticipants = rewardParticipants;
            tournamentRewardItems = items;
            // Sorts the caller's list in place by ascending Ranking; the stored field is that same
            // list, so the caller also sees it reordered. items must not be null.
            tournamentRewardItems.Sort((TournamentRewardItem a, TournamentRewardItem b) => { return a.Ranking.CompareTo(b.Ranking); });

            //触发报名页刷新奖励信息
            MgrSingleton<PageManager>.instance.refreshPage("SignUpTournamentPage", "refreshTournamentReward");

            // 发送显示奖励信息的消息
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchLivePageContent", "showPrizeInfo");
        }


        private bool isInHomePageToJoinTournament;

        private long joinedTournamentDefinitionID;
        #endregion

        #region claim page
        /// <summary>
        /// The result is stored before the refresh so the claim page's handler can read it through
        /// ClaimGiftResult.
        /// </summary>
        public void HandleClaimGiftResult(TournamentErrorCode result)
        {
            claimGiftResult = result;
            MgrSingleton<PageManager>.instance.refreshPage("GiftTournamentClaimPage", "claimResult");
        }

        public void HandleClaimVirtualGift(string rewardType, string giftItemID, string rewardAmount, string rewardIconID)
        {
            // One instance is created lazily and overwritten on each claim; ClearData drops it, so
            // the next claim creates a fresh object.
            if (virtualGiftInfo == null)
            {
                virtualGiftInfo = new VirtualGiftInfo();
            }
            virtualGiftInfo.RewardType = rewardType;
            virtualGiftInfo.GiftItemID = giftItemID;
            virtualGiftInfo.RewardAmount = rewardAmount;
            virtualGiftInfo.RewardIconID = rewardIconID;
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "claimedVirtualGift");
        }
        #endregion claim page

        #region ranking content
        public long TournamentID
        {
            get
            {
                // Gives 0 when no tournament is set, including after ClearData.
                return currentTournament != null ? currentTournament.TournamentID : 0;
            }
        }

        public bool IsMatchFinished
        {
            get { return isMatchFinished; }
        }

        public List<TournamentRankingContentInfo> TournamentRankingList
        {
            get { return tournamentRankingList; }
        }

        public TournamentRankingItem SelfTournamentRanking
        {
            get
            {
                return selfTournamentRanking;
            }
        }

        public TournamentRanking TournamentRanking
        {
            get { return tournamentRanking; }
        }


        /// <summary>
        /// Stores the ranking, sorts it, and resolves the player's own entry; for coin or gift
        /// tournaments it also rebuilds the display rows and refreshes the ranking and result
        /// pages.
        /// </summary>
        public void UpdateTournamentRanking(TournamentRanking ranking)
        {
            // A null ranking is ignored, and the previous ranking, self entry and rows stay as
            // they were.
            if (ranking == null) return;
            tournamentRanking = ranking;
            if (tournamentRanking != null && tournamentRanking.Rankings != null)
            {
                // 排序排名列表
                tournamentRanking.Rankings.Sort((TournamentRankingItem a, TournamentRankingItem b) => { return a.Ranking.CompareTo(b.Ranking); });
            }
            // 存储自身排名
            if (ranking.SelfRanking != null)
            {
                // The server-sent self entry takes priority; the scan below runs only when it is
                // absent.
                selfTournamentRanking = ranking.SelfRanking;
            }
            else
            {
                // Takes the first entry whose UserID equals the current user. If none matches,
                // selfTournamentRanking keeps the value from an earlier call instead of being
                // cleared.
                for (int i = 0; i < ranking.Rankings.Count; i++)
                {
                    if (ranking.Rankings[i].UserID == MgrSingleton<DRAROVOUserManager>.instance.UserID)
                    {
                        selfTournamentRanking = ranking.Rankings[i];
                        break;
                    }
                }
            }

            int itemCount = ranking.Rankings.Count;         // 排名项数目

            // Ranking and self entry are stored before this point, so even the early return below
            // leaves them updated.
            MatchType matchType = MgrSingleton<MatchPageManager>.instance.MatchType;
            // 如果matchType为invalid或者单人赛，直接返回
            if (matchType == MatchType.None || matchType == MatchType.SinglePlayer)
            {
                // For None or single-player matches the row list keeps its old contents and no
                // page is refreshed.
                return;
            }

            // Cleared before rebuilding so rows from an earlier ranking cannot remain next to the
            // new ones.
            tournamentRankingList.Clear();
            for (int i = 0; i < itemCount; i++)
            {
                TournamentRankingContentInfo info = new TournamentRankingContentInfo
                {
                    RankingNumber = (int)ranking.Rankings[i].Ranking,
                    AvatarID = ranking.Rankings[i].User.AvatarID,
                    AvatarCustomization = ranking.Rankings[i].User.AvatarCustomization,
                    NickName = ranking.Rankings[i].User.NickName,
                    Country = ranking.Rankings[i].User.Country,
                    Balance = ranking.Rankings[i].Balance
                };

                // Coin tournaments show TotalValue as the bonus, and gift tournaments copy the
                // reward type, item, icon and amount. Any other tournament match type gets only
                // the shared fields.
                if (matchType == MatchType.CoinsTournamet)                  // 金币赛事
                {
                    info.Bonus = ranking.Rankings[i].TotalValue;
                }
                else if (matchType == MatchType.GiftTournament)             // 礼品赛事
                {
                    info.RewardType = ranking.Rankings[i].RewardType;
                    info.PrizeDesc = ranking.Rankings[i].GiftItem;
                    info.PrizeIconID = ranking.Rankings[i].RewardIconID;
                    info.PrizeAmount = ranking.Rankings[i].RewardAmount;
                }

                tournamentRankingList.Add(info);
            }

            // Both pages are refreshed only after the full list is rebuilt, so their handlers see
            // every row.
            MgrSingleton<PageManager>.instance.refreshPage("TournamentRankingPage", "RefreshRank");
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "RefreshTournament");
        }

        // 设置参赛人数
        public void InitializeParticipants(int coinParticipants, int prizeParticipants)
        {
            // Only the two counts are stored here; the HomePage message tells the list to redraw
            // them.
            coinTournamentParticipants = coinParticipants;     // 金币赛参赛人数
            prizeTournamentParticipants = prizeParticipants;   // 奖品赛参赛人数

            // 参赛人数变化，刷新赛事列表中参赛人数
            MgrSingleton<PageManager>.instance.sendPageMessage("HomePage", "refreshTournamentParticipants");
        }

        public void SetMatchStatus(bool matchFinished)
        {
            // Read back through IsMatchFinished; ClearData resets it to false.
            isMatchFinished = matchFinished;
        }

        public void ClearData()
        {
            // Only this group is reset. tournamentRanking, selfTournamentRanking, participant
            // counts, reward items and the join flag keep their values.
            isMatchFinished = false;
            isDisplayTournamentAccountAni = false;
            currentTournament = null;
            curTournamentDefinition = null;
            virtualGiftInfo = null;
            tournamentRankingList.Clear();
        }

        List<TournamentRankingContentInfo> tournamentRankingList = new List<TournamentRankingContentInfo>();

        private bool isMatchFinished;
        private TournamentRankingItem selfTournamentRanking;
        private TournamentRanking tournamentRanking; //获取的排行榜信息
        #endregion

        #region Tournament Home page
        /// <summary>
        /// Matching is by the animation's id string, so the last component in GetComponents order
        /// wins when ids repeat, and an id that is not found leaves the earlier curve untouched.
        /// </summary>
        public void InitCurve(GameObject obj)
        {
            DOTweenAnimation[] animations = obj.GetComponents<DOTweenAnimation>();

            for (int i = 0; i < animations.Length; i++)
            {
                if (animations[i].id == "elarged")
                {
                    enlargedCurve = animations[i].easeCurve;
                }
                else if (animations[i].id == "cutdown")
                {
                    cutdownCurve = animations[i].easeCurve;
                }
            }
        }


        public void HandleGetMatchTournaments(GetMatchTournamentsResponse response)
        {
            // The join path needs both the armed flag and a response. With the flag set but no
            // response, control falls to the null check below.
            if (isInHomePageToJoinTournament && response != null)
            {
                HandleInHomePageJoinedTournament(response);
            }
            else
            {
                // 如果响应为空，则弹出加载页面并退出比赛页面
                if (response == null)
                {
                    // A missing response or a missing current tournament ends the flow the same
                    // way: the loading page is popped and MatchPage is told to exit.
                    CustomDebug.DebugLogWarning("response of get match tournament is null.");
                    MgrSingleton<PageManager>.instance.PopLoadingPage();
                    MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "exitPageInTournament");
                    return;
                }

                if (currentTournament == null)
                {
                    CustomDebug.DebugLogWarning("current tournament is null.");
                    MgrSingleton<PageManager>.instance.PopLoadingPage();
                    MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "exitPageInTournament");
                    return;
                }

                // 遍历响应中的所有赛事
                for (int i = 0; i < response.Tournaments.Count; i++)
                {
                    if (response.Tournaments[i] == null)
                    {
                        CustomDebug.DebugLogWarning("response of tournament " + i + " is null");
                        MgrSingleton<PageManager>.instance.PopLoadingPage();
                        MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "exitPageInTournament");
                        continue;
                    }

                    // 如果赛事定义ID匹配，则更新当前赛事
                    if (currentTournament.TournamentDefinitionID == response.Tournaments[i].TournamentDefinitionID)
                    {
                        currentTournament = response.Tournaments[i];

                        MgrSingleton<PageManager>.instance.PopLoadingPage();
                        MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "exitPageInTournament");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Every non-null entry whose definition id equals the armed id is processed in turn. Each
        /// becomes the current tournament, gets its elapsed minutes computed, and then either
        /// triggers an account request or goes through the late-join and suspension checks before
        /// the sign-up page opens.
        /// </summary>
        private void HandleInHomePageJoinedTournament(GetMatchTournamentsResponse response)
        {
            // Stays 0 unless a match is found running, which keeps the late-join check below from
            // firing. It is declared outside the loop, so a later matching entry that is not
            // running reuses the earlier value.
            long configPassTime = 0;
            for (int i = 0; i < response.Tournaments.Count; i++)
            {
                if (response.Tournaments[i] != null && response.Tournaments[i].TournamentDefinitionID == joinedTournamentDefinitionID)
                {
                    SetCurrentTournament(response.Tournaments[i]);

                    // 计算当前经过很时间
                    Match matchProfile = response.Tournaments[i].MatchProfile;
                    // Elapsed time is computed only while both the event state and the match
                    // period are Running.
                    if (matchProfile != null && matchProfile.State == EventState.EventState_Running && matchProfile.MatchPeriod == MatchPeriod.MatchPeriod_Running)
                    {
                        switch (matchProfile.Stage)
                        {
                            case EventStage.EventStage_RegularTimeFirstHalf:
                                // Elapsed minutes are the current UTC time minus the period start
                                // time minus the server time offset, truncated toward zero. For
                                // example, 20.7 minutes with a zero offset gives 20.
                                TimeSpan passTime = DateTime.UtcNow - common.LongToDateTime(matchProfile.MatchPeriodTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
                                configPassTime = (long)passTime.TotalMinutes;
                                break;

                            case EventStage.EventStage_RegularTimeSecondHalf:
                                // 记时取服务器时间，介绍时间取本地时间差，这造成了许多时区问题
                                var startTime = common.LongToDateTime(matchProfile.MatchPeriodTime);
                                // The start time is measured the same way as in the first half. A
                                // result of 36 minutes later exceeds the threshold of 35, and the
                                // player is refused.
                                TimeSpan distance = DateTime.UtcNow - startTime.ToUniversalTime() - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
                                configPassTime = (long)distance.TotalMinutes;
                                break;

                            default:
                                // This fixed value cannot trigger the late-join prompt, because
                                // that check also requires the second-half stage.
                                configPassTime = 45;
                                break;
                        }
                    }

                    // A player who has already joined skips every sign-up check; the account is
                    // requested by match id and tournament id.
                    if (response.Tournaments[i].IsJoined)
                    {
                        // 获取指定赛事账户
                        MgrSingleton<TournamentManager>.instance.RequestGetTournamentAccount(response.Tournaments[i].MatchID, response.Tournaments[i].TournamentID);
                    }
                    else
                    {
                        // Joining is refused only in the second half after more than 35 elapsed
                        // minutes; exactly 35 still passes. Closing the prompt pops the loading
                        // page.
                        if (response.Tournaments[i].MatchProfile != null && response.Tournaments[i].MatchProfile.Stage == EventStage.EventStage_RegularTimeSecondHalf && configPassTime > 35)
                        {
                            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@joinTournamentFailedTxt2",
                                  0, "@confirm", string.Empty, false, null, null, null, () =>
                                  {
                                      MgrSingleton<PageManager>.instance.PopLoadingPage();
                                  });
                        }
                        // 判断是否有足球赛事低水
                        else if (response.Tournaments[i].MatchProfile != null && (response.Tournaments[i].MatchProfile.MarketState == GameMarketState.MarketState_Suspended
                        || response.Tournaments[i].MatchProfile.MarketState == GameMarketState.MarketState_ManulSuspended))
                        {
                            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@joinTournamentFailedTxt1",
                                  0, "@confirm", string.Empty, false, null, null, null, () =>
                                  {
                                      MgrSingleton<PageManager>.instance.PopLoadingPage();
                                  });
                        }
                        else
                        {
                            // The page is created from its prefab before it is pushed, so the push
                            // finds an existing instance.
                            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SignUpTournamentPage>("SignUpTournamentPage", false, true);
                            MgrSingleton<PageManager>.instance.pushPage("SignUpTournamentPage");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示红点
        /// </summary>
        public void DisplayPushPages()
        {
            // Unlike the solo-match manager, this toggles only the inbox page, not the rank-change
            // notice.
            MgrSingleton<PageManager>.instance.refreshPage("InboxPage", "showInboxPage");
        }

        public void HidePushPages()
        {
            // Mirrors DisplayPushPages by sending the hide message to the same inbox page.
            MgrSingleton<PageManager>.instance.refreshPage("InboxPage", "hideInboxPage");
        }
        #endregion

    }
}
