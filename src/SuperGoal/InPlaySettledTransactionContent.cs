/*
 * Fills one list row for a single-player order. RefershContent takes a UserSinglePlayerOrder and
 * writes its team names, stake, return, score, market, selection, result and placement time into
 * the row's Text fields. It also switches the row's won, sold and cashout-failed markers. The
 * score, market name and selection label are built in instance fields first and copied into the
 * labels once the order's status is known. Server-side order data (CashoutFlag, Status, PNL)
 * decides the result first. The public client-side fields orderStatus and inTheCashout are read at
 * the very end and override that result, so they must be set before RefershContent is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using DRAROVO.GoalOn.Frontend.Protocol;
namespace SuperGoal
{
    using XLua;
    /// <summary>
    /// Marked for XLua hotfix injection in stateless mode, so Lua code can patch this class's
    /// methods at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class InPlaySettledTransactionContent : SVItemBarBase
    {

        /// <summary>
        /// Labels assigned in the Unity inspector. RefershContent writes these on each call, so a
        /// reused row does not keep text from an earlier order.
        /// </summary>
        [SerializeField] private Text homeNameTxt;
        [SerializeField] private Text awayNameTxt;
        [SerializeField] private Text scoreTxt;
        [SerializeField] private Text betAmountTxt;
        [SerializeField] private Text winAmountTxt;
        [SerializeField] private Text marketNameTxt;
        [SerializeField] private Text selectionNameTxt;
        [SerializeField] private Text timeTxt;
        [SerializeField] private Text resultTxt;
        [SerializeField] private Text matchStatusTxt;
        [SerializeField] private Text resultDescriptionTxt;
        /// <summary>
        /// The markers: cashoutFailed shows a failed client cashout, wonObject a settled win and
        /// soldObject a cashed-out order. Their active state comes first from the order and then
        /// from the client fields below.
        /// </summary>
        [SerializeField] private GameObject cashoutFailed;
        [SerializeField] private GameObject wonObject;
        [SerializeField] private GameObject soldObject;

        /// <summary>
        /// Holds the order most recently passed to RefershContent.
        /// </summary>
        public UserSinglePlayerOrder orderData;

        /// <summary>
        /// Client-side cashout state. When it is SoldSuccess or SoldFailed, it overrides the
        /// markers and the result label derived from the order itself.
        /// </summary>
        public ClientOrderStatus orderStatus;
        public int cashoutAmount;
        /// <summary>
        /// Read only as the last step of RefershContent, after orderStatus has been applied.
        /// </summary>
        public bool inTheCashout;

        /// <summary>
        /// Working text built during RefershContent and copied into the labels near its end.
        /// </summary>
        private string score;
        private string marketName;
        private string selectionName;

        /// <summary>
        /// Holds the underscore-separated parts of a correct-score or exact-goals selection's enum
        /// name.
        /// </summary>
        string[] selectionValue;

        protected override void Awake()
        {
            base.Awake();
        }

        public void RefershContent(UserSinglePlayerOrder order) {
            orderData = order;
            homeNameTxt.text = common.HandleStringLength(order.HomeTeamName, 16);
            awayNameTxt.text = common.HandleStringLength(order.AwayTeamName, 16);
            // Only Buy orders write the stake, win amount and won/sold markers. For any other
            // operation they are cleared, so a recycled row shows nothing of its last order.
            if (order.Operation == UserSinglePlayerOrder.OrderOperation.Buy)
            {
                betAmountTxt.text = order.RequestAmount.ToString();
                // A cashed-out order shows its realised PNL as the return, and it shows the sold
                // marker. This check comes ahead of the settled check.
                if (order.CashoutFlag == 1)
                {
                    // PNL is truncated to int and wrapped in the localized green colour opening
                    // tag plus a closing tag.
                    winAmountTxt.text = LanguageController.GetString("@colorGreenValue") + (int)order.PNL + "</color>";
                    resultDescriptionTxt.text = LanguageController.GetString("@returnTxt");
                    wonObject.SetActive(false);
                    soldObject.SetActive(true);
                }
                else if (order.Status == OrderStatus.OrderSettled)
                {
                    resultDescriptionTxt.text = LanguageController.GetString("@returnTxt");
                    winAmountTxt.text = LanguageController.GetString("@colorGreenValue") + (int)order.PNL + "</color>";
                    // Only a positive truncated PNL counts as a win, so a PNL of 0.7 truncates to
                    // 0 and shows no won marker.
                    if ((int)order.PNL > 0)
                    {
                        wonObject.SetActive(true);
                        soldObject.SetActive(false);
                    }
                    else
                    {
                        wonObject.SetActive(false);
                        soldObject.SetActive(false);
                    }
                }
                else
                {
                    wonObject.SetActive(false);
                    soldObject.SetActive(false);
                    resultDescriptionTxt.text = LanguageController.GetString("@toWinTxt");
                    // An unsettled buy shows its potential return as stake times price, truncated
                    // toward zero: 30 at 1.95 gives 58.5, shown as 58.
                    winAmountTxt.text = ((int)(order.RequestAmount * (order.RequestPrice))).ToString();
                }
            }
            else
            {
                betAmountTxt.text = string.Empty;
                winAmountTxt.text = string.Empty;
                resultDescriptionTxt.text = string.Empty;
                wonObject.SetActive(false);
                soldObject.SetActive(false);
            }
            // An empty home score means no score yet. Otherwise both sides are parsed as ints and
            // the leading side is coloured green: 2 and 1 gives a green 2, then ": 1". Level
            // scores are not coloured.
            if (string.IsNullOrEmpty(order.HomeTeamScore))
            {
                score = LanguageController.GetString("@vsTxt");
            }
            else if (int.Parse(order.HomeTeamScore) > int.Parse(order.AwayTeamScore))
            {
                score = LanguageController.GetString("@colorGreenValue") + order.HomeTeamScore + "</color>" + " : " + order.AwayTeamScore;
            }
            else if (int.Parse(order.HomeTeamScore) < int.Parse(order.AwayTeamScore))
            {
                score = order.HomeTeamScore + " : " + LanguageController.GetString("@colorGreenValue") + order.AwayTeamScore + "</color>";
            }
            else
            {
                score = order.HomeTeamScore + " : " + order.AwayTeamScore;
            }
            // MarketType picks the market label and decides how GameRuleSelection is turned into a
            // selection label.
            switch ((GameRuleType)order.MarketType)
            {
                case GameRuleType.RuleType_MatchOdds:
                    marketName = LanguageController.GetString("@matchOddsName");
                    switch ((FootballRuleMatchOddsSelection)order.GameRuleSelection)
                    {
                        case FootballRuleMatchOddsSelection.MatchOdds_Home:
                            selectionName = LanguageController.GetString("@homeToWin");
                            break;
                        case FootballRuleMatchOddsSelection.MatchOdds_Draw:
                            selectionName = LanguageController.GetString("@drawOption");
                            break;
                        case FootballRuleMatchOddsSelection.MatchOdds_Away:
                            selectionName = LanguageController.GetString("@awayToWin");
                            break;
                    }
                    break;
                case GameRuleType.RuleType_OddEven:
                    marketName = LanguageController.GetString("@oddEvenName");
                    switch ((FootballRuleOddEvenSelection)order.GameRuleSelection)
                    {
                        case FootballRuleOddEvenSelection.OddEven_Odd:
                            selectionName = LanguageController.GetString("@odd");
                            break;
                        case FootballRuleOddEvenSelection.OddEven_Even:
                            selectionName = LanguageController.GetString("@even");
                            break;
                    }
                    break;
                case GameRuleType.RuleType_CorrectScore:
                    marketName = LanguageController.GetString("@correctScoreName");
                    // The selection enum's name is split on underscores. The fourth part is either
                    // a catch-all win word or a goal count, and the third part is the other goal
                    // count.
                    selectionValue = ((FootballRuleCorrectScoreSelection)order.GameRuleSelection).ToString().Split('_');
                    if (selectionValue[3] == "HomeWin")
                    {
                        selectionName = LanguageController.GetString("@homeOtherTxt");
                    }
                    else if (selectionValue[3] == "DrawWin")
                    {
                        selectionName = LanguageController.GetString("@drawOtherTxt");
                    }
                    else if (selectionValue[3] == "AwayWin")
                    {
                        selectionName = LanguageController.GetString("@awayOtherTxt");
                    }
                    else if (selectionValue[2] == selectionValue[3])
                    {
                        selectionName = LanguageController.GetString("@drawOption") + " " + selectionValue[2] + ":" + selectionValue[3];
                    }
                    else if (int.Parse(selectionValue[2]) > int.Parse(selectionValue[3]))
                    {
                        selectionName = LanguageController.GetString("@homeToWin") + " " + selectionValue[2] + ":" + selectionValue[3];
                    }
                    else if (int.Parse(selectionValue[2]) < int.Parse(selectionValue[3]))
                    {
                        selectionName = LanguageController.GetString("@awayToWin") + " " + selectionValue[3] + ":" + selectionValue[2];
                    }
                    break;
                case GameRuleType.RuleType_NextTeamToScore:
                    marketName = LanguageController.GetString("@nextTeamToScoreName");
                    switch ((FootballRuleNextTeamToHappenSelection)order.GameRuleSelection)
                    {
                        case FootballRuleNextTeamToHappenSelection.NextTeamToHappen_Home:
                            selectionName = LanguageController.GetString("@homeGoalTxt");
                            break;
                        case FootballRuleNextTeamToHappenSelection.NextTeamToHappen_None:
                            selectionName = LanguageController.GetString("@noGoalTxt");
                            break;
                        case FootballRuleNextTeamToHappenSelection.NextTeamToHappen_Away:
                            selectionName = LanguageController.GetString("@awayGoalTxt");
                            break;
                    }
                    break;
                case GameRuleType.RuleType_ExactGoals:
                    marketName = LanguageController.GetString("@exactGoals");
                    // The third name part is the goal count. Other maps to 7+, and 1 uses the
                    // singular @goalTxt format string instead of @goalsTxt.
                    selectionValue = ((FootballRuleExactGoalsSelection)order.GameRuleSelection).ToString().Split('_');
                    if (selectionValue[2] == "Other")
                    {
                        selectionName = string.Format(LanguageController.GetString("@goalsTxt"), "7+");
                    }
                    else if (selectionValue[2] == "1")
                    {
                        selectionName = string.Format(LanguageController.GetString("@goalTxt"), "1");
                    }
                    else
                    {
                        selectionName = string.Format(LanguageController.GetString("@goalsTxt"), selectionValue[2]);
                    }
                    break;
                case GameRuleType.RuleType_AsianHandicap:
                    marketName = LanguageController.GetString("@asianHandicapTxt");
                    // PlacedResult holds two comma-separated integers, shown as (first-second).
                    // When it is empty, the label starts as (0-0).
                    if (string.IsNullOrEmpty(order.PlacedResult))
                    {
                        selectionName = "(0-0)";
                    }
                    else
                    {
                        selectionName = "(" + int.Parse(order.PlacedResult.Split(',')[0]) + "-" + int.Parse(order.PlacedResult.Split(',')[1]) + ")";
                    }
                    // The last character of GameRuleSelection's string form picks the side, with 1
                    // meaning home. This local belongs to the whole switch block, which is why the
                    // over/under case can assign it without declaring it.
                    char selection = order.GameRuleSelection.ToString()[(order.GameRuleSelection.ToString().Length - 1)];
                    if (selection == '1')
                    {
                        selectionName = selectionName + " " + LanguageController.GetString("@homeGoalTxt");
                        // V1 is given from the home side: home shows it with an explicit plus when
                        // it is not negative, and away shows it negated. So V1 -0.5 reads -0.5 for
                        // home and +0.5 for away, and V1 0 reads +0 and -0.
                        if (order.V1 >= 0) {
                            selectionName = selectionName + " " + "+" + order.V1;
                        } else {
                            selectionName = selectionName + " " + order.V1;
                        }
                    }
                    else
                    {
                        selectionName = selectionName + " " + LanguageController.GetString("@awayGoalTxt");
                        if (order.V1 >= 0) {
                            selectionName = selectionName + " " + "-" + order.V1;
                        } else {
                            selectionName = selectionName + " " + "+" + -order.V1;
                        }
                    }
                    break;
                case GameRuleType.RuleType_OverUnder:
                    marketName = LanguageController.GetString("@overUnderTxt");
                    // Same last-character rule: 1 means over and any other character means under.
                    // The line V1 is then appended.
                    selection = order.GameRuleSelection.ToString()[order.GameRuleSelection.ToString().Length - 1];
                    if (selection == '1')
                    {
                        selectionName = LanguageController.GetString("@overTxt");
                    }
                    else
                    {
                        selectionName = LanguageController.GetString("@underTxt");
                    }
                    selectionName = selectionName + " " + order.V1;
                    break;
                case GameRuleType.RuleType_NextPeriodToGoal:
                    marketName = LanguageController.GetString("@nextFiveMinutesToGoalName");
                    selectionName = LanguageController.GetString("@goal");
                    break;
            }
            // The coloured score appears only once the order is settled. Before that the row shows
            // the vs text.
            if (order.Status == OrderStatus.OrderSettled)
            {
                scoreTxt.text = score;
            }
            else
            {
                scoreTxt.text = LanguageController.GetString("@vsTxt");
            }
            // The result label uses the same order of checks as the markers: the cashout flag
            // first, then a settled win or loss by truncated PNL, otherwise --.
            if (order.CashoutFlag == 1)
            {
                resultTxt.text = LanguageController.GetString("@soldTxt");
            }
            else if (order.Status == OrderStatus.OrderSettled)
            {
                if ((int)order.PNL > 0)
                {
                    resultTxt.text = LanguageController.GetString("@OrderWonTxt");
                }
                else
                {
                    resultTxt.text = LanguageController.GetString("@OrderLoseTxt");
                }
            }
            else
            {
                resultTxt.text = "--";
            }
            marketNameTxt.text = marketName;
            if (order.Operation == UserSinglePlayerOrder.OrderOperation.Buy)
            {
                // Buy rows append the price in a fixed green colour tag rather than the localized
                // one used elsewhere. Sell rows append the sold text, and other operations add
                // nothing.
                selectionName = selectionName + "  " + "<color=#7EFF7EFF>" + order.RequestPrice + "</color>";
            }
            else if (order.Operation == UserSinglePlayerOrder.OrderOperation.Sell)
            {
                selectionName = selectionName + "  " + LanguageController.GetString("@soldTxt");
            }
            selectionNameTxt.text = selectionName;
            // OrderTime is converted with common.LongToDateTime, shifted to local time and
            // formatted with the short g pattern. The final character of that string is then
            // dropped.
            DateTime time = common.LongToDateTime(order.OrderTime);
            string helpStr = common.GetLocalDateTime(time.ToLocalTime(), "g");
            timeTxt.text = helpStr.Substring(0, helpStr.Length - 1);

            // Client cashout state is applied after everything above, so it overrides the markers
            // and result text taken from the order.
            if (cashoutFailed != null && orderStatus != ClientOrderStatus.SoldFailed)
            {
                cashoutFailed.SetActive(false);
            }
            if (orderStatus == ClientOrderStatus.SoldSuccess)
            {
                if(soldObject!=null){
                    soldObject.SetActive(true);
                    // Scale and tint are set back to their defaults so the sold marker appears at
                    // full size and untinted, whatever was applied to it before.
                    soldObject.GetComponent<RectTransform>().localScale = Vector3.one;
                    soldObject.GetComponent<Image>().color = Color.white;
                }
                
                resultTxt.text = LanguageController.GetString("@soldTxt");
            }
            else if (orderStatus == ClientOrderStatus.SoldFailed)
            {
                cashoutFailed.SetActive(true);
            }

            // Because this runs after orderStatus, a cashout still in progress hides the failed
            // marker even when the status is SoldFailed.
            if (inTheCashout && cashoutFailed!=null)
            {
                cashoutFailed.SetActive(false);
            }

        }
    }
}
