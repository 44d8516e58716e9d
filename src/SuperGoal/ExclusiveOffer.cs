/*
 * A popup page that shows one activity entry from the activity manager: the entry whose popup page
 * name equals this page's name. It fills in a banner image, team logos and names, a prize icon and
 * the local match start time, and, for time-limited entries, a countdown. onEnter picks the entry,
 * then InitializeObjects finds the close tweens and works out the close delay, and InitData and
 * InitUI fill the view. onExecute relies on itemData and activityTime set there. Closing plays the
 * close tweens, waits out the longest one, then pops the page and has the home popup manager
 * recheck its queue.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[XLua.CSharpCallLua]
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class ExclusiveOffer : BasePage
	{
		private List<NewActivityItem> activityItemList;

		private NewActivityItem itemData;

		private GameObject activityImage;

		private Text activityTime;

		/// <summary>
		/// Seconds added up from Time.deltaTime since the last countdown refresh. It is reset once
		/// it passes one second, so the label changes about once per second.
		/// </summary>
		private float timer;

		/// <summary>
		/// Time to wait before popping the page when it closes. 0.3 is used only until
		/// InitializeObjects finds a "closecolor" tween, which overwrites it.
		/// </summary>
		private float delay = 0.3f;

		private DateTime countdownTime;

		/// <summary>
		/// True while the 0→100 count tween runs; onExecute copies percentNum to the "percentNum"
		/// label only during that time.
		/// </summary>
		private bool percentAni;

		private int percentNum;

		private DOTweenAnimation pageBGAnim;

		private DOTweenAnimation pageScaleAnim;

		public override void onInit()
		{
			// These handlers only show or hide mContainer. onExit unregisters both names.
			RegPageEvent("hidePage", new PageEventAction(this.HidePage));
			RegPageEvent("displayPage", new PageEventAction(this.DisplayPage));
		}

		public override void onEnter()
		{
			this.getVarNode("exclusiveContent").SetActive(true);
			this.activityItemList = MgrSingleton<ActivityManager>.instance.ActivityItems;
			// The loop never breaks, so if several entries share this page name, the last one
			// wins.
			for (int i = 0; i < this.activityItemList.Count; i++)
			{
				if (this.activityItemList[i].PopupPageName == this.mPageName)
				{
					this.itemData = this.activityItemList[i];
				}
			}
			this.InitializeObjects();
			this.InitData();
		}

		private void InitializeObjects()
		{
			// delay becomes duration plus start delay of the "closecolor" tween. For example, 0.25
			// + 0.1 gives 0.35.
			DOTweenAnimation[] components = this.getVarNode("Pulice_resources_black").GetComponents<DOTweenAnimation>();
			for (int i = 0; i < components.Length; i++)
			{
				if (components[i].id == "closecolor")
				{
					this.pageBGAnim = components[i];
					this.delay = components[i].duration + components[i].delay;
				}
			}
			DOTweenAnimation[] components2 = this.getVarNode("ActivityContainer").GetComponents<DOTweenAnimation>();
			// The "closescale" tween replaces delay only if it runs longer. For example, a
			// background of 0.35 against a scale of 0.3 + 0.2 gives 0.5, so the pop waits for both
			// tweens.
			for (int i = 0; i < components2.Length; i++)
			{
				if (components2[i].id == "closescale")
				{
					this.pageScaleAnim = components2[i];
					if (components2[i].duration + components2[i].delay > this.delay)
					{
						this.delay = components2[i].duration + components2[i].delay;
					}
				}
			}
		}

		private void InitData()
		{
			// Restarts the container's entrance tween on every entry, not only the first.
			if (this.mContainer.GetComponent<DOTweenAnimation>())
			{
				this.mContainer.GetComponent<DOTweenAnimation>().DORestart(false);
			}
			this.timer = 0f;
			this.activityImage = this.getVarNode("ActivityImage");
			if (this.activityImage != null)
			{
				this.activityImage.GetComponent<Image>().sprite = DRAROVOResourceManager.loadResource<Sprite>(this.itemData.Image);
			}
			// Only for this activity id, percentNum is tweened from 0 to 100 over one second and
			// the arrow tweens are restarted.
			if (this.itemData.ActivityId == "1001")
			{
				this.percentAni = true;
				this.percentNum = 0;
				DOTween.To(() => this.percentNum, delegate(int x)
				{
					this.percentNum = x;
				}, 100, 1f).OnComplete(delegate
				{
					this.percentAni = false;
				});
				if (this.getVarNode("percentArrow") != null)
				{
					DOTweenAnimation[] components = this.getVarNode("percentArrow").GetComponents<DOTweenAnimation>();
					foreach (DOTweenAnimation dOTweenAnimation in components)
					{
						dOTweenAnimation.DORestart(false);
					}
				}
			}
			else
			{
				this.percentAni = false;
			}
			this.activityTime = this.getVar<Text>("countDown");
			if (this.itemData.IsTimeLimit && this.activityTime != null)
			{
				// Time left is the end time minus UTC now, plus the server time offset. Days are
				// folded into hours, so 1 day 3 h 5 min 9 s shows as 27:05:09.
				TimeSpan timeSpan = common.LongToDateTime(this.itemData.EndTime) - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
				this.activityTime.text = LanguageController.GetString("@ifValidTxt") + " " + string.Format("{0}:{1}:{2}", (timeSpan.Days * 24 + timeSpan.Hours).ToString("D2"), timeSpan.Minutes.ToString("D2"), timeSpan.Seconds.ToString("D2"));
			}
			this.InitUI();
		}

		private void InitUI()
		{
			// A missing logo falls back to the default home or away sprite.
			Sprite sprite = common.GetSprite("Textures/TeamLogo/" + this.itemData.HomeTeamID);
			if (sprite == null)
			{
				sprite = common.GetSprite("Textures/TeamLogo/default_home");
			}
			Sprite sprite2 = common.GetSprite("Textures/TeamLogo/" + this.itemData.AwayTeamID);
			if (sprite2 == null)
			{
				sprite2 = common.GetSprite("Textures/TeamLogo/default_away");
			}
			// The prize icon changes only when RewardID is non-empty and a matching sprite exists;
			// otherwise the prefab's image stays.
			if (this.itemData.RewardID != null && this.itemData.RewardID != string.Empty)
			{
				Sprite sprite3 = common.GetSprite("Bundle/PrizeIcon/PrizeIcon" + this.itemData.RewardID);
				if (sprite3 != null)
				{
					GameObject gameObject = this.getVarNode("prizeIcon");
					if (gameObject != null)
					{
						gameObject.GetComponent<Image>().sprite = sprite3;
					}
				}
			}
			GameObject gameObject2 = this.getVarNode("team1");
			if (gameObject2 != null)
			{
				gameObject2.GetComponent<Image>().sprite = sprite;
			}
			GameObject gameObject3 = this.getVarNode("team2");
			if (gameObject3 != null)
			{
				gameObject3.GetComponent<Image>().sprite = sprite2;
			}
			GameObject gameObject4 = this.getVarNode("homeTeamName");
			if (gameObject4 != null)
			{
				gameObject4.GetComponent<Text>().text = this.itemData.HomeTeamName;
			}
			GameObject gameObject5 = this.getVarNode("awayTeamName");
			if (gameObject5 != null)
			{
				gameObject5.GetComponent<Text>().text = this.itemData.AwayTeamName;
			}
			GameObject gameObject6 = this.getVarNode("matchTime");
			if (gameObject6 != null)
			{
				Text component = gameObject6.GetComponent<Text>();
				DateTime value = common.LongToDateTime(this.itemData.MatchStartTime);
				// The match start time is converted to local time and formatted with the "g"
				// (short date and time) pattern.
				component.text = common.GetLocalDateTime(value.ToLocalTime(), "g");
			}
		}

		public override void onExecute()
		{
			// onExecute sets only the first countdown text after it; InitData wrote the initial
			// value.
			if (this.itemData.IsTimeLimit)
			{
				this.timer += Time.deltaTime;
				if (this.timer > 1f)
				{
					// Once the end time has passed in UTC, the label shows zeros.
					if (common.LongToDateTime(this.itemData.EndTime) > DateTime.UtcNow)
					{
						TimeSpan timeSpan = common.LongToDateTime(this.itemData.EndTime) - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
						this.activityTime.text = LanguageController.GetString("@ifValidTxt") + " " + string.Format("{0}:{1}:{2}", (timeSpan.Days * 24 + timeSpan.Hours).ToString("D2"), timeSpan.Minutes.ToString("D2"), timeSpan.Seconds.ToString("D2"));
					}
					else
					{
						this.activityTime.text = LanguageController.GetString("@ifValidTxt") + " 00:00:00";
					}
					this.timer = 0f;
				}
			}
			if (this.percentAni && this.getVarNode("percentNum") != null)
			{
				this.getVar<Text>("percentNum").text = this.percentNum.ToString();
			}
		}

		public override void onFunction(string name)
		{
			// "onStore" asks the store manager for the discount list. "onClose" runs the animated
			// close. Any other name is ignored.
			if (name == "onStore")
			{
				MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
			}
			else if (name == "onClose")
			{
				this.CloseTab();
			}
		}

		public override void onExit()
		{
			this.UnRegUpdate();
			this.UnRegClickAllEvent();
			this.UnRegPageEvent("hidePage", null);
			this.UnRegPageEvent("displayPage", null);
		}

		private void CloseTab()
		{
			// Plays the tweens found by InitializeObjects and pops the page after the delay.
			this.pageBGAnim.DOPlay();
			this.pageScaleAnim.DOPlay();
			base.StartCoroutine(this.DelayExec());
		}

		private IEnumerator DelayExec()
		{
			// Waits the computed delay so the pop happens after both close tweens finish.
			yield return new WaitForSeconds(this.delay);
			MgrSingleton<PageManager>.instance.popPage(this.mPageName);
			MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
			yield break;
		}

		/// <summary>
		/// The arguments are ignored.
		/// </summary>
		private void HidePage(params object[] args)
		{
			this.mContainer.SetActive(false);
		}

		private void DisplayPage(params object[] args)
		{
			this.mContainer.SetActive(true);
		}
	}
}
