/*
 * Fills one pooled row of the tournament record list from a Tournament: team names, score, match
 * status, player count, entry fee, champion payout, and the player's own bonus and ranking.
 * RefershContent is the entry point that fills the row, and the list controller refills a reused
 * row through it for each new tournament. Clicking the row makes its tournament current. For a
 * joined tournament, the click also picks the match type from the tournament level and requests
 * the tournament account.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 交易记录item
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TournamentTransactionContent : SVItemBarBase
    {
        [SerializeField]
        private GameObject objFirstIcon;

        [SerializeField]
        private GameObject objSecondIcon;

        [SerializeField]
        private GameObject objThirdIcon;

        [SerializeField]
        private Text homeNameTxt;

        [SerializeField]
        private Text awayNameTxt;

        [SerializeField]
        private Text scoreTxt;

        [SerializeField]
        private Text rankingTxt;

        [SerializeField]
        private Text matchStatsTxt;

        [SerializeField]
        private Text championTxt;

        [SerializeField]
        private Text bonusTxt;

        [SerializeField]
        private Text playerCount;

        [SerializeField]
        private Text entryFee;

        [SerializeField]
        private Button clickBtn;

        private Color greenColor;

        /// <summary>
        /// Set by the list controller and again by RefershContent. OnClick reads it, so it relies
        /// on the row having been filled first.
        /// </summary>
        public Tournament tournamentData;

        /// <summary>
        /// score, homeScore and awayScore only carry values within RefreshScore.
        /// </summary>
        private string score;

        private string homeScore;

        private string awayScore;

        protected override void Awake()
        {
            base.Awake();
            if (clickBtn != null)
            {
                // Removing runtime listeners first keeps OnClick as the only listener added in
                // code.
                clickBtn.onClick.RemoveAllListeners();
                clickBtn.onClick.AddListener(OnClick);
            }
        }

        private void OnClick()
        {
            AudioController.Instance.SoundPlay("globalButton", 0.8f, false);
            // Nothing beyond the click sound happens while the match page is open.
            if (!MgrSingleton<MatchPageManager>.instance.IsInMatchPage)
            {
                // The tournament becomes current even when it is not joined. Only joined
                // tournaments go on to set a match type and request the account.
                MgrSingleton<DRAROVOTournamentManager>.instance.SetCurrentTournament(tournamentData);

                if (tournamentData.IsJoined)
                {
                    // Copper, silver and gold levels map to coin tournaments, and the three reward
                    // levels map to gift tournaments. Any other level leaves the match type
                    // unchanged, while the account request is still sent.
                    switch (tournamentData.DefinitonNode.Definition.TournamentLevel)
                    {
                        case TournamentLevel.TournamentLevel_Copper:
                        case TournamentLevel.TournamentLevel_Silver:
                        case TournamentLevel.TournamentLevel_Gold:
                            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.CoinsTournamet);
                            break;
                        case TournamentLevel.TournamentLevel_Reward_Five:
                        case TournamentLevel.TournamentLevel_Reward_Ten:
                        case TournamentLevel.TournamentLevel_Reward_Infinite:
                            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
                            break;
                        default:
                            break;
                    }

                    MgrSingleton<TournamentManager>.instance.RequestGetTournamentAccount(tournamentData.MatchID, tournamentData.TournamentID);
                }
            }
        }

        public void RefershContent(Tournament data)
        {
            tournamentData = data;
            homeNameTxt.text = common.HandleStringLength(tournamentData.MatchProfile.HomeTeamName, 14);
            awayNameTxt.text = common.HandleStringLength(tournamentData.MatchProfile.AwayTeamName, 14);

            // A per-room limit above 90000000 shows the participant count alone. Otherwise the
            // count and the limit are shown together, for example 37 participants with a limit of
            // 100 give "37 / 100".
            if (tournamentData.DefinitonNode.Definition.ClientPerRoomLimit > 90000000)
            {
                playerCount.text = tournamentData.TotalParticipantCount.ToString();
            }
            else
            {
                playerCount.text = tournamentData.TotalParticipantCount + " / " + tournamentData.DefinitonNode.Definition.ClientPerRoomLimit;
            }
            // Score, status, fee and payout are filled first. The bonus text then depends on both
            // the match state and the tournament state.
            RefreshScore();
            RefreshMatchStatus();
            RefreshEntryFee();
            RefreshChampionReward();

            // The player's own bonus is shown only once the match is finished and the tournament
            // is settled or cancelled. Every other combination shows "--".
            if (tournamentData.MatchProfile.State == EventState.EventState_Finished)
            {
                if (tournamentData.State == TournamentState.Tournament_Settled || tournamentData.State == TournamentState.Tournament_Cancelled)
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
            // Ranking runs last on every path, so the medal icons are reset on each refill.
            RefreshRanking();
        }

        /// <summary>
        /// 赛事已结束数据刷新
        /// </summary>
        private void RefreshFinishedData()
        {
            //收益总值	
            if (tournamentData.State == TournamentState.Tournament_Cancelled)
            {
                // Cancellation takes precedence over any ranking. Without an own ranking the bonus
                // shows "0"; otherwise it shows TotalValue cast to int.
                bonusTxt.text = LanguageController.GetString("@cancel");
            }
            else if (tournamentData.SelfRanking != null)
            {
                bonusTxt.text = ((int)tournamentData.SelfRanking.TotalValue).ToString();
            }
            else
            {
                bonusTxt.text = "0";
            }
        }

        /// <summary>
        /// 赛事未结束/奖励未返放数据刷新
        /// </summary>
        private void RefreshNotFinishedData()
        {
            bonusTxt.text = "--";
        }

        /// <summary>
        /// 比赛状态
        /// </summary>
        private void RefreshMatchStatus()
        {
            EventState state = tournamentData.MatchProfile.State;
            // Open and finished matches show the match time in local time. Cancelled, running,
            // suspended and abandoned matches show localized texts. Any other state leaves the
            // previous text, which on a reused row belongs to an earlier tournament.
            switch (state)
            {
                case EventState.EventState_Open:
                    matchStatsTxt.text = ToLocalDateTime();
                    break;
                case EventState.EventState_Finished:
                    matchStatsTxt.text = ToLocalDateTime();
                    break;
                case EventState.EventState_Cancelled:
                    matchStatsTxt.text = LanguageController.GetString("@suspendedTxt");
                    break;
                case EventState.EventState_Running:
                    matchStatsTxt.text = LanguageController.GetString("@inPlaying");
                    break;
                case EventState.EventState_Suspended:
                    matchStatsTxt.text = LanguageController.GetString("@postponedTxt");
                    break;
                case EventState.EventState_Abandoned:
                    matchStatsTxt.text = LanguageController.GetString("@abandonedTxt");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 比赛时间解析为本地时间
        /// </summary>
        /// <returns></returns>
        private string ToLocalDateTime()
        {
            string strTimes = string.Empty;
            // MatchTime is converted to a DateTime by common.LongToDateTime and then to local time
            // before being formatted with the "g" pattern.
            System.DateTime dt = common.LongToDateTime(tournamentData.MatchProfile.MatchTime);
            System.DateTime times = dt.ToLocalTime();
            strTimes = common.GetLocalDateTime(times, "g");

            return strTimes;
        }

        /// <summary>
        /// 刷新荣誉名次
        /// </summary>
        private void RefreshRanking()
        {
            // All three medals are hidden first so that a reused row never keeps a medal from its
            // previous tournament.
            objFirstIcon.SetActive(false);
            objSecondIcon.SetActive(false);
            objThirdIcon.SetActive(false);

            // A cancelled tournament, a missing own ranking and ranking 0 all show "--". Ranks 1
            // to 3 also turn on their medal, and higher ranks show text only, for example 7 gives
            // "No.7".
            if (tournamentData.State == TournamentState.Tournament_Cancelled)
            {
                rankingTxt.text = "--";

            } else if (tournamentData.SelfRanking == null)
            {
                rankingTxt.text = "--";
            }
            else if (tournamentData.SelfRanking.Ranking == 1){
                objFirstIcon.SetActive(true);
                rankingTxt.text = "No.1";
            }
            else if (tournamentData.SelfRanking.Ranking == 2){
                objSecondIcon.SetActive(true);
                rankingTxt.text = "No.2";
            }
            else if (tournamentData.SelfRanking.Ranking == 3){
                objThirdIcon.SetActive(true);
                rankingTxt.text = "No.3";
            }else if(tournamentData.SelfRanking.Ranking == 0)
            {
                rankingTxt.text = "--";
            }else{
                rankingTxt.text = "No." + tournamentData.SelfRanking.Ranking;
            }
        }

        /// <summary>
        /// 刷新冠军奖励额
        /// </summary>
        private void RefreshChampionReward()
        {
            championTxt.text = ((int)tournamentData.DefinitonNode.Definition.WinnerPayout).ToString();
        }

        /// <summary>
        /// 部分赛事有入场费，刷新入场费数量
        /// </summary>
        private void RefreshEntryFee()
        {
            // Cost and Fee are summed before going into the localized format, so Cost 100 and Fee
            // 10 show 110.
            entryFee.text = string.Format(LanguageController.GetString("@entryFeeTxt"), tournamentData.DefinitonNode.Definition.Cost + tournamentData.DefinitonNode.Definition.Fee);
        }

        /// <summary>
        /// 刷新比分
        /// </summary>
        private void RefreshScore()
        {
            // The Regular score fields are used when non-empty; otherwise HomeTeamScore and
            // AwayTeamScore are used.
            if (string.IsNullOrEmpty(tournamentData.MatchProfile.RegularHomeTeamScore))
            {
                homeScore = tournamentData.MatchProfile.HomeTeamScore;
            }
            else
            {
                homeScore = tournamentData.MatchProfile.RegularHomeTeamScore;
            }
            if (string.IsNullOrEmpty(tournamentData.MatchProfile.RegularAwayTeamScore))
            {
                awayScore = tournamentData.MatchProfile.AwayTeamScore;
            }
            else
            {
                awayScore = tournamentData.MatchProfile.RegularAwayTeamScore;
            }
            // Only running or finished matches show numbers. Both scores must then parse as
            // integers, because int.Parse throws on empty or non-numeric text.
            if (tournamentData.MatchProfile.State == EventState.EventState_Running || tournamentData.MatchProfile.State == EventState.EventState_Finished)
            {
                if (int.Parse(homeScore) > int.Parse(awayScore))
                {
                    // The higher score is wrapped in the localized colour prefix and a closing
                    // </color> tag, so 2 : 1 colours the 2. A draw stays plain.
                    score = LanguageController.GetString("@colorGreenValue") + homeScore + "</color> : " + awayScore;
                }
                else if (int.Parse(homeScore) < int.Parse(awayScore))
                {
                    score = homeScore + " : " + LanguageController.GetString("@colorGreenValue") + awayScore + "</color>";
                }
                else
                {
                    score = homeScore + " : " + awayScore;
                }
            }
            else
            {
                // Every other match state shows the localized versus text instead of a score.
                score = LanguageController.GetString("@vsTxt");
            }

            scoreTxt.text = score;
        }
    }
}
