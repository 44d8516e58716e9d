/*
 * Shows a match's in-play orders split into an unsettled tab and a settled tab, and lets the
 * player switch tabs and close the page. onEnter finds the scroll-view controllers and the close
 * animations, reads both order lists from DRAROVOTransactionsManager for either the single-player
 * mode or the tournaments, and picks the starting tab. After a fixed wait it fills both scroll
 * views. Tab and close buttons are ignored while CurrentCashoutCount is above zero. Closing plays
 * the close tweens and pops the page once the longest of them has finished; a "closePage" page
 * message pops it at once.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class InPlayTransactionPage : BasePage
	{
		private InPlayUnSettledTransactionSVController unSettledScrollViewController;
		private InPlaySettledTransactionSVController settledScrollViewController;

		private List<UserSinglePlayerOrder> settledOrdersList;
		private List<UserSinglePlayerOrder> unSettledOrdersList;
		/// <summary>
		/// True when the settled tab is shown. InitState sets it first, and the "onSettled" and
		/// "onUnsettled" buttons change it later.
		/// </summary>
		private bool isDisplaySettledList;

		private DOTweenAnimation pageBGAnim;
		private DOTweenAnimation pageScaleAnim;
		/// <summary>
		/// Default wait before the page is popped. InitializeObjects replaces it when it finds a
		/// "closecolor" tween.
		/// </summary>
		private float delay = 0.3f;

		public InPlayTransactionPage()
		{
		}

		/// <summary>
		/// The scroll-view controllers and the cleared lists must be in place before InitData
		/// starts the coroutine that fills them. InitializeObjects must run before any close,
		/// because ClosePage plays the tweens it stores.
		/// </summary>
		public override void onEnter()
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();
			registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new Action<eUIMessage, object[]>(this.OnReceiveMessage));
			MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "hideGlow");
			MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "hideEffect");
			MgrSingleton<DRAROVOTransactionsManager>.instance.SetIsInTransactionPage(true);
			settledOrdersList = new List<UserSinglePlayerOrder>();
			unSettledOrdersList = new List<UserSinglePlayerOrder>();
			settledScrollViewController = getVarNode("SettledContentParent").transform.GetComponent<InPlaySettledTransactionSVController>();
			unSettledScrollViewController = getVarNode("UnSettledContentParent").transform.GetComponent<InPlayUnSettledTransactionSVController>();

			InitializeObjects();
			InitState();
			InitData();
		}

		/// <summary>
		/// Finds the tweens that play when the page closes and sets delay to the longest duration +
		/// delay among them. Example: "closecolor" 0.25 + 0.05 and "closescale" 0.4 + 0 give a
		/// delay of 0.4. If several tweens share an id, the last "closecolor" one wins outright,
		/// while a "closescale" one only ever raises the value.
		/// </summary>
		private void InitializeObjects()
		{
			DOTweenAnimation[] components = getVarNode("mask").GetComponents<DOTweenAnimation>();
			DOTweenAnimation[] components2= getVarNode("InPlayTransContainer").GetComponents<DOTweenAnimation>();
			for (int i = 0; i < components.Length; i++)
			{
				if (components[i].id== "closecolor")
				{
					pageBGAnim = components[i];
					this.delay = components[i].duration + components[i].delay;
				}
			}
			for (int j = 0; j < components2.Length; j++)
			{
				if (components2[j].id == "closescale")
				{
					pageScaleAnim = components2[j];
					if (pageScaleAnim.duration + pageScaleAnim.delay > delay)
					{
						delay = components2[j].duration + components2[j].delay;
					}
				}
			}
		}

		/// <summary>
		/// The unsettled tab is shown first whenever it has orders, or when both lists are empty.
		/// The settled tab is shown only when no order is unsettled and at least one is settled.
		/// </summary>
		private void InitState()
		{
			if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
			{
				unSettledOrdersList = MgrSingleton<DRAROVOTransactionsManager>.instance.SingleSoloUnsettledOrdersList;
				settledOrdersList = MgrSingleton<DRAROVOTransactionsManager>.instance.SingleSoloSettledOrdersList;
				if (unSettledOrdersList.Count == 0)
				{
					if (settledOrdersList.Count == 0)
					{
						isDisplaySettledList = false;
					}
					else
					{
						isDisplaySettledList = true;
					}
				}
				else
				{
					isDisplaySettledList = false;
				}
			}
			else
			{
				unSettledOrdersList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllTournamentUnsettledOrdersList;
				settledOrdersList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllTournamentSettledOrdersList;
				if (unSettledOrdersList.Count == 0)
				{
					if (settledOrdersList.Count == 0)
					{
						isDisplaySettledList = false;
					}
					else
					{
						isDisplaySettledList = true;
					}
				}
				else
				{
					isDisplaySettledList = false;
				}
			}
		}

		/// <summary>
		/// Shows the nodes for the chosen tab. On the unsettled tab it also registers each order's
		/// client ID with TradingManager, marks every order NotSold and resets the cashout count to
		/// zero.
		/// </summary>
		private void InitData()
		{
			if (isDisplaySettledList)
			{
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"SettledActive",
						true
					},
					{
						"UnSettledActive",
						false
					},
					{
						"SettledScrollView",
						true
					},
					{
						"UnSettledContentParent",
						false
					}
				});
			}
			else
			{
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"SettledActive",
						false
					},
					{
						"UnSettledActive",
						true
					},
					{
						"SettledScrollView",
						false
					},
					{
						"UnSettledContentParent",
						true
					}
				});
				// Collects the order IDs of the unsettled orders, taken before the filter below is
				// applied.
				var provider = new List<string>();
				for (int i = 0; i < unSettledOrdersList.Count; i++)
				{
					MgrSingleton<TradingManager>.instance.AddClientOrderID(unSettledOrdersList[i].ClientOrderID);
					provider.Add(unSettledOrdersList[i].OrderID);
				}
				MgrSingleton<DRAROVOTransactionsManager>.instance.AddClientOrdersStatus(provider, ClientOrderStatus.NotSold);
				MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateCurrentCashoutCount(0);
			}
			// The filter runs after the tab choice and the status registration. It can therefore
			// empty a list that decided the tab, which then shows its no-data panel.
			if (MgrSingleton<DRAROVOTransactionsManager>.instance.OnlyNextFiveMinutesOrders)
			{
				// Where(...).ToList() builds new lists holding only orders with MarketType 360.
				unSettledOrdersList = unSettledOrdersList.Where(t => t.MarketType == 360).ToList();
				settledOrdersList = settledOrdersList.Where(t => t.MarketType == 360).ToList();
			}
			StartCoroutine(DelayDisplayTransactionList());
		}

		/// <summary>
		/// Waits a fixed 0.4 s and then fills both scroll views, whichever tab is shown, so
		/// switching tabs later only toggles visibility. A no-data panel appears only for the tab
		/// that is visible.
		/// </summary>
		private IEnumerator DelayDisplayTransactionList()
		{
			yield return new WaitForSeconds(0.4f);
			getVarNode("panelHaveNoDataUnSettled").SetActive(unSettledOrdersList.Count == 0 && !isDisplaySettledList);
			getVarNode("panelHaveNoDataSettled").SetActive(settledOrdersList.Count == 0 && isDisplaySettledList);
			RefreshScrollView();
			unSettledScrollViewController.clearData();
			unSettledScrollViewController.PushData(unSettledOrdersList);
			unSettledScrollViewController.refresh();
			settledScrollViewController.clearData();
			settledScrollViewController.PushData(settledOrdersList);
			settledScrollViewController.refresh();
		}

		/// <summary>
		/// Undoes onEnter: restores the effects that onEnter hid on the two other pages, drops the
		/// registered client order IDs and clears the in-transaction-page flag.
		/// </summary>
		public override void onExit()
		{
			MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "showGlow");
			MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "showEffect");
			MgrSingleton<TradingManager>.instance.RemoveAllClientOrderID();
			MgrSingleton<DRAROVOTransactionsManager>.instance.SetIsInTransactionPage(false);
			removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new Action<eUIMessage, object[]>(this.OnReceiveMessage));
		}

		private void RefreshScrollView()
		{
			if (isDisplaySettledList)
			{
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"SettledActive",
						true
					},
					{
						"UnSettledActive",
						false
					},
					{
						"SettledScrollView",
						true
					},
					{
						"UnSettledContentParent",
						false
					}
				});
			}
			else
			{
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"SettledActive",
						false
					},
					{
						"UnSettledActive",
						true
					},
					{
						"SettledScrollView",
						false
					},
					{
						"UnSettledContentParent",
						true
					}
				});
			}
		}

		/// <summary>
		/// Each button does nothing while a cashout is counted as in progress (CurrentCashoutCount
		/// &gt; 0).
		/// </summary>
		public override void onFunction(string name)
		{
			if (name == "onClose")
			{
				if (MgrSingleton<DRAROVOTransactionsManager>.instance.CurrentCashoutCount <= 0)
				{
					// Asks for the match's unsettled orders again before the page closes, and
					// clears the single-mode data held by the transactions manager.
					MgrSingleton<OrderManager>.instance.RequestUserUnsettledOrders(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID,MgrSingleton<MatchPageManager>.instance.getCurTournamentId());
					MgrSingleton<DRAROVOTransactionsManager>.instance.ClearSingleData();
					ClosePage();
				}
			}
			else if (name == "onSettled")
			{
				if (MgrSingleton<DRAROVOTransactionsManager>.instance.CurrentCashoutCount <= 0)
				{
					isDisplaySettledList = true;
					RefreshScrollView();
				}
			}
			else if (name == "onUnsettled")
			{
				if (MgrSingleton<DRAROVOTransactionsManager>.instance.CurrentCashoutCount <= 0)
				{
					isDisplaySettledList = false;
					RefreshScrollView();
				}
			}
		}

		/// <summary>
		/// Starts both close tweens and pops the page after delay, so the tweens can finish before
		/// the page goes.
		/// </summary>
		private void ClosePage()
		{
			pageBGAnim.DOPlay();
			pageScaleAnim.DOPlay();
			StartCoroutine(DelayExec());
		}

		private IEnumerator DelayExec()
		{
			yield return new WaitForSeconds(delay);
			MgrSingleton<PageManager>.instance.popPage(mPageName);
		}

		/// <summary>
		/// Acts only on a refresh message with at least two parameters whose first one equals this
		/// page's name. "closePage" pops the page without the close tweens. "refreshCashoutAmount"
		/// updates the amounts in the unsettled list.
		/// </summary>
		private void OnReceiveMessage(eUIMessage msg, object[] msgParams)
		{
			if (msg == eUIMessage.UMSG_PAGE_REFRESH)
			{
				if (msgParams != null && msgParams.Length > 1)
				{
					var text = msgParams[0] as string;
					var text2 = msgParams[1] as string;
					if (!string.IsNullOrEmpty(text) && text == mPageName)
					{
						if (text2 == "closePage")
						{
							MgrSingleton<PageManager>.instance.popPage(mPageName);
						}
						else if (text2 == "refreshCashoutAmount")
						{
							unSettledScrollViewController.RefreshCashoutAmount();
						}
					}
				}
			}
		}

		/// <summary>
		/// Logs the cashout outcome for an order and hands it on to the unsettled list, which
		/// updates the row with that orderID.
		/// </summary>
		public void RefreshCashoutResult(bool result, string orderID)
		{
			CustomDebug.DebugLogFormat("refresh cashout result, {0}, orderid is {1}", new object[] { result, orderID });
			unSettledScrollViewController.RefreshCashoutResult(result, orderID);
		}
	}
}
