/*
 * Fills one row of an in-play order list from a UserSinglePlayerOrder and runs a per-second
 * countdown for the next-period goal market. RefershContent sets the team names, the bet and
 * return amounts by operation, cashout and settlement state, and a score that highlights the
 * leading side. It also sets a market and selection label chosen by GameRuleType, the order time
 * and a result label. It arms the countdown, which Update then decrements once per second until it
 * ends or the order settles. Clicking the row switches to single-player match type and requests
 * runner data when the match page is not open.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class SingleTransactionContent : SVItemBarBase
    {
        [SerializeField]
        private Text homeNameTxt;

        [SerializeField]
        private Text awayNameTxt;

        [SerializeField]
        private Text scoreTxt;

        [SerializeField]
        private Text betAmountTxt;

        [SerializeField]
        private Text winAmountTxt;

        [SerializeField]
        private Text marketNameTxt;

        [SerializeField]
        private Text selectionNameTxt;

        [SerializeField]
        private Text timeTxt;

        [SerializeField]
        private Text resultTxt;

        [SerializeField]
        private Text matchStatusTxt;

        [SerializeField]
        private Text resultDescriptionTxt;

        [SerializeField]
        private Text countdownTxt;

        [SerializeField]
        private Button ClickBtn;

        [SerializeField]
        private GameObject wonObject;

        [SerializeField]
        private GameObject soldObject;

        /// <summary>
        /// The order last bound by RefershContent; both Update and OnClick read it.
        /// </summary>
        public UserSinglePlayerOrder orderData;
        /// <summary>
        /// Set by the caller and read at the end of RefershContent, so it must be assigned before
        /// binding for the sold state to appear.
        /// </summary>
        public ClientOrderStatus orderStatus;
        public int cashoutAmount;
        public bool inTheCashout;

        private InPlayTransactionPage transactionPage;
        /// <summary>
        /// score, marketName and selectionName are rebuilt by RefershContent on each bind and then
        /// copied into the texts.
        /// </summary>
        private string score;
        private string marketName;
        private string selectionName;
        /// <summary>
        /// Parts of a rule-selection enum member name, split on underscores. The correct-score and
        /// exact-goals cases read fixed positions from it.
        /// </summary>
        private string[] selectionValue;

        /// <summary>
        /// Armed only by the next-period goal market through CalculateCountdownTime. countdown
        /// holds the remaining seconds, and timer accumulates frame time toward the next one-second
        /// tick.
        /// </summary>
        private bool startCountdown = false;
        private double countdown;
        private double timer;

        protected override void Awake()
        {
            base.Awake();
            if (ClickBtn != null)
            {
                // Clearing runtime listeners first keeps OnClick registered only once on the
                // button.
                ClickBtn.onClick.RemoveAllListeners();
                ClickBtn.onClick.AddListener(OnClick);
            }
        }

        public void OnEnter()
        {
            // Stores the page looked up by name; the as-cast gives null if that page is of another
            // type.
            transactionPage = MgrSingleton<PageManager>.instance.GetPage("InPlayTransactionPage") as InPlayTransactionPage;
        }

        private void Update()
        {
            if (startCountdown && orderData != null)
            {
                // Once the order is settled, the countdown text is cleared on every frame while
                // startCountdown stays set.
                if (orderData.Status != DRAROVO.GoalOn.Frontend.Protocol.OrderStatus.OrderSettled)
                {
                    timer += Time.deltaTime;
                    if (timer > 1)
                    {
                        // A tick fires once the timer passes one second, and the timer restarts at
                        // zero, so any fractional overshoot is dropped. For example, countdown 125
                        // becomes 124 and shows "02:04".
                        countdown--;
                        countdownTxt.text = ((int)(countdown / 60)).ToString("00") + ":" + (countdown % 60).ToString("00");
                        timer = 0;
                        // With under one second left, the countdown stops and its text is blanked.
                        if (countdown < 1)
                        {
                            startCountdown = false;
                            countdownTxt.text = string.Empty;
                        }
                    }
                }
                else
                {
                    countdownTxt.text = string.Empty;
                }
            }
        }

        private void OnClick()
        {
            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.SinglePlayer);
            // The runner request is sent only when the match page is not already showing; the
            // click sound plays either way.
            if (!MgrSingleton<MatchPageManager>.instance.IsInMatchPage)
            {
                MgrSingleton<TradingManager>.instance.RequestGetGameRunner(orderData.MatchID);
            }
            AudioController.Instance.SoundPlay("globalButton", 0.8f, false);
        }

        public void RefershContent(UserSinglePlayerOrder order)
        {
            orderData = order;
            // Countdown state is reset so that a row bound to another order does not keep ticking;
            // only the next-period goal case can arm it again.
            startCountdown = false;
            timer = 0;
            // Team names pass through HandleStringLength with a limit of 16.
            homeNameTxt.text = common.HandleStringLength(order.HomeTeamName, 16);
            awayNameTxt.text = common.HandleStringLength(order.AwayTeamName, 16);
         

            // Buy orders show stake, return and the won or sold icons; any other operation clears
            // them.
            if (order.Operation == UserSinglePlayerOrder.OrderOperation.Buy)
            {
                //下注金额
                betAmountTxt.text = order.RequestAmount.ToString();

                //已兑现订单显示卖出成功，返回金额改为PNL
                if (order.CashoutFlag == 1)
                {
                    // PNL is truncated to an integer and wrapped in the green colour tag.
                    winAmountTxt.text = LanguageController.GetString("@colorGreenValue") + (int)(order.PNL) + "</color>";
                    resultDescriptionTxt.text = LanguageController.GetString("@returnTxt");
                    wonObject.SetActive(false);
                    soldObject.SetActive(true);
                }
                //已结算订单显示返回金额
                else if(order.Status == OrderStatus.OrderSettled)
                {
                    resultDescriptionTxt.text = LanguageController.GetString("@returnTxt");
                    winAmountTxt.text = LanguageController.GetString("@colorGreenValue") + (int)(order.PNL) + "</color>";
                    // The won icon needs the truncated PNL to be above zero, so a PNL of 0.7
                    // counts as not won.
                    if ((int)(order.PNL) > 0)
                    {
                        wonObject.SetActive(true);
                        soldObject.SetActive(false);
                    }
                    else
                    {
                        wonObject.SetActive(false);
                        soldObject.SetActive(false);
                    }
                    countdownTxt.text = string.Empty;
                }
                else
                {
                    wonObject.SetActive(false);
                    soldObject.SetActive(false);
                    // Open orders show the potential return as stake times price truncated to an
                    // integer; for example, 10 at 2.5 gives 25.
                    resultDescriptionTxt.text = LanguageController.GetString("@toWinTxt");
                    //返回标准
                    winAmountTxt.text = (int)(order.RequestAmount * order.RequestPrice) + "";
                }
            }
            else
            {
                // Non-buy orders show no amounts, description or icons.
                betAmountTxt.text = string.Empty;
                winAmountTxt.text = string.Empty;
                resultDescriptionTxt.text = string.Empty;
                wonObject.SetActive(false);
                soldObject.SetActive(false);
            }

            //比分
            if (string.IsNullOrEmpty(order.HomeTeamScore))
            {
                // Only the home score is checked for emptiness; when it is present, both scores
                // are parsed as integers.
                score = LanguageController.GetString("@vsTxt");
            }
            else
            {
                // The leading side's score goes inside the green colour tag. For example, home 2
                // and away 1 give a green 2 followed by " : 1", and a draw stays uncoloured.
                if (int.Parse(order.HomeTeamScore) > int.Parse(order.AwayTeamScore))
                {
                    score = LanguageController.GetString("@colorGreenValue") + order.HomeTeamScore + "</color> : " + order.AwayTeamScore;
                }
                else if (int.Parse(order.HomeTeamScore) < int.Parse(order.AwayTeamScore))
                {
                    score = order.HomeTeamScore + " : " + LanguageController.GetString("@colorGreenValue") + order.AwayTeamScore + "</color>";
                }
                else
                {
                    score = order.HomeTeamScore + " : " + order.AwayTeamScore;
                }
            }

            //盘口
            switch ((GameRuleType)order.MarketType)
            {
                case GameRuleType.RuleType_MatchOdds:
                    marketName = LanguageController.GetString("@matchOddsName");
                    // The numeric selection is read as this market's own selection enum to pick
                    // the localized label.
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
                    // The correct-score selection is decoded from its enum member name. Part 3 is
                    // either a HomeWin, DrawWin or AwayWin catch-all or a score, and part 2 is the
                    // other score.
                    selectionValue =((FootballRuleCorrectScoreSelection)order.GameRuleSelection).ToString().Split('_');
                    if (selectionValue[3] == "HomeWin")
                    {
                        selectionName = LanguageController.GetString("@homeOtherTxt");
                    }
                    else if (selectionValue[3] == "DrawWin")
                    {
                        selectionName = LanguageController.GetString("@drawOtherTxt");
                    }
                    else if(selectionValue[3] == "AwayWin")
                    {
                        selectionName = LanguageController.GetString("@awayOtherTxt");
                    }
                    else if (selectionValue[2] == selectionValue[3])
                    {
                        selectionName = LanguageController.GetString("@drawOption") + " " + selectionValue[2] + ":" + selectionValue[3];
                    }
                    else if(int.Parse(selectionValue[2]) > int.Parse(selectionValue[3]))
                    {
                        // For an exact score, the winner's label comes before the larger score.
                        // Parts "2","1" read as home "2:1", parts "1","3" read as away "3:1", and
                        // equal parts read as a draw.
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
                    selectionValue = ((FootballRuleExactGoalsSelection)order.GameRuleSelection).ToString().Split('_');
                    // Part 2 of the exact-goals member name is the goal count. "Other" becomes
                    // "7+", and a count of 1 uses the singular goal text.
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
                    // The score at placement comes from PlacedResult as "home,away", so "2,1"
                    // becomes "(2-1)"; an empty value shows "(0-0)".
                    if (string.IsNullOrEmpty(order.PlacedResult))
                    {
                        selectionName = "(0-0)";
                    }
                    else
                    {
                        selectionName
                        = "(" + int.Parse(order.PlacedResult.Split(',')[0]) + "-" + int.Parse(order.PlacedResult.Split(',')[1]) + ")";
                    }
                    // The side comes from the last digit of the numeric selection: 1 means home,
                    // and any other digit means away.
                    char c = order.GameRuleSelection.ToString()[order.GameRuleSelection.ToString().Length - 1];
                    if (c == '1')
                    {
                        selectionName += " " + LanguageController.GetString("@homeGoalTxt");
                        // The home line shows V1 with its own sign and adds a plus for zero or
                        // above, so 0.5 reads "+0.5".
                        if (order.V1 >= 0)
                        {
                            selectionName += " +" + order.V1;
                        }
                        else
                        {
                            selectionName += " " + order.V1;
                        }
                    }
                    else
                    {
                        // The away line shows V1 negated, so 0.5 reads "-0.5" and -0.5 reads
                        // "+0.5".
                        selectionName += " " + LanguageController.GetString("@awayGoalTxt");
                        if (order.V1 >= 0)
                        {
                            selectionName += " -" + order.V1;
                        }
                        else
                        {
                            selectionName += " +" + (-order.V1);
                        }
                    }
                  

                    break;
                case GameRuleType.RuleType_OverUnder:
                    marketName = LanguageController.GetString("@overUnderTxt");
                    // Uses the same last-digit rule: 1 selects over, anything else selects under,
                    // and then the line V1 is appended.
                    char c1 = order.GameRuleSelection.ToString()[order.GameRuleSelection.ToString().Length - 1];
                    if (c1 == '1')
                    {
                        selectionName = LanguageController.GetString("@overTxt");
                    }
                    else
                    {
                        selectionName = LanguageController.GetString("@underTxt");
                    }
                    selectionName += " " + order.V1;
                    break;
                case GameRuleType.RuleType_NextPeriodToGoal:
                    marketName = LanguageController.GetString("@nextFiveMinutesToGoalName");
                    selectionName = LanguageController.GetString("@goal");
                    // CalculateCountdownTime returns the remaining seconds and sets startCountdown
                    // through its out parameter, which is what lets Update tick.
                    countdown = MgrSingleton<TradingManager>.instance.CalculateCountdownTime(order.MatchState,
                        order.MatchStage, common.LongToDateTime(order.MatchPeriodTime),
                        common.LongToDateTime(order.MatchPeriodEndTime), common.LongToDateTime(order.OrderTime),
                        out startCountdown
                        );
                    // Text is shown only above zero and up to 300 seconds, as minutes and seconds,
                    // so 125 gives "02:05".
                    if (countdownTxt != null && countdown > 0 && countdown <= 300)
                    {
                        countdownTxt.text = ((int)(countdown / 60)).ToString("00") + ":" + (countdown % 60).ToString("00");
                    }
                    else if (countdownTxt != null)
                    {
                        countdownTxt.text = string.Empty;
                    }
                    break;
            }

            // The real score appears only on settled orders; open orders show the vs text.
            if(order.Status == OrderStatus.OrderSettled)
            {
                scoreTxt.text = score;
                countdownTxt.text = string.Empty;
            }
            else
            {
                scoreTxt.text = LanguageController.GetString("@vsTxt");
            }

            // Cashout takes priority over settlement for the result label. Settled orders again
            // count as won only when the truncated PNL is above zero.
            if (order.CashoutFlag == 1)
            {
                resultTxt.text = LanguageController.GetString("@soldTxt");
            }
            else if (order.Status == OrderStatus.OrderSettled)
            {
                countdownTxt.text = string.Empty;
                if ((int)(order.PNL) > 0)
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
            //不是下一个五分钟进球将倒计时设置为空
            if(order.MarketType != (int)GameRuleType.RuleType_NextPeriodToGoal)
            {
                // This also clears countdown text left from an earlier bind.
                countdownTxt.text = string.Empty;
            }
            
            if (order.Operation == UserSinglePlayerOrder.OrderOperation.Buy)
            {
                // Buy selections end with the request price in a fixed green colour tag; sell
                // selections end with the sold text.
                selectionName += "  <color=#7EFF7EFF>" + order.RequestPrice.ToString() + "</color>";
            }
            else if (order.Operation == UserSinglePlayerOrder.OrderOperation.Sell)
            {
                selectionName += "  " + LanguageController.GetString("@soldTxt");
            }
            selectionNameTxt.text = selectionName;

            // Order time is converted to local time and formatted with the "g" pattern, which in
            // .NET means short date plus short time.
            string date = common.GetLocalDateTime(common.LongToDateTime(order.OrderTime).ToLocalTime(), "g");
            timeTxt.text = date;

            // A client-side sold status overrides the result set above: the sold icon shows at
            // full scale and white colour, and the result reads sold, while the won icon keeps its
            // earlier state.
            if (orderStatus == ClientOrderStatus.SoldSuccess)
            {
                if (soldObject != null)
                {
                    soldObject.SetActive(true);
                    soldObject.GetComponent<RectTransform>().localScale = Vector3.one;
                    soldObject.GetComponent<Image>().color = Color.white;
                }
                resultTxt.text = LanguageController.GetString("@soldTxt");
            }
        }

     
    }
}
