/*
 * Runs one tournament card in a list: it fills in team names, logos, entry fee, prize pool or
 * final ranking from curTournament and its MatchProfile, and keeps the match clock and score up to
 * date. onInit registers named actions. onEnter subscribes to page-refresh messages, starts
 * per-frame updates, requests the member list and builds the UI through InitData; onExit undoes
 * the subscription and the updates. Named actions arrive through onFunction or as the second
 * parameter of a UMSG_PAGE_REFRESH message; a name with no action is read as the tag of the card
 * to focus. onExecute calls CalculateMatchTime every frame until the match finishes, throttled by
 * the shared timer.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The XLua Hotfix attribute lets this class's methods be replaced from Lua at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TournamentContent : BasePage
    {
        /// <summary>
        /// Position of this card among its siblings; OnReceiveMessage compares it, as a string,
        /// with an incoming function name to decide whether this card is the focused one, and
        /// InitData treats tag 0 as focused from the start.
        /// </summary>
        public int tag;
        /// <summary>
        /// Must agree with TournamentManager.IsInMyJoinedTournamentPage, or focus messages are
        /// ignored by this card.
        /// </summary>
        public bool isMyJoined;
        public Tournament curTournament;
        public Match curMatchData;

        private TournamentRankingItem selfRanking;
        private Text matchTimeText;
        private Text matchScoreText;
        private Text matchStatusText;
        private Text entryText;
        private GameObject ball;
        private GameObject clock;
        private List<UserBasicProfile> membersInfo;
        private RectTransform curTransform;
        /// <summary>
        /// Filled by common.CalculateMatchTime; RefreshNotJoinedUI and OnEntry compare it with 35
        /// in the second half to close joining.
        /// </summary>
        private long runningTime;
        private long seconds;
        /// <summary>
        /// Shared throttle for CalculateMatchTime: it triggers at 1 second while the match runs and
        /// at 600 seconds otherwise.
        /// </summary>
        private float timer;
        private GameObject hotImage;
        private GameObject activityImage;
        /// <summary>
        /// Maps action names to handlers so that onFunction and OnReceiveMessage can dispatch by
        /// string.
        /// </summary>
        private Dictionary<string, Action> functionActions = new Dictionary<string, Action>();

        /// <summary>
        /// The first registration of a name wins; registering the same name again is silently
        /// ignored and does not replace the handler.
        /// </summary>
        private void RegisterFuncAction(string tag, Action funcCallback)
        {
            if (functionActions.ContainsKey(tag))
            {
                return;
            }
            functionActions.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for unknown names, and both callers treat null as "not one of my actions".
        /// </summary>
        private Action GetFuncAction(string tag)
        {
            Action action = null;
            bool found = functionActions.TryGetValue(tag, out action);
            return found ? action : null;
        }

        /// <summary>
        /// curTournament must already be set, because the members-refresh key embeds its
        /// TournamentDefinitionID, e.g. "refreshMembersInfo_7", so each card only reacts to the
        /// member list of its own tournament.
        /// </summary>
        public override void onInit()
        {
            RegisterFuncAction("onEntry", OnEntry);
            RegisterFuncAction("exitPage", ExitPage);
            RegisterFuncAction("refreshMembersInfo_" + curTournament.TournamentDefinitionID, RefreshMembersInfo);
        }

        /// <summary>
        /// The handler is registered before the member request goes out, so a refresh message sent
        /// in reply can reach this page.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            RegUpdate();
            MgrSingleton<TournamentManager>.instance.RequestGetTournamentMembers(curTournament.MatchID, curTournament.TournamentDefinitionID, curTournament.TournamentID);
            // InitData runs last and is where curMatchData and all UI references are first
            // assigned.
            InitData();
        }

        /// <summary>
        /// Called every frame after RegUpdate. Once the match state is Finished, the clock and
        /// score stop updating.
        /// </summary>
        public override void onExecute()
        {
            if (curTournament != null && curMatchData.State != EventState.EventState_Finished)
            {
                CalculateMatchTime();
            }
        }

        public override void onExit()
        {
            UnRegUpdate();
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        /// <summary>
        /// Unknown names are a no-op.
        /// </summary>
        public override void onFunction(string name)
        {
            Action action = GetFuncAction(name);
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Looks up every UI node once, resets the card to a "not joined, no members" look and then
        /// calls RefreshUI, which switches on the parts that apply.
        /// </summary>
        private void InitData()
        {
            // Starting at 600 makes both thresholds in CalculateMatchTime (1 and 600) trip on the
            // first frame, so the clock or countdown text appears at once rather than after the
            // first interval.
            timer = 600f;
            curMatchData = curTournament.MatchProfile;
            hotImage = getVarNode("hotImage");
            activityImage = getVarNode("activityImage");
            matchTimeText = this.getVar<Text>("matchTime");
            matchScoreText = this.getVar<Text>("matchScore");
            matchStatusText = this.getVar<Text>("matchStatus");
            entryText = this.getVar<Text>("entryText");
            ball = getVarNode("ball");
            clock = getVarNode("clock");

            // Rewardable tournaments label the pool with the "@prize" text; the others use
            // "@prizePool".
            if (curTournament.DefinitonNode.TournamentRewardable)
            {
                this.getVar<Text>("poolDesc").text = LanguageController.GetString("@prize");
            }
            else
            {
                this.getVar<Text>("poolDesc").text = LanguageController.GetString("@prizePool");
            }

            this.getVar<Text>("leagueName").text = common.HandleStringLength(curMatchData.CompetitionName, 30);
            this.getVar<Text>("homeTeamName").text = common.HandleStringLength(curMatchData.HomeTeamName, 20);
            this.getVar<Text>("awayTeamName").text = common.HandleStringLength(curMatchData.AwayTeamName, 20);

            // curTransform stays null when the prefab has no Container node, and the scale tweens
            // below and in OnReceiveMessage use it.
            if (getVarNode("Container") != null)
            {
                curTransform = getVarNode("Container").GetComponent<RectTransform>();
            }

            membersInfo = new List<UserBasicProfile>();

            // Card 0 starts full size and clickable; every other card has its entry button
            // disabled until a focus message selects it.
            if (tag == 0)
            {
                curTransform.DOScale(Vector2.one, 0.2f).SetEase(Ease.InQuart);
                getVarNode("onEntry").GetComponent<Button>().enabled = true;
            }
            else
            {
                getVarNode("onEntry").GetComponent<Button>().enabled = false;
            }

            // Avatar slots are numbered 1 to 6; InitMembersInfo turns on as many as there are
            // members.
            for (int index = 1; index < 7; index++)
            {
                getVarNode("avatar" + index).SetActive(false);
            }

            getVarNode("members").SetActive(false);
            getVarNode("hotImage").SetActive(false);
            getVarNode("joinedImage").SetActive(false);
            getVarNode("notJoinedImage").SetActive(true);
            getVarNode("canNotJoinedImage").SetActive(true);

            // runningTime must be computed before RefreshUI, because RefreshNotJoinedUI decides
            // whether joining has closed from it.
            common.CalculateMatchTime(curMatchData, out runningTime, out seconds);
            RefreshUI();
        }

        /// <summary>
        /// Chooses the joined or not-joined look, then tags, logos and fee, then the clock. It then
        /// shows final results only when the match has finished and the tournament is settled or
        /// cancelled. Every other case, including a finished match whose tournament is still open,
        /// shows the prize-pool panel.
        /// </summary>
        private void RefreshUI()
        {
            if (curTournament == null)
            {
                return;
            }

            if (curTournament.IsJoined)
            {
                RefreshJoinedUI();
            }
            else
            {
                RefreshNotJoinedUI();
            }

            RefreshTag();
            RefreshImageAndEntryFee();
            CalculateMatchTime();

            if (curMatchData.State == EventState.EventState_Finished)
            {
                if (curTournament.State == TournamentState.Tournament_Settled || curTournament.State == TournamentState.Tournament_Cancelled)
                {
                    RefreshFinishedData();
                }
                else
                {
                    RefreshNotFinishedData();
                }
            }
            else
            {
                RefreshNotFinishedData();
            }
        }

        /// <summary>
        /// Promo type 4 shows the hot badge, 3 or 5 show the activity badge, and any other value
        /// hides both.
        /// </summary>
        private void RefreshTag()
        {
            bool showHot;
            bool showActivity;
            int promoType = curTournament.DefinitonNode.Definition.PromoType;

            if (promoType == 4)
            {
                showHot = true;
                showActivity = false;
            }
            else if (promoType == 3 || promoType == 5)
            {
                showHot = false;
                showActivity = true;
            }
            else
            {
                showHot = false;
                showActivity = false;
            }

            if (hotImage != null)
            {
                hotImage.SetActive(showHot);
            }
            if (activityImage != null)
            {
                activityImage.SetActive(showActivity);
            }
        }

        /// <summary>
        /// The status badges are switched only when the joinedImage node exists.
        /// </summary>
        private void RefreshJoinedUI()
        {
            if (getVarNode("joinedImage") != null)
            {
                getVarNode("joinedImage").SetActive(true);
                getVarNode("notJoinedImage").SetActive(false);
                getVarNode("canNotJoinedImage").SetActive(false);
            }

            // A joined user with a positive account balance sees the play label. A missing account
            // or a zero balance gives the view label.
            if (curTournament.TournamentAccount != null && curTournament.TournamentAccount.Balance > 0d)
            {
                entryText.text = LanguageController.GetString("@tournamentPlayTxt");
            }
            else
            {
                entryText.text = LanguageController.GetString("@viewBtnTxt");
            }
        }

        /// <summary>
        /// The checks run in this order: a suspended market (automatic or manual) wins over the
        /// second-half rule. So a suspended match in the second half shows the suspended text, not
        /// the closed text. Only the open case checks that joinedImage exists before switching
        /// badges.
        /// </summary>
        private void RefreshNotJoinedUI()
        {
            if (curMatchData.MarketState == GameMarketState.MarketState_Suspended || curMatchData.MarketState == GameMarketState.MarketState_ManulSuspended)
            {
                getVarNode("joinedImage").SetActive(false);
                getVarNode("notJoinedImage").SetActive(false);
                getVarNode("canNotJoinedImage").SetActive(true);
                entryText.text = LanguageController.GetString("@suspTxt");
            }
            else if (curMatchData.Stage == EventStage.EventStage_RegularTimeSecondHalf && runningTime > 35L)
            {
                getVarNode("joinedImage").SetActive(false);
                getVarNode("notJoinedImage").SetActive(false);
                getVarNode("canNotJoinedImage").SetActive(true);
                entryText.text = LanguageController.GetString("@closedTxt");
            }
            else
            {
                if (getVarNode("joinedImage") != null)
                {
                    getVarNode("joinedImage").SetActive(false);
                    getVarNode("notJoinedImage").SetActive(true);
                    getVarNode("canNotJoinedImage").SetActive(false);
                }
                entryText.text = LanguageController.GetString("@joinTournamentTxt");
            }
        }

        private void RefreshImageAndEntryFee()
        {
            // Each logo is loaded by ID, e.g. "Textures/TeamLogo/country_44" for country 44, and
            // falls back to a default sprite when common.GetSprite returns null.
            Sprite leagueSprite = common.GetSprite("Textures/TeamLogo/country_" + curMatchData.CountryID.ToString());
            if (leagueSprite == null)
            {
                leagueSprite = common.GetSprite("Textures/TeamLogo/default");
            }

            Sprite homeSprite = common.GetSprite("Textures/TeamLogo/" + curMatchData.HomeTeamID.ToString());
            if (homeSprite == null)
            {
                homeSprite = common.GetSprite("Textures/TeamLogo/default_home");
            }

            Sprite awaySprite = common.GetSprite("Textures/TeamLogo/" + curMatchData.AwayTeamID.ToString());
            if (awaySprite == null)
            {
                awaySprite = common.GetSprite("Textures/TeamLogo/default_away");
            }

            getVarNode("leagueImage").GetComponent<Image>().sprite = leagueSprite;
            getVarNode("homeTeamLogo").GetComponent<Image>().sprite = homeSprite;
            getVarNode("awayTeamLogo").GetComponent<Image>().sprite = awaySprite;

            // Rewardable tournaments show the ticket icon next to the fee; the others show the
            // coin icon.
            bool rewardable = curTournament.DefinitonNode.TournamentRewardable;
            getVarNode("entryFeeCoinsIcon").SetActive(!rewardable);
            getVarNode("entryFeeTicketIcon").SetActive(rewardable);

            // Coin tournaments show Cost plus Fee in money format, e.g. cost 900 and fee 100 give
            // 1000. Gift tournaments show the ticket count. For any other match type the fee text
            // is left as the prefab set it.
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
            {
                this.getVar<Text>("entryFee").text = string.Format(LanguageController.GetString("@entryFeeTxt"), common.HandleMoneyFormat(curTournament.DefinitonNode.Definition.Cost + curTournament.DefinitonNode.Definition.Fee, true));
            }
            else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                this.getVar<Text>("entryFee").text = string.Format(LanguageController.GetString("@entryFeeTxt"), curTournament.DefinitonNode.Definition.JoinTicketNum);
            }
        }

        private void RefreshFinishedData()
        {
            getVarNode("finishedContainer").SetActive(true);
            getVarNode("notFinishedContainer").SetActive(false);
            matchTimeText.text = LanguageController.GetString("@FTTxt");

            string score;
            string homeScore = curMatchData.RegularHomeTeamScore;
            string awayScore = curMatchData.RegularAwayTeamScore;
            // Scores are compared as integers. The higher side gets the first colour tag and the
            // lower side the second; a draw uses the second for both, e.g. "2" and "1" colour the
            // home score with the first tag. A missing score on either side gives "- : -".
            if (string.IsNullOrEmpty(homeScore) || string.IsNullOrEmpty(awayScore))
            {
                score = "- : -";
            }
            else if (int.Parse(homeScore) > int.Parse(awayScore))
            {
                score = "<color=#1FFE00FF>" + homeScore + "</color>:<color=#DEC8FFFF>" + awayScore + "</color>";
            }
            else if (int.Parse(homeScore) < int.Parse(awayScore))
            {
                score = "<color=#DEC8FFFF>" + homeScore + "</color>:<color=#1FFE00FF>" + awayScore + "</color>";
            }
            else
            {
                score = "<color=#DEC8FFFF>" + homeScore + "</color>:<color=#DEC8FFFF>" + awayScore + "</color>";
            }
            matchScoreText.text = score;

            selfRanking = curTournament.SelfRanking;
            getVarNode("theFirstRanking").SetActive(false);
            getVarNode("theSecondRanking").SetActive(false);
            getVarNode("theThirdRanking").SetActive(false);
            getVarNode("theOtherRanking").SetActive(false);
            getVarNode("onePrizePoolContent").SetActive(false);
            getVarNode("twoPrizePoolContent").SetActive(false);
            SetResultDetails();
        }

        /// <summary>
        /// A cancelled tournament, or a settled one where the user has no ranking or ranking 0,
        /// shows "--" with no prize. Past that point selfRanking is non-null. Ranks 1 to 3 get
        /// their own badge, and any other rank shows its number, e.g. rank 14 shows "14".
        /// </summary>
        private void SetResultDetails()
        {
            bool cancelled = curTournament.State == TournamentState.Tournament_Cancelled;
            bool settled = curTournament.State == TournamentState.Tournament_Settled;

            if (cancelled || (settled && (selfRanking == null || selfRanking.Ranking == 0L)))
            {
                getVarNode("onePrizePoolContent").SetActive(true);
                getVarNode("twoPrizePoolContent").SetActive(false);
                getVarNode("theOtherRanking").SetActive(true);
                getVarNode("onePrizeImage").SetActive(false);
                getVarNode("otherRankingImage").SetActive(true);
                this.getVar<Text>("otherRanking").text = "--";
                this.getVar<Text>("onePrizeValue").text = string.Empty;
                return;
            }

            if (!settled)
            {
                return;
            }

            if (selfRanking.Ranking == 1L)
            {
                getVarNode("theFirstRanking").SetActive(true);
            }
            else if (selfRanking.Ranking == 2L)
            {
                getVarNode("theSecondRanking").SetActive(true);
            }
            else if (selfRanking.Ranking == 3L)
            {
                getVarNode("theThirdRanking").SetActive(true);
            }
            else
            {
                getVarNode("theOtherRanking").SetActive(true);
                this.getVar<Text>("otherRanking").text = curTournament.SelfRanking.Ranking.ToString();
            }

            getVarNode("onePrizePoolContent").SetActive(true);
            getVarNode("twoPrizePoolContent").SetActive(false);

            TournamentRankingItem ranking = curTournament.SelfRanking;
            // Rewardable tournaments show a prize icon chosen by RewardIconID. An empty or "0"
            // RewardType means no prize; types "4" and "5" show the icon without an amount, and
            // every other type shows RewardAmount next to it.
            if (curTournament.DefinitonNode.TournamentRewardable)
            {
                if (string.IsNullOrEmpty(ranking.RewardType) || ranking.RewardType == "0")
                {
                    getVarNode("onePrizeImage").SetActive(false);
                    getVarNode("otherRankingImage").SetActive(true);
                }
                else
                {
                    getVarNode("onePrizeImage").SetActive(true);
                    getVarNode("otherRankingImage").SetActive(false);
                    Sprite prizeSprite = common.GetSprite("Bundle/PrizeIcon/PrizeIcon" + ranking.RewardIconID);
                    this.getVar<Image>("onePrizeImage").sprite = prizeSprite;
                    if (ranking.RewardType == "4" || ranking.RewardType == "5")
                    {
                        this.getVar<Text>("onePrizeValue").text = string.Empty;
                    }
                    else
                    {
                        this.getVar<Text>("onePrizeValue").text = ranking.RewardAmount.ToString();
                    }
                }
            }
            else if (ranking.TotalValue == 0d)
            {
                // A total value of 0 means no coin prize, so the plain ranking image is shown and
                // the amount is cleared.
                getVarNode("onePrizeImage").SetActive(false);
                getVarNode("otherRankingImage").SetActive(true);
                this.getVar<Text>("onePrizeValue").text = string.Empty;
            }
            else
            {
                getVarNode("onePrizeImage").SetActive(true);
                getVarNode("otherRankingImage").SetActive(false);
                // The coin value is truncated towards zero, not rounded, e.g. 1500.75 is shown as
                // "1500".
                this.getVar<Text>("onePrizeValue").text = ((int)ranking.TotalValue).ToString();
            }
        }

        /// <summary>
        /// Shown before results exist: a coin pool for non-rewardable tournaments, a gift icon and
        /// amount for rewardable ones.
        /// </summary>
        private void RefreshNotFinishedData()
        {
            getVarNode("finishedContainer").SetActive(false);
            getVarNode("notFinishedContainer").SetActive(true);

            if (!curTournament.DefinitonNode.TournamentRewardable)
            {
                getVarNode("CoinsPoolContent").SetActive(true);
                getVarNode("GiftPoolContent").SetActive(false);
                double poolValue = 0d;
                // If RewardTotalAmount does not parse, poolValue stays 0 and "0" is shown. "#,##0"
                // adds group separators, e.g. 1234567 becomes "1,234,567" in an English culture.
                double.TryParse(curTournament.DefinitonNode.Definition.RewardTotalAmount, out poolValue);
                this.getVar<Text>("coinsPoolValue").text = poolValue.ToString("#,##0");
            }
            else
            {
                getVarNode("CoinsPoolContent").SetActive(false);
                getVarNode("GiftPoolContent").SetActive(true);
                Sprite giftSprite = common.GetSprite("Bundle/PrizeIcon/PrizeIcon" + curTournament.DefinitonNode.Definition.RewardTotalIconID);
                this.getVar<Image>("giftIcon").sprite = giftSprite;
                getVarNode("giftIconCopy").SetActive(true);
                this.getVar<Image>("giftIconCopy").sprite = giftSprite;
                string totalAmount = curTournament.DefinitonNode.Definition.RewardTotalAmount;
                // The gift amount is shown as the raw definition string, with no number
                // formatting.
                this.getVar<Text>("giftValueTxt").text = string.IsNullOrEmpty(totalAmount) ? string.Empty : totalAmount;
            }
        }

        /// <summary>
        /// Called every frame from onExecute and once from RefreshUI. While the match runs it shows
        /// the ball and, once per second, refreshes the clock, stage label and live score.
        /// Otherwise it shows the clock icon, the kick-off time and a start countdown refreshed
        /// every 600 seconds. The last block can overwrite the status with the kick-off time or the
        /// suspended text.
        /// </summary>
        private void CalculateMatchTime()
        {
            if (curTournament == null)
            {
                return;
            }

            if (curMatchData.State == EventState.EventState_Running && curMatchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
            {
                ball.SetActive(true);
                clock.SetActive(false);
                // timer accumulates frame time and is reset to 0 each time it passes the
                // threshold, so the text updates about once per second however fast frames come.
                timer += Time.deltaTime;
                if (timer >= 1f)
                {
                    // This call also refreshes runningTime and seconds, which the join-closed
                    // checks read.
                    matchTimeText.text = common.CalculateMatchTime(curMatchData, out runningTime, out seconds);
                    timer = 0f;

                    // Stages not listed leave the status text unchanged.
                    switch (curMatchData.Stage)
                    {
                        case EventStage.EventStage_RegularTimeFirstHalf:
                        case EventStage.EventStage_RegularTimeSecondHalf:
                            matchStatusText.text = LanguageController.GetString("@inPlaying");
                            break;
                        case EventStage.EventStage_RegularTimeHalfTime:
                            matchStatusText.text = LanguageController.GetString("@HTTxt");
                            break;
                        case EventStage.EventStage_Finished:
                        case EventStage.EventStage_RegularTimeFinished:
                            matchStatusText.text = LanguageController.GetString("@FTTxt");
                            break;
                        case EventStage.EventStage_OverTimeFinished:
                            matchStatusText.text = LanguageController.GetString("@AETTxt");
                            break;
                        case EventStage.EventStage_PenaltyShootout:
                            matchStatusText.text = LanguageController.GetString("@PenTxt");
                            break;
                    }

                    // Live scores use HomeTeamScore and AwayTeamScore, coloured the same way as
                    // the final score; the stopped branch below uses the regular-time fields
                    // instead.
                    string liveScore;
                    string homeScore = curMatchData.HomeTeamScore;
                    string awayScore = curMatchData.AwayTeamScore;
                    if (string.IsNullOrEmpty(homeScore) || string.IsNullOrEmpty(awayScore))
                    {
                        liveScore = "- : -";
                    }
                    else if (int.Parse(homeScore) > int.Parse(awayScore))
                    {
                        liveScore = "<color=#1FFE00FF>" + homeScore + "</color>:<color=#DEC8FFFF>" + awayScore + "</color>";
                    }
                    else if (int.Parse(homeScore) < int.Parse(awayScore))
                    {
                        liveScore = "<color=#DEC8FFFF>" + homeScore + "</color>:<color=#1FFE00FF>" + awayScore + "</color>";
                    }
                    else
                    {
                        liveScore = "<color=#DEC8FFFF>" + homeScore + "</color>:<color=#DEC8FFFF>" + awayScore + "</color>";
                    }
                    matchScoreText.text = liveScore;
                }
            }
            else
            {
                // A stopped period shows the regular-time result. Any other non-running case, such
                // as before kick-off, shows the "vs" label.
                if (curMatchData.MatchPeriod == MatchPeriod.MatchPeriod_Stopped)
                {
                    string finalScore;
                    string homeScore = curMatchData.RegularHomeTeamScore;
                    string awayScore = curMatchData.RegularAwayTeamScore;
                    if (string.IsNullOrEmpty(homeScore) || string.IsNullOrEmpty(awayScore))
                    {
                        finalScore = "- : -";
                    }
                    else if (int.Parse(homeScore) > int.Parse(awayScore))
                    {
                        finalScore = "<color=#1FFE00FF>" + homeScore + "</color>:<color=#DEC8FFFF>" + awayScore + "</color>";
                    }
                    else if (int.Parse(homeScore) < int.Parse(awayScore))
                    {
                        finalScore = "<color=#DEC8FFFF>" + homeScore + "</color>:<color=#1FFE00FF>" + awayScore + "</color>";
                    }
                    else
                    {
                        finalScore = "<color=#DEC8FFFF>" + homeScore + "</color>:<color=#DEC8FFFF>" + awayScore + "</color>";
                    }
                    matchScoreText.text = finalScore;
                }
                else
                {
                    matchScoreText.text = "<color=#DEC8FFFF>" + LanguageController.GetString("@vsTxt") + "</color>";
                }

                ball.SetActive(false);
                clock.SetActive(true);
                // The kick-off time is converted from the stored value to local time and shown as
                // 24-hour "HH:mm".
                matchStatusText.text = common.LongToDateTime(curMatchData.MatchTime).ToLocalTime().ToString("HH:mm");

                timer += Time.deltaTime;
                if (timer >= 600f)
                {
                    timer = 0f;
                    // Time left until kick-off, corrected by the server time offset. For example,
                    // 2.5 hours left gives hours 2 and the hours text; 45 minutes gives hours 0
                    // and minutes 45; a kick-off already past gives zero or negative parts and the
                    // "@aboutToBegin" text.
                    TimeSpan remaining = common.LongToDateTime(curMatchData.MatchTime) - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
                    int hours = (int)remaining.TotalHours;
                    int minutes = remaining.Minutes;
                    if (hours > 0)
                    {
                        matchTimeText.text = string.Format(LanguageController.GetString("@tournamentStartTime"), hours);
                    }
                    else if (minutes > 0)
                    {
                        matchTimeText.text = string.Format(LanguageController.GetString("@tournamentStartTime2"), minutes);
                    }
                    else
                    {
                        matchTimeText.text = LanguageController.GetString("@aboutToBegin");
                    }
                }

                // A finished match always overrides the countdown with the full-time label.
                if (curMatchData.State == EventState.EventState_Finished)
                {
                    matchTimeText.text = LanguageController.GetString("@FTTxt");
                }
            }

            // Checked on every call, after both branches. A finished match shows its kick-off time
            // as status; otherwise a suspended market replaces the status with the suspended text.
            if (curMatchData.State == EventState.EventState_Finished || curMatchData.Stage == EventStage.EventStage_Finished)
            {
                matchStatusText.text = common.LongToDateTime(curMatchData.MatchTime).ToLocalTime().ToString("HH:mm");
            }
            else if (curMatchData.MarketState == GameMarketState.MarketState_Suspended || curMatchData.MarketState == GameMarketState.MarketState_ManulSuspended)
            {
                matchStatusText.text = LanguageController.GetString("@suspendedTxt");
            }
        }

        /// <summary>
        /// Expects msgParams[0] to be the target page name and msgParams[1] the function name, and
        /// ignores messages for other pages. A registered action name is run. Any other name,
        /// except a members refresh meant for another tournament, is a focus message: the card
        /// whose tag matches scales to full size and enables its entry button, and the others
        /// shrink to 0.8 and disable it.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg != eUIMessage.UMSG_PAGE_REFRESH || msgParams == null || msgParams.Length <= 1)
            {
                return;
            }

            string pageName = msgParams[0] as string;
            string funcName = msgParams[1] as string;
            if (string.IsNullOrEmpty(pageName) || pageName != mPageName)
            {
                return;
            }

            // Example: "refreshMembersInfo_42" on a card whose key is "refreshMembersInfo_7" finds
            // no action, and its prefix stops it from being read as a focus message.
            string funcPrefix = funcName.Split('_')[0];
            Action action = GetFuncAction(funcName);
            if (action != null)
            {
                action();
            }
            else if (funcPrefix != "refreshMembersInfo")
            {
                bool inMyJoinedPage = MgrSingleton<TournamentManager>.instance.IsInMyJoinedTournamentPage;
                // Focus changes apply only when this card belongs to the same list, joined or all,
                // that the manager says is currently showing.
                if ((isMyJoined && inMyJoinedPage) || (!isMyJoined && !inMyJoinedPage))
                {
                    if (funcName == tag.ToString())
                    {
                        // The button is switched only when the tween completes, so it cannot be
                        // tapped halfway through the scale.
                        curTransform.DOScale(Vector2.one, 0.2f).OnComplete(() =>
                        {
                            getVarNode("onEntry").GetComponent<Button>().enabled = true;
                        });
                    }
                    else
                    {
                        curTransform.DOScale(Vector2.one * 0.8f, 0.2f).OnComplete(() =>
                        {
                            getVarNode("onEntry").GetComponent<Button>().enabled = false;
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Runs only once TournamentManager has stored members for this definition ID; until then
        /// the avatar row stays hidden.
        /// </summary>
        private void RefreshMembersInfo()
        {
            if (MgrSingleton<TournamentManager>.instance.AllTournamentMembersMap.ContainsKey(curTournament.TournamentDefinitionID))
            {
                membersInfo = MgrSingleton<TournamentManager>.instance.AllTournamentMembersMap[curTournament.TournamentDefinitionID].Members;
                InitMembersInfo();
            }
        }

        private void InitMembersInfo()
        {
            var definition = curTournament.DefinitonNode.Definition;

            if (membersInfo.Count > 0)
            {
                for (int index = 0; index < membersInfo.Count; index++)
                {
                    // Only the first six members get an avatar, matching the six slots hidden in
                    // InitData.
                    if (index < 6)
                    {
                        getVarNode("avatar" + (index + 1)).SetActive(true);
                        common.setChatAvatar(this.getVar<Image>("avatar" + (index + 1)), membersInfo[index].AvatarCustomization, membersInfo[index].AvatarID);
                    }
                }

                getVarNode("members").SetActive(true);

                // The displayed count comes from MemberCount, not the length of the list, which
                // may hold fewer entries than the tournament has members. Counts above 9999, e.g.
                // 12000, show "9999+".
                int memberCount = MgrSingleton<TournamentManager>.instance.AllTournamentMembersMap[curTournament.TournamentDefinitionID].MemberCount;
                if (memberCount > 9999)
                {
                    this.getVar<Text>("membersCount").text = "9999+";
                }
                else
                {
                    this.getVar<Text>("membersCount").text = memberCount.ToString();
                }

                if (memberCount >= definition.MinimumClients && definition.ClientPerRoomLimit < 999999)
                {
                    this.getVar<Text>("minPlayerDesc").text = LanguageController.GetString("@memberfull");
                    return;
                }
            }

            // A limit of 999999 or more counts as "no cap" here too, so the text shows the minimum
            // player count.
            if (definition.ClientPerRoomLimit >= 999999)
            {
                this.getVar<Text>("minPlayerDesc").text = string.Format(LanguageController.GetString("@minPlayers"), definition.MinimumClients.ToString());
            }
            else
            {
                this.getVar<Text>("minPlayerDesc").text = string.Format(LanguageController.GetString("@minPlayers2"), definition.ClientPerRoomLimit.ToString());
            }
        }

        /// <summary>
        /// onExit runs first, so the update hook and message handler are removed before the page is
        /// destroyed.
        /// </summary>
        private void ExitPage()
        {
            onExit();
            onDestroy();
        }

        /// <summary>
        /// Hides the list's pointer hint and records this tournament as the current one, then acts.
        /// A joined user triggers a request for the tournament account. A second-half match past
        /// the running-time limit or a suspended market shows a failure prompt; the second-half
        /// check comes first here. Otherwise the sign-up page is created and pushed.
        /// </summary>
        private void OnEntry()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "hideFingerObj", new object[0]);
            MgrSingleton<DRAROVOTournamentManager>.instance.SetCurrentTournament(curTournament);

            if (curTournament.IsJoined)
            {
                MgrSingleton<TournamentManager>.instance.RequestGetTournamentAccount(curTournament.MatchID, curTournament.TournamentID);
            }
            else if (curMatchData.Stage == EventStage.EventStage_RegularTimeSecondHalf && runningTime > 35L)
            {
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@joinTournamentFailedTxt2", 0f, "@confirm", "@cancel", false, null, null, null, null);
            }
            else if (curMatchData.MarketState == GameMarketState.MarketState_Suspended || curMatchData.MarketState == GameMarketState.MarketState_ManulSuspended)
            {
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@joinTournamentFailedTxt1", 0f, "@confirm", "@cancel", false, null, null, null, null);
            }
            else
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<SignUpTournamentPage>("SignUpTournamentPage", false, true);
                MgrSingleton<PageManager>.instance.pushPage("SignUpTournamentPage");
            }
        }

        /// <summary>
        /// Public entry point that re-runs the full refresh after the tournament or match data
        /// changes.
        /// </summary>
        public void RefreshPage()
        {
            RefreshUI();
        }
    }
}
