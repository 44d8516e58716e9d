/*
 * Drives a tournament popup page built on the same activity-entry lookup, card filling and percent
 * count as the other popup. It adds a countdown refreshed about once a second, and a button that
 * routes to the coins or gift tournament flow. In onEnter, InitializeObjects finds the
 * "closecolor" and "closescale" animations before InitData fills the UI. Closing plays both
 * animations and waits for the longer one before popping the page; if either is missing, the page
 * pops at once. Each method first checks a static DelegateBridge and, when one is set, hands the
 * call to it and skips the C# body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[CSharpCallLua]
	[Hotfix(HotfixFlag.Stateless)]
	public class TournamentActivity : BasePage
	{
		public TournamentActivity()
		{
			DelegateBridge delegateBridge = _c__Hotfix0_ctor;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
		}

		public override void onInit()
		{
			DelegateBridge delegateBridge = __Hotfix0_onInit;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// The close button is wired both as a click event here and as the "onClose" name in
			// onFunction; both paths end in CloseTab.
			RegClickEvent("onClose", new Action(CloseTab), 2f);
			RegPageEvent("hidePage", HidePage);
			RegPageEvent("displayPage", DisplayPage);
		}

		public override void onEnter()
		{
			DelegateBridge delegateBridge = __Hotfix0_onEnter;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			getVarNode("tournamentContent").SetActive(true);
			activityItemList = MgrSingleton<ActivityManager>.instance.ActivityItems;
			// Last match wins if several items share this page name. If none match, itemData stays
			// as before, which is null on first entry, and later steps read it unchecked.
			for (int i = 0; i < activityItemList.Count; i++)
			{
				if (activityItemList[i].PopupPageName == mPageName)
				{
					itemData = activityItemList[i];
				}
			}
			// InitializeObjects must run first so pageBGAnim, pageScaleAnim and delay are set
			// before any close request.
			InitializeObjects();
			InitData();
		}

		private void InitData()
		{
			DelegateBridge delegateBridge = __Hotfix0_InitData;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			if (mContainer.GetComponent<DOTweenAnimation>() != null)
			{
				mContainer.GetComponent<DOTweenAnimation>().DORestart();
			}
			timer = 0f;
			activityImage = getVarNode("ActivityImage");
			if (activityImage != null)
			{
				activityImage.GetComponent<Image>().sprite = DRAROVOResourceManager.loadResource<Sprite>(itemData.Image);
			}
			if (itemData.ActivityId == "1001")
			{
				percentAni = true;
				percentNum = 0;
				DOTween.To(() => percentNum, delegate(int x)
				{
					percentNum = x;
				}, 100, 1f).OnComplete(delegate()
				{
					// Only the flag is cleared here, so the text keeps whatever onExecute last
					// wrote.
					percentAni = false;
				});
				if (getVarNode("percentArrow") != null)
				{
					DOTweenAnimation[] components = getVarNode("percentArrow").GetComponents<DOTweenAnimation>();
					for (int i = 0; i < components.Length; i++)
					{
						components[i].DORestart();
					}
				}
			}
			else
			{
				percentAni = false;
			}
			activityTime = getVar<Text>("countDown");
			if (itemData.IsTimeLimit && activityTime != null)
			{
				// EndTime minus UTC now plus the server offset, with days folded into hours: 2
				// days 5 h 7 min 9 s shows as "53:07:09".
				TimeSpan timeSpan = common.LongToDateTime(itemData.EndTime) - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
				activityTime.text = LanguageController.GetString("@ifValidTxt") + " " + string.Format("{0}:{1}:{2}", (timeSpan.Days * 24 + timeSpan.Hours).ToString("D2"), timeSpan.Minutes.ToString("D2"), timeSpan.Seconds.ToString("D2"));
			}
			InitUI();
		}

		private void InitializeObjects()
		{
			DelegateBridge delegateBridge = __Hotfix0_InitializeObjects;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// Both nodes are dereferenced without a null check, so the page layout must contain
			// them.
			DOTweenAnimation[] components = getVarNode("Pulice_resources_black").GetComponents<DOTweenAnimation>();
			for (int i = 0; i < components.Length; i++)
			{
				if (components[i].id == "closecolor")
				{
					pageBGAnim = components[i];
					// closecolor sets delay outright, replacing the 0.3 default. For example,
					// duration 0.2 plus delay 0.1 gives 0.3.
					delay = components[i].duration + components[i].delay;
				}
			}
			DOTweenAnimation[] components2 = getVarNode("ActivityContainer").GetComponents<DOTweenAnimation>();
			for (int j = 0; j < components2.Length; j++)
			{
				if (components2[j].id == "closescale")
				{
					pageScaleAnim = components2[j];
					// closescale only raises delay, so delay ends as the longer of the two total
					// times. Continuing the example, 0.4 + 0 raises it to 0.4. If neither
					// animation is found, the 0.3 default remains.
					if (components2[j].duration + components2[j].delay > delay)
					{
						delay = components2[j].duration + components2[j].delay;
					}
				}
			}
		}

		public override void onExecute()
		{
			DelegateBridge delegateBridge = __Hotfix0_onExecute;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			if (itemData.IsTimeLimit && activityTime != null)
			{
				// timer accumulates frame time and triggers a refresh once it passes one second,
				// then resets to 0. Time over the threshold is dropped rather than carried over.
				timer += Time.deltaTime;
				if (timer > 1f)
				{
					// The expiry test compares EndTime with UTC now without the server offset,
					// which the displayed span does include. Once expired, the label shows
					// "00:00:00".
					if (common.LongToDateTime(itemData.EndTime) > DateTime.UtcNow)
					{
						TimeSpan timeSpan = common.LongToDateTime(itemData.EndTime) - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
						activityTime.text = LanguageController.GetString("@ifValidTxt") + " " + string.Format("{0}:{1}:{2}", (timeSpan.Days * 24 + timeSpan.Hours).ToString("D2"), timeSpan.Minutes.ToString("D2"), timeSpan.Seconds.ToString("D2"));
					}
					else
					{
						activityTime.text = LanguageController.GetString("@ifValidTxt") + " 00:00:00";
					}
					timer = 0f;
				}
			}
			if (percentAni && getVarNode("percentNum") != null)
			{
				getVar<Text>("percentNum").text = percentNum.ToString();
			}
		}

		private void InitUI()
		{
			DelegateBridge delegateBridge = __Hotfix0_InitUI;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			Sprite sprite = common.GetSprite("Textures/TeamLogo/" + itemData.HomeTeamID);
			if (sprite == null)
			{
				sprite = common.GetSprite("Textures/TeamLogo/default_home");
			}
			Sprite sprite2 = common.GetSprite("Textures/TeamLogo/" + itemData.AwayTeamID);
			if (sprite2 == null)
			{
				sprite2 = common.GetSprite("Textures/TeamLogo/default_away");
			}
			if (itemData.RewardID != null && itemData.RewardID != string.Empty)
			{
				Sprite sprite3 = common.GetSprite("Bundle/PrizeIcon/PrizeIcon" + itemData.RewardID);
				if (sprite3 != null)
				{
					GameObject gameObject = getVarNode("prizeIcon");
					if (gameObject != null)
					{
						gameObject.GetComponent<Image>().sprite = sprite3;
					}
				}
			}
			GameObject gameObject2 = getVarNode("team1");
			if (gameObject2 != null)
			{
				gameObject2.GetComponent<Image>().sprite = sprite;
			}
			GameObject gameObject3 = getVarNode("team2");
			if (gameObject3 != null)
			{
				gameObject3.GetComponent<Image>().sprite = sprite2;
			}
			GameObject gameObject4 = getVarNode("homeTeamName");
			if (gameObject4 != null)
			{
				gameObject4.GetComponent<Text>().text = itemData.HomeTeamName;
			}
			GameObject gameObject5 = getVarNode("awayTeamName");
			if (gameObject5 != null)
			{
				gameObject5.GetComponent<Text>().text = itemData.AwayTeamName;
			}
			GameObject gameObject6 = getVarNode("matchTime");
			if (gameObject6 != null)
			{
				gameObject6.GetComponent<Text>().text = common.GetLocalDateTime(common.LongToDateTime(itemData.MatchStartTime).ToLocalTime(), "g");
			}
		}

		public override void onFunction(string name)
		{
			DelegateBridge delegateBridge = __Hotfix0_onFunction;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp31(this, name);
				return;
			}
			if (name == "onTournamentMatch")
			{
				// IsCoinsTournament == 1 selects the coins flow; any other value selects the gift
				// flow. Both set the match type before requesting the tournament list.
				if (itemData.IsCoinsTournament == 1)
				{
					GotoCoinsTournament();
				}
				else
				{
					GotoGiftTournament();
				}
				// This exit pops the page immediately, with no close animation and no
				// CheckNeedPushPageCount call, unlike CloseTab.
				MgrSingleton<PageManager>.instance.popPage(mPageName);
				return;
			}
			if (name == "onClose")
			{
				CloseTab();
			}
		}

		private void GotoCoinsTournament()
		{
			DelegateBridge delegateBridge = __Hotfix0_GotoCoinsTournament;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.CoinsTournamet);
			MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
		}

		private void GotoGiftTournament()
		{
			DelegateBridge delegateBridge = __Hotfix0_GotoGiftTournament;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
			MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
		}

		public override void onExit()
		{
			DelegateBridge delegateBridge = __Hotfix0_onExit;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			UnRegUpdate();
			UnRegClickAllEvent();
			UnRegPageEvent("hidePage");
			UnRegPageEvent("displayPage");
		}

		private void CloseTab()
		{
			DelegateBridge delegateBridge = __Hotfix0_CloseTab;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// With either close animation missing there is nothing to wait for, so the page pops
			// and the popup queue is re-checked at once.
			if (pageBGAnim == null || pageScaleAnim == null)
			{
				MgrSingleton<PageManager>.instance.popPage(mPageName);
				MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
				return;
			}
			pageBGAnim.DOPlay();
			pageScaleAnim.DOPlay();
			// Both animations start together, and the coroutine waits delay, the longer of their
			// total times, before popping.
			StartCoroutine(DelayExec());
		}

		private IEnumerator DelayExec()
		{
			DelegateBridge delegateBridge = __Hotfix0_DelayExec;
			if (delegateBridge != null)
			{
				return delegateBridge.__Gen_Delegate_Imp51(this);
			}
			// The yield lives in a separate method so that this bridge check runs at call time. An
			// iterator method's body only runs when the enumerator is first advanced.
			return DelayExecRoutine();
		}

		private IEnumerator DelayExecRoutine()
		{
			yield return new WaitForSeconds(delay);
			// Same pop-then-recheck order as the immediate path in CloseTab.
			MgrSingleton<PageManager>.instance.popPage(mPageName);
			MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
		}

		private void HidePage(object[] args)
		{
			DelegateBridge delegateBridge = __Hotfix0_HidePage;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp31(this, args);
				return;
			}
			mContainer.SetActive(false);
		}

		private void DisplayPage(object[] args)
		{
			DelegateBridge delegateBridge = __Hotfix0_DisplayPage;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp31(this, args);
				return;
			}
			mContainer.SetActive(true);
		}

		/// <summary>
		/// Fallback wait in seconds, used when neither close animation is found. InitializeObjects
		/// overwrites it otherwise.
		/// </summary>
		private float delay = 0.3f;

		private List<NewActivityItem> activityItemList;

		private NewActivityItem itemData;

		private GameObject activityImage;

		private Text activityTime;

		private float timer;

		private DateTime countdownTime;

		private bool percentAni;

		private int percentNum;

		/// <summary>
		/// Found by id "closecolor" on Pulice_resources_black; when null, CloseTab skips the
		/// animated close.
		/// </summary>
		private DOTweenAnimation pageBGAnim;

		/// <summary>
		/// Found by id "closescale" on ActivityContainer; when null, CloseTab skips the animated
		/// close.
		/// </summary>
		private DOTweenAnimation pageScaleAnim;

		private static DelegateBridge _c__Hotfix0_ctor;

		private static DelegateBridge __Hotfix0_onInit;

		private static DelegateBridge __Hotfix0_onEnter;

		private static DelegateBridge __Hotfix0_InitData;

		private static DelegateBridge __Hotfix0_InitializeObjects;

		private static DelegateBridge __Hotfix0_onExecute;

		private static DelegateBridge __Hotfix0_InitUI;

		private static DelegateBridge __Hotfix0_onFunction;

		private static DelegateBridge __Hotfix0_GotoCoinsTournament;

		private static DelegateBridge __Hotfix0_GotoGiftTournament;

		private static DelegateBridge __Hotfix0_onExit;

		private static DelegateBridge __Hotfix0_CloseTab;

		private static DelegateBridge __Hotfix0_DelayExec;

		private static DelegateBridge __Hotfix0_HidePage;

		private static DelegateBridge __Hotfix0_DisplayPage;
	}
}
