/*
 * Renders one bet order as a list row and runs that row's cash-out flow. A caller passes an order
 * to RefershContent, which fills in team names, score, market and selection text, result and
 * countdown, then restores the cash-out controls from the status kept per order in the
 * transactions manager. RefreshCashoutAmount works out the amount offered for the order and
 * decides whether the cash-out button is live. Clicking cash-out opens a three-second confirm
 * window; confirming sends a sell order under a fresh client ID and starts a ten-second poll for
 * that order, which ends once CashoutSuccess or CashoutFailed clears the ID. OnEnter must run
 * before the timers exist, and Update advances them every frame.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
	/// <summary>
	/// The XLua Hotfix attribute marks the class for patching. Each static DelegateBridge field at
	/// the bottom belongs to one method, and when that field is non-null the method hands the whole
	/// call to it and returns without running its own body.
	/// </summary>
	[Hotfix(HotfixFlag.Stateless)]
	public class InPlayUnSettledTransactionContent : SVItemBarBase
	{
		/// <summary>
		/// Apart from the bridge check, construction does nothing; all setup happens in Awake and
		/// OnEnter.
		/// </summary>
		public InPlayUnSettledTransactionContent()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent._c__Hotfix0_ctor;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
		}

		protected override void Awake()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_Awake;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			base.Awake();
			// Each button is cleared of code-added listeners before its handler is attached, so
			// calling Awake again leaves one handler per button rather than several. Buttons not
			// assigned in the inspector are skipped.
			if (this.cashoutBtn != null)
			{
				this.cashoutBtn.onClick.RemoveAllListeners();
				this.cashoutBtn.onClick.AddListener(new UnityAction(this.Cashout));
			}
			if (this.confirmCashoutBtn != null)
			{
				this.confirmCashoutBtn.onClick.RemoveAllListeners();
				this.confirmCashoutBtn.onClick.AddListener(new UnityAction(this.ConfirmCashout));
			}
			if (this.okBtn != null)
			{
				this.okBtn.onClick.RemoveAllListeners();
				this.okBtn.onClick.AddListener(new UnityAction(this.OnOK));
			}
		}

		public void OnEnter()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_OnEnter;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// The page is looked up by name and cast with as, so the field is null when no page of
			// that type is registered under the name.
			this.transactionPage = (MgrSingleton<PageManager>.instance.GetPage("InPlayTransactionPage") as InPlayTransactionPage);
			// Every result overlay and the confirm button start hidden, so a row reused from a
			// pool shows none of its previous outcome.
			if (this.disableCashout != null)
			{
				this.disableCashout.SetActive(false);
			}
			if (this.cashoutSuccess != null)
			{
				this.cashoutSuccess.SetActive(false);
			}
			if (this.cashoutFailed != null)
			{
				this.cashoutFailed.SetActive(false);
			}
			if (this.confirmCashoutBtn != null)
			{
				this.confirmCashoutBtn.gameObject.SetActive(false);
			}
			this.startCountdown = false;
			this.countdownTxt.text = string.Empty;
			// The confirm window lasts three seconds and reverts through AutoCancelCashout. Each
			// OnEnter creates new timers and handlers, replacing any earlier timers along with
			// their subscriptions.
			this.confirmCashoutTimer = new SimpleTimer(3f);
			this.confirmCashoutTimer.TickEvent += this.AutoCancelCashout;
			// The order poll fires every ten seconds. AutoGetOrder decides whether it continues.
			this.autoGetOrderTimer = new SimpleTimer(10f);
			this.autoGetOrderTimer.TickEvent += this.AutoGetOrder;
		}

		private void Update()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_Update;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// Both timers stay null until OnEnter has run, so before that point the checks here
			// keep Update from ticking them.
			if (this.confirmCashoutTimer != null)
			{
				this.confirmCashoutTimer.UpdateTimer(Time.deltaTime);
			}
			if (this.autoGetOrderTimer != null)
			{
				this.autoGetOrderTimer.UpdateTimer(Time.deltaTime);
			}
			if (this.startCountdown && this.orderData != null)
			{
				if (this.orderData.Status != OrderStatus.OrderSettled)
				{
					// Frame time builds up in timer. Each time it passes one second, the countdown
					// drops by a whole second and timer resets to zero, discarding the overshoot.
					this.timer += (double)Time.deltaTime;
					if (this.timer > 1.0)
					{
						this.countdown -= 1.0;
						Text obj = this.countdownTxt;
						int num = (int)(this.countdown / 60.0);
						// The display is minutes and seconds, both zero-padded. For example,
						// countdown 125 gives (int)(125/60) = 2 and 125 % 60 = 5, shown as
						// "02:05".
						obj.text = num.ToString("00") + ":" + (this.countdown % 60.0).ToString("00");
						this.timer = 0.0;
						// Below one second the countdown stops and its text is cleared.
						// RefershContent has to set startCountdown again for it to resume.
						if (this.countdown < 1.0)
						{
							this.startCountdown = false;
							this.countdownTxt.text = string.Empty;
						}
					}
				}
				else
				{
					// A settled order keeps its countdown text empty every frame, even while
					// startCountdown is still true.
					this.countdownTxt.text = string.Empty;
				}
			}
		}

		private void AutoCancelCashout()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_AutoCancelCashout;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// Runs when the three-second confirm window expires. It swaps back to the cash-out
			// button and stores NotSold for the order, so a refreshed row offers cash-out again.
			this.confirmCashoutBtn.gameObject.SetActive(false);
			this.cashoutBtn.gameObject.SetActive(true);
			this.confirmCashoutTimer.StopTimer();
			this.orderStatus = ClientOrderStatus.NotSold;
			MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateClientOrderStatus(this.orderData.OrderID, this.orderStatus);
		}

		private void AutoGetOrder()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_AutoGetOrder;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// While a cash-out request is pending, the order is requested again and the timer
			// restarted, giving a fetch every ten seconds. Outside GS_GAME, nothing is sent and
			// the timer is not restarted.
			if (!string.IsNullOrEmpty(this.currentClientOrderID))
			{
				if (Game.status == eGameStatus.GS_GAME)
				{
					MgrSingleton<OrderManager>.instance.RequestGetOrder(this.currentClientOrderID, MgrSingleton<MatchPageManager>.instance.MatchID, MgrSingleton<DRAROVOTournamentManager>.instance.TournamentID);
					this.autoGetOrderTimer.ReStartTimer();
					return;
				}
			}
			else
			{
				// An empty client ID means no request is pending, so polling stops. CashoutSuccess
				// and CashoutFailed both end polling this way.
				this.autoGetOrderTimer.StopTimer();
			}
		}

		private void Cashout()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_Cashout;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			if (this.disableCashout != null)
			{
				this.disableCashout.SetActive(false);
			}
			// Starts the three-second window in which ConfirmCashout must be pressed before
			// AutoCancelCashout reverts the row.
			this.confirmCashoutTimer.ReStartTimer();
			this.cashoutBtn.gameObject.SetActive(false);
			this.confirmCashoutBtn.gameObject.SetActive(true);
			this.confirmCashoutBtn.enabled = true;
			// The amount offered at the moment of the click is frozen here. RefreshCashoutAmount
			// can change cashoutAmount later, but the confirm text and the sell request both use
			// this copy.
			this.curCashoutAmount = this.cashoutAmount;
			MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateAndAddClientOrderCashoutAmount(this.orderData.OrderID, this.curCashoutAmount);
			// A tournament ID of 0 picks one localized text and any other ID picks another; both
			// are filled with the same amount.
			if (MgrSingleton<MatchPageManager>.instance.getCurTournamentId() == 0L)
			{
				this.confirmCashoutTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt2"), this.curCashoutAmount);
				return;
			}
			this.confirmCashoutTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt4"), this.curCashoutAmount);
		}

		private void ConfirmCashout()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_ConfirmCashout;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			if (this.disableCashout != null)
			{
				this.disableCashout.SetActive(false);
			}
			if (this.cashoutBtn != null)
			{
				this.cashoutBtn.gameObject.SetActive(false);
			}
			// Cashouting is stored against the order before the request is sent, so a row rebuilt
			// while waiting shows the processing state (see RefershContent).
			this.orderStatus = ClientOrderStatus.Cashouting;
			MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateClientOrderStatus(this.orderData.OrderID, this.orderStatus);
			// A new GUID gives this attempt its own client order ID. AutoGetOrder polls with it,
			// and it stays set until a success or failure callback clears it.
			this.currentClientOrderID = Guid.NewGuid().ToString();
			// The sell is sent as a negative request amount at the selection's lay odds, and
			// CashoutOrderID ties it to the order being cashed out. gameSelection and gameMarket
			// come from the last RefreshCashoutAmount, so that method must have run first.
			PlaceOrderRequest param = new PlaceOrderRequest
			{
				ClientOrderID = this.currentClientOrderID,
				MarketID = this.orderData.MarketID,
				MatchID = this.orderData.MatchID,
				RequestAmount = -this.curCashoutAmount,
				RequestPrice = this.gameSelection.LayOdds,
				Selection = this.gameSelection.SelectionID,
				TournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId(),
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				V1 = this.gameSelection.V1,
				V2 = this.gameSelection.V2,
				V3 = this.gameSelection.V3,
				VerifyResult = this.gameMarket.VerifyResult,
				CashoutOrderID = this.orderData.OrderID
			};
			MgrSingleton<TradingManager>.instance.RequestPlaceOrder(param);
			// The confirm button stays visible but is disabled and shows processing text. The
			// auto-cancel timer is stopped so the pending request is not undone, and polling
			// starts.
			this.confirmCashoutTxt.text = LanguageController.GetString("@ProcessingTxt");
			this.confirmCashoutBtn.enabled = false;
			this.confirmCashoutTimer.StopTimer();
			this.autoGetOrderTimer.ReStartTimer();
			MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateCurrentCashoutCount(1);
		}

		private void OnOK()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_OnOK;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// Dismisses the failure overlay and returns the order to NotSold. RefreshCashoutAmount
			// then recomputes the offer and decides whether the cash-out button may stay visible.
			this.orderStatus = ClientOrderStatus.NotSold;
			MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateClientOrderStatus(this.orderData.OrderID, this.orderStatus);
			this.cashoutFailed.SetActive(false);
			this.cashoutBtn.gameObject.SetActive(true);
			this.RefreshCashoutAmount();
		}

		public void RefershContent(UserSinglePlayerOrder order)
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_RefershContent;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp31(this, order);
				return;
			}
			// The stored client status wins over the default. Orders with no entry count as
			// NotSold.
			if (MgrSingleton<DRAROVOTransactionsManager>.instance.ClientOrderStatusMap.ContainsKey(order.OrderID))
			{
				this.orderStatus = MgrSingleton<DRAROVOTransactionsManager>.instance.ClientOrderStatusMap[order.OrderID];
			}
			else
			{
				this.orderStatus = ClientOrderStatus.NotSold;
			}
			this.orderData = order;
			this.homeNameTxt.text = common.HandleStringLength(order.HomeTeamName, 16);
			this.awayNameTxt.text = common.HandleStringLength(order.AwayTeamName, 16);
			// Only Buy orders fill the stake and win columns. For other operations those texts
			// keep whatever they showed before.
			if (order.Operation == UserSinglePlayerOrder.OrderOperation.Buy)
			{
				this.betAmountTxt.text = order.RequestAmount.ToString();
				// A cash-out flag of 1 marks the order as sold. Its PNL is shown in green,
				// truncated to an int, and the sold badge replaces the won badge.
				if (order.CashoutFlag == 1)
				{
					this.winAmountTxt.text = LanguageController.GetString("@colorGreenValue") + (int)order.PNL + "</color>";
					this.resultDescriptionTxt.text = LanguageController.GetString("@returnTxt");
					this.wonObject.SetActive(false);
					this.soldObject.SetActive(true);
				}
				else if (order.Status == OrderStatus.OrderSettled)
				{
					this.startCountdown = false;
					this.countdownTxt.text = string.Empty;
					this.resultDescriptionTxt.text = LanguageController.GetString("@returnTxt");
					this.winAmountTxt.text = LanguageController.GetString("@colorGreenValue") + (int)order.PNL + "</color>";
					// PNL is truncated before the check, so a PNL of 0.7 gives 0 and counts as not
					// won.
					if ((int)order.PNL > 0)
					{
						this.wonObject.SetActive(true);
						this.soldObject.SetActive(false);
					}
					else
					{
						this.wonObject.SetActive(false);
						this.soldObject.SetActive(false);
					}
				}
				else
				{
					this.wonObject.SetActive(false);
					this.soldObject.SetActive(false);
					this.resultDescriptionTxt.text = LanguageController.GetString("@toWinTxt");
					// For an open order the possible win is stake times price, truncated. For
					// example, a stake of 100 at price 1.85 shows 185.
					this.winAmountTxt.text = ((int)(order.RequestAmount * order.RequestPrice)).ToString();
				}
			}
			// An empty home score shows the localized versus text. Otherwise both scores are
			// parsed as integers and the leading side is wrapped in the green color tag; a tie is
			// shown uncolored.
			if (string.IsNullOrEmpty(order.HomeTeamScore))
			{
				this.score = LanguageController.GetString("@vsTxt");
			}
			else if (int.Parse(order.HomeTeamScore) > int.Parse(order.AwayTeamScore))
			{
				this.score = LanguageController.GetString("@colorGreenValue") + order.HomeTeamScore + "</color> : " + order.AwayTeamScore;
			}
			else if (int.Parse(order.HomeTeamScore) < int.Parse(order.AwayTeamScore))
			{
				this.score = order.HomeTeamScore + " : " + LanguageController.GetString("@colorGreenValue") + order.AwayTeamScore + "</color>";
			}
			else
			{
				this.score = order.HomeTeamScore + " : " + order.AwayTeamScore;
			}
			// Each market type sets a market name and builds a selection label. A type matched by
			// no case leaves marketName and selectionName as they were from the previous order.
			GameRuleType marketType = (GameRuleType)order.MarketType;
			GameRuleType gameRuleType = marketType;
			switch (gameRuleType)
			{
			case GameRuleType.RuleType_MatchOdds:
				this.marketName = LanguageController.GetString("@matchOddsName");
				switch ((FootballRuleMatchOddsSelection)order.GameRuleSelection)
				{
				case FootballRuleMatchOddsSelection.MatchOdds_Home:
					this.selectionName = LanguageController.GetString("@homeToWin");
					break;
				case FootballRuleMatchOddsSelection.MatchOdds_Draw:
					this.selectionName = LanguageController.GetString("@drawOption");
					break;
				case FootballRuleMatchOddsSelection.MatchOdds_Away:
					this.selectionName = LanguageController.GetString("@awayToWin");
					break;
				}
				break;
			case GameRuleType.RuleType_OddEven:
				this.marketName = LanguageController.GetString("@oddEvenName");
				switch ((FootballRuleOddEvenSelection)order.GameRuleSelection)
				{
				case FootballRuleOddEvenSelection.OddEven_Odd:
					this.selectionName = LanguageController.GetString("@odd");
					break;
				case FootballRuleOddEvenSelection.OddEven_Even:
					this.selectionName = LanguageController.GetString("@even");
					break;
				}
				break;
			case GameRuleType.RuleType_CorrectScore:
				this.marketName = LanguageController.GetString("@correctScoreName");
				// The correct-score selection's enum name is split on underscores. Part 3 is
				// either a catch-all word or the away goals, and part 2 holds the home goals.
				this.selectionValue = ((FootballRuleCorrectScoreSelection)order.GameRuleSelection).ToString().Split(new char[]
				{
					'_'
				});
				if (this.selectionValue[3] == "HomeWin")
				{
					this.selectionName = LanguageController.GetString("@homeOtherTxt");
				}
				else if (this.selectionValue[3] == "DrawWin")
				{
					this.selectionName = LanguageController.GetString("@drawOtherTxt");
				}
				else if (this.selectionValue[3] == "AwayWin")
				{
					this.selectionName = LanguageController.GetString("@awayOtherTxt");
				}
				else if (this.selectionValue[2] == this.selectionValue[3])
				{
					// Equal parts give a draw label, such as "1:1". A larger part 2 gives a home
					// win shown home first, so parts 2 = "2" and 3 = "1" show "2:1".
					this.selectionName = LanguageController.GetString("@drawOption") + " " + this.selectionValue[2] + ":" + this.selectionValue[3];
				}
				else if (int.Parse(this.selectionValue[2]) > int.Parse(this.selectionValue[3]))
				{
					this.selectionName = LanguageController.GetString("@homeToWin") + " " + this.selectionValue[2] + ":" + this.selectionValue[3];
				}
				else if (int.Parse(this.selectionValue[2]) < int.Parse(this.selectionValue[3]))
				{
					// For an away win the away goals come first, so parts 2 = "0" and 3 = "2" show
					// "2:0".
					this.selectionName = LanguageController.GetString("@awayToWin") + " " + this.selectionValue[3] + ":" + this.selectionValue[2];
				}
				break;
			case GameRuleType.RuleType_NextTeamToScore:
				this.marketName = LanguageController.GetString("@nextTeamToScoreName");
				switch ((FootballRuleNextTeamToHappenSelection)order.GameRuleSelection)
				{
				case FootballRuleNextTeamToHappenSelection.NextTeamToHappen_Home:
					this.selectionName = LanguageController.GetString("@homeGoalTxt");
					break;
				case FootballRuleNextTeamToHappenSelection.NextTeamToHappen_None:
					this.selectionName = LanguageController.GetString("@noGoalTxt");
					break;
				case FootballRuleNextTeamToHappenSelection.NextTeamToHappen_Away:
					this.selectionName = LanguageController.GetString("@awayGoalTxt");
					break;
				}
				break;
			case GameRuleType.RuleType_ExactGoals:
				this.marketName = LanguageController.GetString("@exactGoals");
				this.selectionValue = ((FootballRuleExactGoalsSelection)order.GameRuleSelection).ToString().Split(new char[]
				{
					'_'
				});
				// Part 2 of the exact-goals enum name gives the goal count. "Other" is shown as
				// 7+, and "1" uses the singular text.
				if (this.selectionValue[2] == "Other")
				{
					this.selectionName = string.Format(LanguageController.GetString("@goalsTxt"), "7+");
				}
				else if (this.selectionValue[2] == "1")
				{
					this.selectionName = string.Format(LanguageController.GetString("@goalTxt"), "1");
				}
				else
				{
					this.selectionName = string.Format(LanguageController.GetString("@goalsTxt"), this.selectionValue[2]);
				}
				break;
			case GameRuleType.RuleType_AsianHandicap:
			{
				this.marketName = LanguageController.GetString("@asianHandicapTxt");
				// PlacedResult is read as two comma-separated integers. For example, "1,0" becomes
				// "(1-0)", and an empty value shows "(0-0)".
				if (string.IsNullOrEmpty(order.PlacedResult))
				{
					this.selectionName = "(0-0)";
				}
				else
				{
					this.selectionName = string.Concat(new object[]
					{
						"(",
						int.Parse(order.PlacedResult.Split(new char[]
						{
							','
						})[0]),
						"-",
						int.Parse(order.PlacedResult.Split(new char[]
						{
							','
						})[1]),
						")"
					});
				}
				// The last decimal digit of GameRuleSelection decides the side: 1 is home and any
				// other digit is away.
				char[] value = order.GameRuleSelection.ToString().ToCharArray();
				char c = value[order.GameRuleSelection.ToString().Length - 1];
				if (c == '1')
				{
					this.selectionName = this.selectionName + " " + LanguageController.GetString("@homeGoalTxt");
					// On the home side V1 is shown with its own sign, so 0.5 shows as "+0.5" and
					// -0.5 as "-0.5".
					if (order.V1 >= 0.0)
					{
						this.selectionName = this.selectionName + " +" + order.V1;
					}
					else
					{
						this.selectionName = this.selectionName + " " + order.V1;
					}
				}
				else
				{
					this.selectionName = this.selectionName + " " + LanguageController.GetString("@awayGoalTxt");
					// On the away side the sign is flipped: V1 0.5 shows as "-0.5", and V1 -0.5
					// shows as "+0.5".
					if (order.V1 >= 0.0)
					{
						this.selectionName = this.selectionName + " -" + order.V1;
					}
					else
					{
						this.selectionName = this.selectionName + " +" + -order.V1;
					}
				}
				break;
			}
			case GameRuleType.RuleType_OverUnder:
			{
				this.marketName = LanguageController.GetString("@overUnderTxt");
				// The same last-digit rule applies here, with 1 meaning over and anything else
				// meaning under. The line value V1 is appended after a space.
				char[] value2 = order.GameRuleSelection.ToString().ToCharArray();
				char c2 = value2[order.GameRuleSelection.ToString().Length - 1];
				if (c2 == '1')
				{
					this.selectionName = LanguageController.GetString("@overTxt");
				}
				else
				{
					this.selectionName = LanguageController.GetString("@underTxt");
				}
				this.selectionName += " ";
				this.selectionName += order.V1;
				break;
			}
			case GameRuleType.RuleType_NextPeriodToGoal:
				this.marketName = LanguageController.GetString("@nextFiveMinutesToGoalName");
				this.selectionName = LanguageController.GetString("@goal");
				// The trading manager works out the remaining seconds from the match state, stage,
				// period window and order time. Through the out argument it also sets
				// startCountdown, which Update reads.
				this.countdown = MgrSingleton<TradingManager>.instance.CalculateCountdownTime(order.MatchState, order.MatchStage, common.LongToDateTime(order.MatchPeriodTime), common.LongToDateTime(order.MatchPeriodEndTime), common.LongToDateTime(order.OrderTime), out this.startCountdown);
				// The initial text is written only for a countdown between 0 and 300 seconds.
				// Update takes over from there.
				if (this.countdownTxt != null && this.countdown > 0.0 && this.countdown <= 300.0)
				{
					Text obj = this.countdownTxt;
					int num = (int)(this.countdown / 60.0);
					obj.text = num.ToString("00") + ":" + (this.countdown % 60.0).ToString("00");
				}
				break;
			}
			// Settled orders show the real score and stop the countdown. Open orders show versus
			// and, on the in-play page only, refresh the cash-out offer.
			if (order.Status == OrderStatus.OrderSettled)
			{
				this.startCountdown = false;
				this.countdownTxt.text = string.Empty;
				this.scoreTxt.text = this.score;
			}
			else
			{
				this.scoreTxt.text = LanguageController.GetString("@vsTxt");
				if (MgrSingleton<DRAROVOTransactionsManager>.instance.TransactionPageType == TransactionPageType.INPLAY)
				{
					this.RefreshCashoutAmount();
				}
			}
			// The result text is "sold" when the cash-out flag is set, won or lost by truncated
			// PNL when settled, and "--" otherwise.
			if (order.CashoutFlag == 1)
			{
				this.resultTxt.text = LanguageController.GetString("@soldTxt");
			}
			else if (order.Status == OrderStatus.OrderSettled)
			{
				if ((int)order.PNL > 0)
				{
					this.resultTxt.text = LanguageController.GetString("@OrderWonTxt");
				}
				else
				{
					this.resultTxt.text = LanguageController.GetString("@OrderLoseTxt");
				}
				this.startCountdown = false;
				this.countdownTxt.text = string.Empty;
			}
			else
			{
				this.resultTxt.text = "--";
			}
			this.marketNameTxt.text = this.marketName;
			// Only market type 360 keeps countdown text; every other type clears it here.
			if (order.MarketType != 360)
			{
				this.countdownTxt.text = string.Empty;
			}
			// Buy orders append the price in a green color tag, and Sell orders append the
			// localized sold text.
			if (order.Operation == UserSinglePlayerOrder.OrderOperation.Buy)
			{
				this.selectionName = this.selectionName + "  <color=#7EFF7EFF>" + order.RequestPrice + "</color>";
			}
			else if (order.Operation == UserSinglePlayerOrder.OrderOperation.Sell)
			{
				this.selectionName = this.selectionName + "  " + LanguageController.GetString("@soldTxt");
			}
			this.selectionNameTxt.text = this.selectionName;
			// The order time is converted to local time and formatted with the general "g"
			// pattern. The last character of that string is then cut off.
			DateTime dateTime = common.LongToDateTime(order.OrderTime);
			string localDateTime = common.GetLocalDateTime(dateTime.ToLocalTime(), "g");
			this.timeTxt.text = localDateTime.Substring(0, localDateTime.Length - 1);
			// The stored client status rebuilds the cash-out area. SoldSuccess shows the success
			// overlay with its icon and badge reset to full scale and white, so no half-finished
			// tween state remains, and repeats the recorded cash-out amount.
			if (this.orderStatus == ClientOrderStatus.SoldSuccess)
			{
				if (this.disableCashout != null)
				{
					this.disableCashout.SetActive(false);
				}
				if (this.cashoutBtn != null)
				{
					this.cashoutBtn.gameObject.SetActive(false);
				}
				if (this.confirmCashoutBtn != null)
				{
					this.confirmCashoutBtn.gameObject.SetActive(false);
				}
				if (this.cashoutSuccess != null)
				{
					this.cashoutSuccess.SetActive(true);
				}
				if (this.soldObject != null)
				{
					this.soldObject.SetActive(true);
					this.soldObject.GetComponent<RectTransform>().localScale = Vector3.one;
					this.soldObject.GetComponent<Image>().color = Color.white;
				}
				if (this.successIconAni != null)
				{
					this.successIconAni.gameObject.SetActive(true);
					this.successIconAni.GetComponent<RectTransform>().localScale = Vector3.one;
					this.successIconAni.GetComponent<Image>().color = Color.white;
				}
				this.resultTxt.text = LanguageController.GetString("@soldTxt");
				if (this.successTxt != null)
				{
					if (MgrSingleton<MatchPageManager>.instance.getCurTournamentId() == 0L)
					{
						// The amount comes from the manager's per-order cash-out map, which
						// Cashout filled; the order ID must already be a key there.
						this.successTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt3"), MgrSingleton<DRAROVOTransactionsManager>.instance.ClientOrderCashoutAmount[this.orderData.OrderID]);
					}
					else
					{
						this.successTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt6"), MgrSingleton<DRAROVOTransactionsManager>.instance.ClientOrderCashoutAmount[this.orderData.OrderID]);
					}
				}
			}
			else if (this.orderStatus == ClientOrderStatus.SoldFailed)
			{
				// SoldFailed hides both buttons and shows the failure overlay with its icon at
				// full scale. These lines are not null-checked, so those references must be
				// assigned.
				this.cashoutBtn.gameObject.SetActive(false);
				this.confirmCashoutBtn.gameObject.SetActive(false);
				this.confirmCashoutBtn.gameObject.SetActive(false);
				this.cashoutFailed.SetActive(true);
				this.failedIconAni.gameObject.SetActive(true);
				this.failedIconAni.GetComponent<RectTransform>().localScale = Vector3.one;
			}
			else if (this.orderStatus == ClientOrderStatus.Cashouting)
			{
				// Cashouting restores the disabled processing confirm button and restarts polling,
				// so a row rebuilt mid-request keeps fetching the order.
				if (this.cashoutFailed != null)
				{
					this.cashoutFailed.SetActive(false);
				}
				if (this.cashoutSuccess != null)
				{
					this.cashoutSuccess.SetActive(false);
				}
				if (this.cashoutBtn != null)
				{
					this.cashoutBtn.gameObject.SetActive(false);
				}
				if (this.disableCashout != null)
				{
					this.disableCashout.SetActive(false);
				}
				if (this.confirmCashoutBtn != null)
				{
					this.confirmCashoutBtn.gameObject.SetActive(true);
					this.confirmCashoutBtn.enabled = false;
					this.confirmCashoutTxt.text = LanguageController.GetString("@ProcessingTxt");
					this.confirmCashoutTimer.StopTimer();
				}
				if (this.autoGetOrderTimer != null)
				{
					this.autoGetOrderTimer.ReStartTimer();
				}
			}
			// For market type 360 the cash-out area always ends with only the disabled overlay
			// showing. This step overrides whatever the status branch above set.
			if (order.MarketType == 360)
			{
				if (this.cashoutFailed != null)
				{
					this.cashoutFailed.SetActive(false);
				}
				if (this.cashoutSuccess != null)
				{
					this.cashoutSuccess.SetActive(false);
				}
				if (this.cashoutBtn != null)
				{
					this.cashoutBtn.gameObject.SetActive(false);
				}
				if (this.disableCashout != null)
				{
					this.disableCashout.SetActive(true);
				}
				if (this.confirmCashoutBtn != null)
				{
					this.confirmCashoutBtn.gameObject.SetActive(false);
				}
			}
		}

		public void RefreshCashoutAmount()
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_RefreshCashoutAmount;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// Market type 360 is never priced. Other types are priced only in NotSold, so a
			// pending or finished cash-out keeps its controls.
			if (this.orderData.MarketType != 360)
			{
				if (this.orderStatus != ClientOrderStatus.NotSold)
				{
					return;
				}
				// Fetches the live selection and, through the out argument, its market.
				// ConfirmCashout later reuses both for the request's odds, values and verification
				// result.
				this.gameSelection = MgrSingleton<TradingManager>.instance.GetGameSelection((GameRuleType)this.orderData.MarketType, this.orderData.MarketID, this.orderData.GameRuleSelection, out this.gameMarket);
				// The order manager prices the cash-out from the original stake, price and live
				// selection; the result is truncated to an int.
				this.cashoutAmount = (int)MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.orderData.RequestAmount, this.orderData.RequestPrice, this.gameSelection);
				if (MgrSingleton<MatchPageManager>.instance.getCurTournamentId() == 0L)
				{
					this.cashoutTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt"), this.cashoutAmount);
				}
				else
				{
					this.cashoutTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt4"), this.cashoutAmount);
				}
				// Cash-out is offered only while the market is open or sell-only, the selection is
				// OK or sell-only, and the amount is strictly above the order's truncated limit.
				// For example, an amount of 50 against a limit of 50.0 is not offered.
				bool marketOpen = this.gameMarket.State == GameMarketState.MarketState_Open || this.gameMarket.State == GameMarketState.MarketState_OnlySellAvailable;
				bool selectionOpen = this.gameSelection.Status == SelectionStatus.SelectionState_OK || this.gameSelection.Status == SelectionStatus.SelectionState_OnlySellAvailable;
				if (marketOpen && selectionOpen && this.cashoutAmount > (int)this.orderData.CashoutLimit)
				{
					this.disableCashout.SetActive(false);
					this.cashoutBtn.gameObject.SetActive(true);
				}
				else
				{
					// While the confirm button is showing, the disabled overlay is not put over
					// it, so an open confirmation stays usable.
					if (!this.confirmCashoutBtn.gameObject.activeInHierarchy)
					{
						this.disableCashout.SetActive(true);
					}
					this.cashoutBtn.gameObject.SetActive(false);
				}
			}
		}

		public void CashoutSuccess(string orderID)
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_CashoutSuccess;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp31(this, orderID);
				return;
			}
			// Clearing the client ID makes the next AutoGetOrder tick stop polling.
			this.currentClientOrderID = string.Empty;
			if (this.disableCashout != null)
			{
				this.disableCashout.SetActive(false);
			}
			if (this.confirmCashoutBtn != null)
			{
				this.confirmCashoutBtn.gameObject.SetActive(false);
			}
			if (this.cashoutBtn != null)
			{
				this.cashoutBtn.gameObject.SetActive(false);
			}
			if (this.cashoutSuccess != null)
			{
				this.cashoutSuccess.SetActive(true);
			}
			if (this.soldObject != null)
			{
				this.soldObject.SetActive(true);
			}
			this.resultTxt.text = LanguageController.GetString("@soldTxt");
			if (this.successIconAni != null)
			{
				// DORestart replays the success icon tween from its start.
				this.successIconAni.DORestart(false);
			}
			// The same tournament-ID rule as in Cashout picks the success text. The amount is read
			// from the manager's per-order cash-out map.
			if (MgrSingleton<MatchPageManager>.instance.getCurTournamentId() == 0L)
			{
				this.successTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt3"), MgrSingleton<DRAROVOTransactionsManager>.instance.ClientOrderCashoutAmount[this.orderData.OrderID]);
				return;
			}
			this.successTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt6"), MgrSingleton<DRAROVOTransactionsManager>.instance.ClientOrderCashoutAmount[this.orderData.OrderID]);
		}

		public void CashoutFailed(string orderID)
		{
			DelegateBridge @delegateBridge = InPlayUnSettledTransactionContent.__Hotfix0_CashoutFailed;
			if (@delegateBridge != null)
			{
				@delegateBridge.__Gen_Delegate_Imp31(this, orderID);
				return;
			}
			// Clears the pending ID so polling stops. The failure overlay then stays up until OnOK
			// resets the row.
			this.currentClientOrderID = string.Empty;
			if (this.confirmCashoutBtn != null)
			{
				this.confirmCashoutBtn.gameObject.SetActive(false);
			}
			if (this.cashoutBtn != null)
			{
				this.cashoutBtn.gameObject.SetActive(false);
			}
			if (this.cashoutFailed != null)
			{
				this.cashoutFailed.SetActive(true);
			}
			if (this.failedIconAni != null)
			{
				// DORestart replays the failure icon tween from its start.
				this.failedIconAni.DORestart(false);
			}
		}

		/// <summary>
		/// Latest offered cash-out amount, truncated to an int and rewritten by each
		/// RefreshCashoutAmount.
		/// </summary>
		private int cashoutAmount;

		/// <summary>
		/// Client-side cash-out state of the shown order. It is also written to the transactions
		/// manager under the order ID, and RefershContent reads it back from there.
		/// </summary>
		private ClientOrderStatus orderStatus;

		private SimpleTimer confirmCashoutTimer;

		private SimpleTimer autoGetOrderTimer;

		private InPlayTransactionPage transactionPage;

		private string score;

		private string marketName;

		private string selectionName;

		/// <summary>
		/// Client ID of the pending sell request. Empty or null means no request is pending, which
		/// stops polling.
		/// </summary>
		private string currentClientOrderID;

		/// <summary>
		/// Underscore-split parts of the current selection's enum name, indexed by position for
		/// correct-score and exact-goals labels.
		/// </summary>
		private string[] selectionValue;

		/// <summary>
		/// Amount frozen when cash-out was clicked, and the magnitude sent by ConfirmCashout.
		/// </summary>
		private int curCashoutAmount;

		/// <summary>
		/// Enables the per-second countdown in Update. RefershContent sets it and several paths
		/// clear it.
		/// </summary>
		private bool startCountdown;

		/// <summary>
		/// Remaining countdown in seconds, lowered by one per elapsed second.
		/// </summary>
		private double countdown;

		/// <summary>
		/// Seconds gathered since the last countdown step, reset to zero after each step.
		/// </summary>
		private double timer;

		/// <summary>
		/// Live selection and market from the last RefreshCashoutAmount. Both stay null until it
		/// has priced the order.
		/// </summary>
		private GameSelection gameSelection;

		private GameMarket gameMarket;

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
		private Text cashoutTxt;

		[SerializeField]
		private Text confirmCashoutTxt;

		[SerializeField]
		private Text successTxt;

		[SerializeField]
		private Text failedTxt;

		[SerializeField]
		private Text countdownTxt;

		[SerializeField]
		private Button cashoutBtn;

		[SerializeField]
		private Button confirmCashoutBtn;

		[SerializeField]
		private Button okBtn;

		[SerializeField]
		private GameObject disableCashout;

		[SerializeField]
		private GameObject cashoutSuccess;

		[SerializeField]
		private GameObject cashoutFailed;

		[SerializeField]
		private GameObject wonObject;

		[SerializeField]
		private GameObject soldObject;

		[SerializeField]
		private DOTweenAnimation successIconAni;

		[SerializeField]
		private DOTweenAnimation failedIconAni;

		/// <summary>
		/// The order currently shown, set by RefershContent and read by every cash-out handler for
		/// its ID and market data.
		/// </summary>
		public UserSinglePlayerOrder orderData;

		/// <summary>
		/// Static bridge slots, one per method, each checked at the start of its method. A non-null
		/// slot takes over that method entirely.
		/// </summary>
		private static DelegateBridge _c__Hotfix0_ctor;

		private static DelegateBridge __Hotfix0_Awake;

		private static DelegateBridge __Hotfix0_OnEnter;

		private static DelegateBridge __Hotfix0_Update;

		private static DelegateBridge __Hotfix0_AutoCancelCashout;

		private static DelegateBridge __Hotfix0_AutoGetOrder;

		private static DelegateBridge __Hotfix0_Cashout;

		private static DelegateBridge __Hotfix0_ConfirmCashout;

		private static DelegateBridge __Hotfix0_OnOK;

		private static DelegateBridge __Hotfix0_RefershContent;

		private static DelegateBridge __Hotfix0_RefreshCashoutAmount;

		private static DelegateBridge __Hotfix0_CashoutSuccess;

		private static DelegateBridge __Hotfix0_CashoutFailed;
	}
}
