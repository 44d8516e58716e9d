/*
 * Fills one row of a match list for a `Match`: team names, logos, scores, start time, participant
 * count, jackpot, joined and red-dot markers, and status texts, and keeps a live minute clock
 * while the match runs. `OnEnter` stores the match, updates the clock at once, then calls
 * `RefreshContents`, which reads several manager singletons keyed by `MatchID` and picks a layout
 * by the match state. `Update` re-runs the clock every frame, but texts are only rewritten about
 * once a second, and only while both the match state and its period are running. A click asks
 * `TradingManager` for the game runner. `DoSwithTab` plays the scale tween used when list tabs
 * change.
 */
using DG.Tweening;
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The xLua `Hotfix` attribute lets this class's methods be replaced by Lua code at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class MatchContentBar : SVItemBarBase
    {

        /// <summary>
        /// These objects are switched on and off by `RefreshContents`, `RefreshJackpot` and the
        /// clock. Their state stays as last set until one of those calls changes it.
        /// </summary>
        [SerializeField] GameObject objJoinedIcon;
        [SerializeField] GameObject objRunningBG;
        [SerializeField] GameObject objOpenBG;
        [SerializeField] GameObject objJackpot;
        [SerializeField] GameObject objBall;
        /// <summary>
        /// Shown only when the list type is `MyGame` and the claimable map holds true for this
        /// match.
        /// </summary>
        [SerializeField] GameObject redDot;

        //tween
        [SerializeField] RectTransform objRectTransform;
        [SerializeField] Image homeLogo;
        [SerializeField] Image awayLogo;
        [SerializeField] Text homeName;
        [SerializeField] Text awayName;
        [SerializeField] Text homeScore;
        [SerializeField] Text awayScore;
        [SerializeField] Text matchTime;
        [SerializeField] Text matchStartTime;
        [SerializeField] Text matchStatus;
        [SerializeField] Text matchParticipants;
        [SerializeField] Text jackpotValueText;
        [SerializeField] Text vsText;
        [SerializeField] Text runningStateText;
        [SerializeField] Button btnOnClick;
        /// <summary>
        /// `RefreshContents` recolours these three gradients: `topColor`/`bottomColor` while
        /// running, and a flat `defaultColor` in every other state.
        /// </summary>
        [SerializeField] Gradient vsTextGradient;
        [SerializeField] Gradient matchTimeTextGradient;
        [SerializeField] Gradient matchStatusTextGradient;
        /// <summary>
        /// The match currently shown. It is assigned by `OnEnter` and `RefreshContents`, and read
        /// by the clock, the click handler and `RefreshJackpot`.
        /// </summary>
        private Match _matchData;
        /// <summary>
        /// The colours are built in `Awake`. `winTeamColor` marks the leading side's score, and the
        /// losing side or a draw gets white.
        /// </summary>
        Color winTeamColor;
        Color defaultColor;
        Color topColor;
        Color bottomColor;
        /// <summary>
        /// Elapsed minutes in the current period, truncated to a whole number by the `long` cast in
        /// `UpdateMatchTime`.
        /// </summary>
        long runningTime;
        /// <summary>
        /// Seconds since the last clock rewrite. Starting at 1.1 makes the next `UpdateMatchTime`
        /// call pass the one-second check immediately.
        /// </summary>
        float timer;
        /// <summary>
        /// Logos cached from the last refresh; a default sprite is used when no team logo is found.
        /// </summary>
        Sprite homeSprite;
        Sprite awaySprite;
        public Match MatchData
        {
            get
            {
                return _matchData;
            }
            set
            {
                _matchData = value;
            }
        }

        /// <summary>
        /// Runs the base setup, then prepares the timer and colours, localises the authored texts
        /// and wires the button.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            // A value above 1 so the first clock update after creation draws at once instead of
            // waiting a second.
            timer = 1.1f;
            // Channels are given as 0–255 values divided by 255 to fit Unity's 0–1 colour range.
            winTeamColor = new Color(31f / 255f, 254f / 255f, 0f / 255f);
            defaultColor = new Color(222f / 255, 200f / 255, 1f, 1f);
            topColor = new Color(1f, 252f / 255, 165f / 255, 1f);
            bottomColor = new Color(1f, 174f / 255, 0f, 1);

            // Runs before any match is shown, so only the texts authored in the prefab are
            // localised here. Values set later by the refresh methods are not passed through this
            // step.
            _initTexts();

            if (btnOnClick != null)
            {
                // Clearing runtime listeners first keeps `OnClick` from being registered more than
                // once on this button.
                btnOnClick.onClick.RemoveAllListeners();
                btnOnClick.onClick.AddListener(OnClick);
            }
        }
    
        /// <summary>
        /// Entry point for showing a match. It must be called before `Update` can draw anything,
        /// because the clock does nothing while `MatchData` is null.
        /// </summary>
        public void OnEnter(Match matchData)
        {
            // Resetting the timer above 1 forces the clock text to refresh on this call rather
            // than up to a second later.
            timer = 1.1f;
            MatchData = matchData;
            // The clock runs before `RefreshContents`. For a running match, the minute text is set
            // here, and the `Running` branch of `RefreshContents` leaves `matchTime` and the ball
            // untouched.
            UpdateMatchTime();
            RefreshContents(matchData);
        }

        /// <summary>
        /// Called by Unity every frame while the row is active; the one-second throttle lives
        /// inside `UpdateMatchTime`.
        /// </summary>
        void Update()
        {
            UpdateMatchTime();
        }

        /// <summary>
        /// Treats each child `Text`'s current content as a language key and replaces it with the
        /// string `LanguageController` returns for it.
        /// </summary>
        void _initTexts()
        {
            Text[] texts = _trans.GetComponentsInChildren<Text>();
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i].text = LanguageController.GetString(texts[i].text);
            }
        }

        /// <summary>
        /// Asks `TradingManager` for the game runner of this match unless the match is abandoned or
        /// cancelled. The button sound plays in every case.
        /// </summary>
        void OnClick()
        {
            if (MatchData.State != EventState.EventState_Abandoned && MatchData.State != EventState.EventState_Cancelled)
            {
                MgrSingleton<TradingManager>.instance.RequestGetGameRunner(MatchData.MatchID);
            }
            AudioController.Instance.SoundPlay("globalButton");
        }

        /// <summary>
        /// Writes the minute clock, ball icon and period label. It only works when the state is
        /// `Running` and the period is `Running`. Otherwise it returns without touching the timer,
        /// so the next qualifying frame updates at once.
        /// </summary>
        void UpdateMatchTime()
        {
            if (MatchData != null)
            {
                if (MatchData.State == EventState.EventState_Running)
                {
                    if (MatchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
                    {
                        // Time accumulates here only while both running checks hold, which gives
                        // roughly one rewrite per second.
                        timer += Time.deltaTime;
                        if (timer >= 1)
                        {
                            // Each stage either shows a live minute with the ball visible, or
                            // clears the minute and shows a localised break or end label with the
                            // ball hidden.
                            switch (MatchData.Stage)
                            {
                                case EventStage.EventStage_RegularTimeFirstHalf:
                                    // The ball is only switched on when it is off, so the
                                    // per-second update does not call `SetActive` needlessly.
                                    if (!objBall.activeSelf)
                                        {
                                            objBall.SetActive(true);
                                        }
                                        // Elapsed time is the current UTC time minus the period
                                        // start, further reduced by `GeneralDataManager`'s server
                                        // time span, then cast to whole minutes. For example, 30.7
                                        // minutes becomes 30 and shows "30'".
                                        runningTime = (long)(DateTime.UtcNow - common.LongToDateTime(MatchData.MatchPeriodTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalMinutes;
                                        // From minute 45 onward, the first half shows "45+"
                                        // instead of a number.
                                        if (runningTime >= 45)
                                        {
                                            matchTime.text = "45+";
                                        }
                                        else
                                        {
                                            matchTime.text = runningTime + "'";
                                        }
                                        runningStateText.text = string.Empty;
                                        break;
                                    // Half time hides the clock and shows the localised `@HTTxt`
                                    // label.
                                    case EventStage.EventStage_RegularTimeHalfTime:
                                        objBall.SetActive(false);
                                        matchTime.text = string.Empty;
                                        runningStateText.text = LanguageController.GetString("@HTTxt");
                                        break;
                                    case EventStage.EventStage_RegularTimeSecondHalf:
                                        if (!objBall.activeSelf)
                                        {
                                            objBall.SetActive(true);
                                        }
                                        // Unlike the first half, the period start is converted
                                        // with `ToUniversalTime()` before the subtraction.
                                        runningTime = (long)(DateTime.UtcNow - common.LongToDateTime(MatchData.MatchPeriodTime).ToUniversalTime() - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalMinutes;
                                        if (runningTime >= 45)
                                        {
                                            matchTime.text = "90+";
                                        }
                                        else
                                        {
                                            // Second-half minutes are offset by 45. Twelve elapsed
                                            // minutes show "57'", and 45 or more show "90+".
                                            matchTime.text = (runningTime + 45) + "'";
                                        }
                                        runningStateText.text = string.Empty;
                                        break;
                                    // Both `Finished` stages show the same full-time label,
                                    // `@FTTxt`.
                                    case EventStage.EventStage_Finished:
                                        objBall.SetActive(false);
                                        matchTime.text = string.Empty;
                                        runningStateText.text = LanguageController.GetString("@FTTxt");
                                        break;
                                    case EventStage.EventStage_RegularTimeFinished:
                                        objBall.SetActive(false);
                                        matchTime.text = string.Empty;
                                        runningStateText.text = LanguageController.GetString("@FTTxt");
                                        break;
                                    case EventStage.EventStage_OverTimeFirstHalf:
                                        if (!objBall.activeSelf)
                                        {
                                            objBall.SetActive(true);
                                        }
                                        runningTime = (long)(DateTime.UtcNow - common.LongToDateTime(MatchData.MatchPeriodTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalMinutes;
                                        // Overtime periods cap at 15 minutes. A first-half
                                        // overtime value of 10 shows "100'" through the +90
                                        // offset, and 15 or more shows "105+".
                                        if (runningTime >= 15)
                                        {
                                            matchTime.text = "105+";
                                        }
                                        else
                                        {
                                            matchTime.text = (runningTime + 90) + "'";
                                        }
                                        runningStateText.text = string.Empty;
                                        break;
                                    case EventStage.EventStage_OverTimeHalfTime:
                                        objBall.SetActive(false);
                                        matchTime.text = string.Empty;
                                        // Overtime half time shows a fixed "105'" label rather
                                        // than a localised key.
                                        runningStateText.text = "105'";
                                        break;
                                    case EventStage.EventStage_OverTimeSecondHalf:
                                        if (!objBall.activeSelf)
                                        {
                                            objBall.SetActive(true);
                                        }
                                        runningTime = (long)(DateTime.UtcNow - common.LongToDateTime(MatchData.MatchPeriodTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalMinutes;
                                        if (runningTime >= 15)
                                        {
                                            matchTime.text = "120+";
                                        }
                                        else
                                        {
                                            // Second overtime minutes are offset by 105: 7 shows
                                            // "112'", and 15 or more shows "120+".
                                            matchTime.text = (runningTime + 105) + "'";
                                        }
                                        runningStateText.text = string.Empty;
                                        break;
                                    case EventStage.EventStage_OverTimeFinished:
                                        objBall.SetActive(false);
                                        matchTime.text = string.Empty;
                                        runningStateText.text = LanguageController.GetString("@AETTxt");
                                        break;
                                    // A shootout hides the clock and ball and shows the `@PenTxt`
                                    // label.
                                    case EventStage.EventStage_PenaltyShootout:
                                        objBall.SetActive(false);
                                        matchTime.text = string.Empty;
                                        runningStateText.text = LanguageController.GetString("@PenTxt");
                                        break;
                                }
                            // Reset only after a redraw, so the next redraw comes about one second
                            // later.
                            timer = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads `IncentiveManager.MatchJackpotMap` for this match to show or hide the jackpot
        /// value and the joined icon. A missing entry hides both and clears the value text.
        /// </summary>
        public void RefreshJackpot()
        {
            //jackpot
            if (MgrSingleton<IncentiveManager>.instance.MatchJackpotMap.ContainsKey(MatchData.MatchID))
            {
                objJackpot.SetActive(true);
                // Points are shown through an `int` cast, so any fractional part is dropped before
                // formatting.
                jackpotValueText.text = ((int)MgrSingleton<IncentiveManager>.instance.MatchJackpotMap[MatchData.MatchID].Points).ToString();
            }
            else
            {
                objJackpot.SetActive(false);
                jackpotValueText.text = string.Empty;
            }

            //joined icon
            if (MgrSingleton<IncentiveManager>.instance.MatchJackpotMap.ContainsKey(MatchData.MatchID))
            {
                // Only a `BetFlag` of exactly 1 counts as joined; any other value hides the icon.
                if (MgrSingleton<IncentiveManager>.instance.MatchJackpotMap[MatchData.MatchID].BetFlag == 1)
                {
                    objJoinedIcon.SetActive(true);
                }
                else
                {
                    objJoinedIcon.SetActive(false);
                }
            }
            else
            {
                objJoinedIcon.SetActive(false);
            }
        }

        /// <summary>
        /// Stores the match and redraws every non-clock element. Shared elements are set first,
        /// then the state switch sets the layout. The order matters: `matchStatus` from the market
        /// check can be overwritten by the state branch below.
        /// </summary>
        public void RefreshContents(Match matchData)
        {
            // Stored again here so callers can refresh without going through `OnEnter`.
            MatchData = matchData;

            //set contents
            homeName.text = common.HandleStringLength(MatchData.HomeTeamName, 20);
            // Both team names go through `common.HandleStringLength` with the same limit of 20.
            awayName.text = common.HandleStringLength(MatchData.AwayTeamName, 20);

            // The red dot is never shown outside the `MyGame` list type, whatever the claimable
            // map holds.
            if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.listType != DRAROVOSoloMatchListManager.SoloMatchListType.MyGame)
            {
                redDot.SetActive(false);
            }
            else
            {
                if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap.ContainsKey(MatchData.MatchID))
                {
                    // The dot follows the stored boolean for this match; no entry means hidden.
                    redDot.SetActive(MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap[MatchData.MatchID]);
                }
                else
                {
                    redDot.SetActive(false);
                }
            }

            // Same joined-icon rule as in `RefreshJackpot`: only a present entry with `BetFlag`
            // equal to 1 shows the icon.
            if (MgrSingleton<IncentiveManager>.instance.MatchJackpotMap.ContainsKey(MatchData.MatchID))
            {
                if (MgrSingleton<IncentiveManager>.instance.MatchJackpotMap[MatchData.MatchID].BetFlag == 1)
                {
                    objJoinedIcon.SetActive(true);
                }
                else
                {
                    objJoinedIcon.SetActive(false);
                }
            }
            else
            {
                objJoinedIcon.SetActive(false);
            }

            // Logos are loaded by team ID. When that lookup returns null, a side-specific default
            // sprite is used, so the image is never left with the previous match's logo.
            homeSprite = common.GetSprite("Textures/TeamLogo/" + MatchData.HomeTeamID);
            if (homeSprite == null)
            {
                homeSprite = common.GetSprite("Textures/TeamLogo/default_home");
            }
            awaySprite = common.GetSprite("Textures/TeamLogo/" + MatchData.AwayTeamID);
            if (awaySprite == null)
            {
                awaySprite = common.GetSprite("Textures/TeamLogo/default_away");
            }
            homeLogo.sprite = homeSprite;
            awayLogo.sprite = awaySprite;

            // Running matches get the two-tone gradient. Every other state resets all three
            // gradients to `defaultColor` for both ends.
            if (matchData.State == EventState.EventState_Running)
            {
                vsTextGradient.topColor = topColor;
                vsTextGradient.bottomColor = bottomColor;
                matchTimeTextGradient.topColor = topColor;
                matchTimeTextGradient.bottomColor = bottomColor;
                matchStatusTextGradient.topColor = topColor;
                matchStatusTextGradient.bottomColor = bottomColor;
            }
            else
            {
                vsTextGradient.topColor = defaultColor;
                vsTextGradient.bottomColor = defaultColor;
                matchTimeTextGradient.topColor = defaultColor;
                matchTimeTextGradient.bottomColor = defaultColor;
                matchStatusTextGradient.topColor = defaultColor;
                matchStatusTextGradient.bottomColor = defaultColor;
            }

            // Participant count from `SoloMatchListManager`, or "0" when the match has no entry.
            if (MgrSingleton<SoloMatchListManager>.instance.AllMatchParticipants.ContainsKey(MatchData.MatchID))
            {
                matchParticipants.text = MgrSingleton<SoloMatchListManager>.instance.AllMatchParticipants[MatchData.MatchID].ToString(); ;
            }
            else
            {
                matchParticipants.text = "0";
            }

            // The market check is skipped for finished matches. For any other state, a suspended
            // or manually suspended market shows `@suspendedTxt`, and any other market state
            // clears the status.
            if (matchData.State != EventState.EventState_Finished)
            {
                switch (matchData.MarketState)
                {
                    case GameMarketState.MarketState_Suspended:
                    case GameMarketState.MarketState_ManulSuspended:
                        matchStatus.text = LanguageController.GetString("@suspendedTxt");
                        break;
                    default:
                        matchStatus.text = string.Empty;
                        break;
                }
            }

            // Picks the layout by state. States with no case keep whatever the elements last
            // showed.
            switch (matchData.State)
            {
                case EventState.EventState_Open:
                    {
                        objBall.SetActive(false);
                        objRunningBG.SetActive(false);
                        objOpenBG.SetActive(true);
                        matchTime.text = string.Empty;
                        // `MatchTime` is converted to a `DateTime` and then to local time as hours
                        // and minutes, for example "19:30".
                        matchStartTime.text = common.LongToDateTime(MatchData.MatchTime).ToLocalTime().ToString("HH:mm");
                        homeScore.text = string.Empty;
                        awayScore.text = string.Empty;
                        vsText.text = LanguageController.GetString("@vsTxt");
                        runningStateText.text = string.Empty;
                        break;
                    }
                // Finished matches show the start time, final scores, a ":" separator and the
                // full-time label, and always clear the status text.
                case EventState.EventState_Finished:
                    {
                        objBall.SetActive(false);
                        objRunningBG.SetActive(false);
                        objOpenBG.SetActive(true);
                        matchTime.text = string.Empty;
                        matchStartTime.text = common.LongToDateTime(MatchData.MatchTime).ToLocalTime().ToString("HH:mm");
                        // Each side shows its regular-time score when one is present, and falls
                        // back to the overall score only when the regular one is null or empty.
                        if (string.IsNullOrEmpty(MatchData.RegularHomeTeamScore))
                        {
                            homeScore.text = MatchData.HomeTeamScore;
                        }
                        else
                        {
                            homeScore.text = MatchData.RegularHomeTeamScore;
                        }
                        if (string.IsNullOrEmpty(MatchData.RegularAwayTeamScore))
                        {
                            awayScore.text = MatchData.AwayTeamScore;
                        }
                        else
                        {
                            awayScore.text = MatchData.RegularAwayTeamScore;
                        }
                        vsText.text = ":";
                        runningStateText.text = LanguageController.GetString("@FTTxt");
                        matchStatus.text = string.Empty;

                        // Winner colouring uses regular-time scores only when both are present,
                        // otherwise both overall scores. Scores go through `int.Parse`, so they
                        // must be numeric strings. If neither pair is complete, the colours are
                        // left unchanged.
                        if (!string.IsNullOrEmpty(MatchData.RegularHomeTeamScore) && !string.IsNullOrEmpty(MatchData.RegularAwayTeamScore))
                        {
                            if (int.Parse(MatchData.RegularHomeTeamScore) > int.Parse(MatchData.RegularAwayTeamScore))
                            {
                                homeScore.color = winTeamColor;
                                awayScore.color = Color.white;
                            }
                            else if (int.Parse(MatchData.RegularHomeTeamScore) < int.Parse(MatchData.RegularAwayTeamScore))
                            {
                                homeScore.color = Color.white;
                                awayScore.color = winTeamColor;
                            }
                            else
                            {
                                homeScore.color = Color.white;
                                awayScore.color = Color.white;
                            }
                        }
                        else if (!string.IsNullOrEmpty(MatchData.HomeTeamScore) && !string.IsNullOrEmpty(MatchData.AwayTeamScore))
                        {
                            // Example: "2" against "1" colours the home score green and the away
                            // score white, and "1" against "1" leaves both white.
                            if (int.Parse(MatchData.HomeTeamScore) > int.Parse(MatchData.AwayTeamScore))
                            {
                                homeScore.color = winTeamColor;
                                awayScore.color = Color.white;
                            }
                            else if (int.Parse(MatchData.HomeTeamScore) < int.Parse(MatchData.AwayTeamScore))
                            {
                                homeScore.color = Color.white;
                                awayScore.color = winTeamColor;
                            }
                            else
                            {
                                homeScore.color = Color.white;
                                awayScore.color = Color.white;
                            }
                        }
                        break;
                    }
                // Cancelled matches use the same open layout as scheduled ones, with
                // `@suspendedTxt` as the status.
                case EventState.EventState_Cancelled:
                    {
                        objBall.SetActive(false);
                        objRunningBG.SetActive(false);
                        objOpenBG.SetActive(true);
                        // Set after the market check above, so this label replaces whatever that
                        // check wrote.
                        matchStatus.text = LanguageController.GetString("@suspendedTxt");
                        matchTime.text = string.Empty;
                        matchStartTime.text = common.LongToDateTime(MatchData.MatchTime).ToLocalTime().ToString("HH:mm");
                        homeScore.text = string.Empty;
                        awayScore.text = string.Empty;
                        vsText.text = LanguageController.GetString("@vsTxt");
                        runningStateText.text = string.Empty;
                        break;
                    }
                // The running layout swaps the backgrounds and shows live scores. The ball and
                // minute text are left to `UpdateMatchTime`.
                case EventState.EventState_Running:
                    {
                        // `objBall` is not touched here, so its visibility depends on the stage
                        // drawn by the clock.
                        objRunningBG.SetActive(true);
                        objOpenBG.SetActive(false);
                        matchStartTime.text = string.Empty;
                        homeScore.text = MatchData.HomeTeamScore;
                        awayScore.text = MatchData.AwayTeamScore;
                        vsText.text = ":";

                        // Live scores are coloured like finished ones. When either score is empty,
                        // no comparison is made and the previous colours stay.
                        if (!string.IsNullOrEmpty(MatchData.HomeTeamScore) && !string.IsNullOrEmpty(MatchData.AwayTeamScore))
                        {
                            if (int.Parse(MatchData.HomeTeamScore) > int.Parse(MatchData.AwayTeamScore))
                            {
                                homeScore.color = winTeamColor;
                                awayScore.color = Color.white;
                            }
                            else if (int.Parse(MatchData.HomeTeamScore) < int.Parse(MatchData.AwayTeamScore))
                            {
                                homeScore.color = Color.white;
                                awayScore.color = winTeamColor;
                            }
                            else
                            {
                                homeScore.color = Color.white;
                                awayScore.color = Color.white;
                            }
                        }
                        break;
                    }
                // The `Suspended` state shows the `@postponedTxt` label, with scores cleared and
                // the start time shown.
                case EventState.EventState_Suspended:
                    {
                        objBall.SetActive(false);
                        objRunningBG.SetActive(false);
                        objOpenBG.SetActive(true);
                        // This replaces any text the market check wrote earlier in this call.
                        matchStatus.text = LanguageController.GetString("@postponedTxt");
                        matchTime.text = string.Empty;
                        matchStartTime.text = common.LongToDateTime(MatchData.MatchTime).ToLocalTime().ToString("HH:mm");
                        homeScore.text = string.Empty;
                        awayScore.text = string.Empty;
                        vsText.text = LanguageController.GetString("@vsTxt");
                        runningStateText.text = string.Empty;
                        break;
                    }
                // Abandoned matches show `@abandonedTxt`. `OnClick` also ignores them, like
                // cancelled ones.
                case EventState.EventState_Abandoned:
                    {
                        objBall.SetActive(false);
                        objRunningBG.SetActive(false);
                        objOpenBG.SetActive(true);
                        matchStatus.text = LanguageController.GetString("@abandonedTxt");
                        matchTime.text = string.Empty;
                        matchStartTime.text = common.LongToDateTime(MatchData.MatchTime).ToLocalTime().ToString("HH:mm");
                        homeScore.text = string.Empty;
                        awayScore.text = string.Empty;
                        vsText.text = LanguageController.GetString("@vsTxt");
                        runningStateText.text = string.Empty;
                        break;
                    }
            }
        }

        /// <summary>
        /// Animates the row's scale on a tab switch, using the curves and flags held by
        /// `DRAROVOSoloMatchListManager`. `delayTime` only delays the final grow tween.
        /// </summary>
        public void DoSwithTab(float delayTime)
        {
            // With no switch animation requested, the row either snaps to full size or grows in.
            if (!MgrSingleton<DRAROVOSoloMatchListManager>.instance.isPlaySwitchTabAnimation)
            {
                // When any of the hot, not-finished or my-game tab flags is set, the scale is set
                // to 1 at once with no tween.
                if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.isClickedHotBtn)
                {
                    objRectTransform.localScale = new Vector3(1, 1, 1);
                }
                else if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.isClickedNotFinishedBtn)
                {
                    objRectTransform.localScale = new Vector3(1, 1, 1);
                }
                else if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.isClickedMyGameBtn)
                {
                    objRectTransform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    // Otherwise the row grows to full size over 0.35 seconds using
                    // `EnlargedCurve`, starting after `delayTime`.
                    objRectTransform.DOScale(new Vector3(1, 1, 1), 0.35f).SetEase(MgrSingleton<DRAROVOSoloMatchListManager>.instance.EnlargedCurve).SetDelay(delayTime);
                }
            }
            else
            {
                // The switch animation first squashes the width to 0 over 0.2 seconds with
                // `CutdownCurve`. Each following step starts only in the previous tween's
                // `OnComplete`, so the order is fixed.
                objRectTransform.DOScale(new Vector3(0, 1, 1), 0.2f).SetEase(MgrSingleton<DRAROVOSoloMatchListManager>.instance.CutdownCurve).OnComplete(delegate ()
                {
                    // A zero-duration tween jumps to (0.4, 0, 1), so the final grow starts from a
                    // collapsed height.
                    objRectTransform.DOScale(new Vector3(0.4f, 0, 1), 0.0f).SetEase(Ease.Linear).OnComplete(() =>
                    {
                        // The row then grows back to (1, 1, 1) over 0.35 seconds with
                        // `EnlargedCurve`, after `delayTime`.
                        objRectTransform.DOScale(new Vector3(1, 1, 1), 0.35f).SetEase(MgrSingleton<DRAROVOSoloMatchListManager>.instance.EnlargedCurve).SetDelay(delayTime);
                    });
                });
            }
        }
    }
}
