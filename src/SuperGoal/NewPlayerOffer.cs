/*
 * Drives a popup page that shows one activity entry from ActivityManager, picked by matching its
 * PopupPageName to this page's name. On entry it fills the banner image, an optional one-second
 * count from 0 to 100, a time-limit label and the match card (team logos with fallbacks, names,
 * prize icon, start time). onExecute then copies the running count into its text each frame.
 * Closing plays a scale-out animation and pops the page half a second later. Each method first
 * checks a static DelegateBridge and, when one is set, hands the call to it and skips the C# body.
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
	[Hotfix(HotfixFlag.Stateless)]
	[CSharpCallLua]
	public class NewPlayerOffer : BasePage
	{
		public NewPlayerOffer()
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
			// These names must match the UnRegPageEvent calls in onExit, or the handlers stay
			// registered after the page leaves.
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
			getVarNode("newplayContent").SetActive(true);
			// The loop keeps scanning after a hit, so when several items share this page name the
			// last one wins. If none match, itemData keeps its earlier value, which is null on
			// first entry, and InitData reads it without a check.
			activityItemList = MgrSingleton<ActivityManager>.instance.ActivityItems;
			for (int i = 0; i < activityItemList.Count; i++)
			{
				if (activityItemList[i].PopupPageName == mPageName)
				{
					itemData = activityItemList[i];
				}
			}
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
			// Only activity "1001" gets the percent count. DOTween.To moves percentNum from 0 to
			// 100 over one second through the getter and setter lambdas. While percentAni is true,
			// onExecute writes it to the text each frame.
			if (itemData.ActivityId == "1001")
			{
				percentAni = true;
				percentNum = 0;
				DOTween.To(() => percentNum, delegate(int x)
				{
					percentNum = x;
				}, 100, 1f).OnComplete(delegate()
				{
					// Clearing the flag stops the per-frame copy. The final 100 is written here
					// because onExecute no longer will.
					percentAni = false;
					if (getVarNode("percentNum") != null)
					{
						getVar<Text>("percentNum").text = percentNum.ToString();
					}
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
				// Remaining time is EndTime minus UTC now, plus the server offset. Days are folded
				// into hours, so 1 day 2 h 3 min 4 s shows as "26:03:04", with D2 padding each
				// field. The label is set only here; onExecute in this class refreshes only the
				// percent text.
				TimeSpan timeSpan = common.LongToDateTime(itemData.EndTime) - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
				activityTime.text = LanguageController.GetString("@ifValidTxt") + " " + string.Format("{0}:{1}:{2}", (timeSpan.Days * 24 + timeSpan.Hours).ToString("D2"), timeSpan.Minutes.ToString("D2"), timeSpan.Seconds.ToString("D2"));
			}
			InitUI();
		}

		private void InitUI()
		{
			DelegateBridge delegateBridge = __Hotfix0_InitUI;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// A missing team logo falls back to separate default home and away sprites, so both
			// images always get a sprite.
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
			// The prize icon is only replaced when a RewardID is present and its sprite loads;
			// otherwise the image keeps whatever it already shows.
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
				// MatchStartTime goes through LongToDateTime and is then converted to local time
				// before being formatted with the "g" pattern.
				gameObject6.GetComponent<Text>().text = common.GetLocalDateTime(common.LongToDateTime(itemData.MatchStartTime).ToLocalTime(), "g");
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
			if (percentAni && getVarNode("percentNum") != null)
			{
				getVar<Text>("percentNum").text = percentNum.ToString();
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
			// Button names arrive as strings. Unknown names fall through and do nothing.
			if (name == "onStore")
			{
				MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
				return;
			}
			if (name == "onClose")
			{
				CloseTab();
			}
		}

		public override void onExit()
		{
			DelegateBridge delegateBridge = __Hotfix0_onExit;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// Teardown mirrors onInit, removing the two page events registered there, plus update
			// and click handlers.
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
			OnClose();
		}

		private void OnClose()
		{
			DelegateBridge delegateBridge = __Hotfix0_OnClose;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// The page is popped on a 0.5 s delay while "closescale" plays on ActivityContainer.
			// If that animation is absent, the delayed pop still happens.
			MgrSingleton<PageManager>.instance.DelayCall(CloseThisPage, 0.5f);
			DOTweenAnimation doTweenAnimation = AnimUtil.FindAnim(getVarNode("ActivityContainer"), "closescale");
			if (doTweenAnimation != null)
			{
				doTweenAnimation.DOPlay();
			}
		}

		private void CloseThisPage()
		{
			DelegateBridge delegateBridge = __Hotfix0_CloseThisPage;
			if (delegateBridge != null)
			{
				delegateBridge.__Gen_Delegate_Imp13(this);
				return;
			}
			// The page is popped first, then the home popup manager re-checks what it still needs
			// to push.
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
			// HidePage and DisplayPage only toggle mContainer; the page stays on the stack and
			// keeps its state.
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

		private List<NewActivityItem> activityItemList;

		private NewActivityItem itemData;

		private GameObject activityImage;

		private Text activityTime;

		private float timer;

		private DateTime countdownTime;

		private Action luaOnInit;

		/// <summary>
		/// True only while the 0-to-100 tween runs; it gates the per-frame text copy in onExecute.
		/// </summary>
		private bool percentAni;

		private int percentNum;

		private static DelegateBridge _c__Hotfix0_ctor;

		private static DelegateBridge __Hotfix0_onInit;

		private static DelegateBridge __Hotfix0_onEnter;

		private static DelegateBridge __Hotfix0_InitData;

		private static DelegateBridge __Hotfix0_InitUI;

		private static DelegateBridge __Hotfix0_onExecute;

		private static DelegateBridge __Hotfix0_onFunction;

		private static DelegateBridge __Hotfix0_onExit;

		private static DelegateBridge __Hotfix0_CloseTab;

		private static DelegateBridge __Hotfix0_OnClose;

		private static DelegateBridge __Hotfix0_CloseThisPage;

		private static DelegateBridge __Hotfix0_HidePage;

		private static DelegateBridge __Hotfix0_DisplayPage;
	}
}
