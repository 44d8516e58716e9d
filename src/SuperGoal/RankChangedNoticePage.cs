/*
 * Shows a popup comparing two ranking entries, one of them the player's own, with rank icons,
 * avatars, flags, values, up or down arrows and a message about the player's change. onInit
 * registers the close and brag buttons and two page events. onEnter binds the per-slot UI nodes
 * and finds the closing tweens, so callers must call ShowRankItems after it. ShowItem fills each
 * slot, and for the player's slot it records the rank direction that OnBragShare later uses to
 * pick between sharing and starting more play. Closing plays the tweens and pops the page once the
 * longest one has finished.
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
	[Hotfix(HotfixFlag.Stateless)]
	public class RankChangedNoticePage : BasePage
	{
		/// <summary>
		/// Slot count for the two entries; the arrays, the loop and ShowItem's bound check use the
		/// literal 2 rather than this constant.
		/// </summary>
		private const int itemCount = 2;

		/// <summary>
		/// Seconds DelayExec waits before popping the page; InitAnims replaces the 0.3 default with
		/// the close tweens' own timing.
		/// </summary>
		private float delay = 0.3f;

		/// <summary>
		/// Direction of the player's own entry, written by ShowUpOrDown only for the own slot and
		/// read by OnBragShare.
		/// </summary>
		private RankIndicate rankIndicator;

		/// <summary>
		/// Entry at ownIndex, or null when ShowRankItems gets an index other than 0 or 1.
		/// </summary>
		private RankingContentInfo myRankInfo;

		private int ownIndex;

		/// <summary>
		/// Each per-slot array below has two elements, indexed by slot, and is filled by
		/// InitUIElem.
		/// </summary>
		private GameObject[] rankItems;

		private Text[] rankNumTxts;

		private Image[] avatars;

		private Image[] gloryImgs;

		private Text[] nickNames;

		private Image[] flags;

		private Text[] prizeValueTxts;

		private GameObject[] upArrows;

		private GameObject[] downArrows;

		/// <summary>
		/// Gift badge on the brag button, shown while today's share count is under 3.
		/// </summary>
		private GameObject bragGiftImg;

		private Text rankChangeInfoTxt;

		private GameObject pageContainer;

		private DOTweenAnimation pageBGAnim;

		private DOTweenAnimation pageScaleAnim;

		public RankChangedNoticePage()
		{
		}

		public override void onInit()
		{
			base.onInit();
			base.RegClickEvent("onRankNotifyClose", new Action(this.OnClose), 2f);
			base.RegClickEvent("onBrag", new Action(this.OnBragShare), 2f);
			// refreshShareCount re-checks the share count for the badge; showPage hides or shows
			// the page container.
			base.RegPageEvent("refreshShareCount", new BasePage.PageEventAction(this.RefreshShareCount));
			base.RegPageEvent("showPage", new BasePage.PageEventAction(this.ShowPage));
		}

		public override void onEnter()
		{
			base.onEnter();
			// Rebuilds the slot arrays on every enter, so ShowRankItems before this would hit null
			// arrays.
			this.InitUIElem();
			this.InitAnims();
		}

		public override void onExit()
		{
			base.UnRegClickAllEvent();
			base.UnRegPageAllEvent();
			base.onExit();
		}

		private void InitUIElem()
		{
			this.rankItems = new GameObject[2];
			this.rankNumTxts = new Text[2];
			this.avatars = new Image[2];
			this.gloryImgs = new Image[2];
			this.nickNames = new Text[2];
			this.flags = new Image[2];
			this.prizeValueTxts = new Text[2];
			this.upArrows = new GameObject[2];
			this.downArrows = new GameObject[2];
			for (int i = 0; i < 2; i++)
			{
				this.rankItems[i] = this.getVarNode("RankItem" + i);
				// Slots start hidden; ShowRankItems turns on only those given a non-null entry.
				this.rankItems[i].SetActive(false);
				this.rankNumTxts[i] = this.getVar<Text>("RankNumTxt" + i);
				this.avatars[i] = this.getVar<Image>("Avatar" + i);
				this.gloryImgs[i] = this.getVar<Image>("TopGloryBG" + i);
				this.nickNames[i] = this.getVar<Text>("NickName" + i);
				this.flags[i] = this.getVar<Image>("Flag" + i);
				this.prizeValueTxts[i] = this.getVar<Text>("PrizeValueTxt" + i);
				this.upArrows[i] = this.getVarNode("UpArrow" + i);
				this.downArrows[i] = this.getVarNode("DownArrow" + i);
			}
			this.bragGiftImg = this.getVarNode("BragGiftImg");
			this.rankChangeInfoTxt = this.getVar<Text>("RankChangeTxt");
			this.pageContainer = this.getVarNode("RankChangedNoticePage");
		}

		private void InitAnims()
		{
			// Looks for the tween with id closecolor on the page node and closescale on the notify
			// node; delay ends up as the larger of their duration plus delay, e.g. 0.2+0.1 and
			// 0.25+0.2 give 0.45.
			DOTweenAnimation[] components = this.getVarNode("RankChangedNoticePage").GetComponents<DOTweenAnimation>();
			for (int i = 0; i < components.Length; i++)
			{
				if (components[i].id == "closecolor")
				{
					this.pageBGAnim = components[i];
					// Overwrites the default outright, so a closecolor total under 0.3 lowers the
					// delay.
					this.delay = components[i].duration + components[i].delay;
				}
			}
			DOTweenAnimation[] components2 = this.getVarNode("RankChangedNotify").GetComponents<DOTweenAnimation>();
			for (int j = 0; j < components2.Length; j++)
			{
				if (components2[j].id == "closescale")
				{
					this.pageScaleAnim = components2[j];
					if (components2[j].duration + components2[j].delay > this.delay)
					{
						this.delay = components2[j].duration + components2[j].delay;
					}
				}
			}
		}

		public void ShowRankItems(RankingContentInfo oneContent, RankingContentInfo twoContent, int whichIsOwn)
		{
			// Stored before ShowItem runs because ShowUpOrDown compares each slot index against
			// it.
			this.ownIndex = whichIsOwn;
			if (this.ownIndex == 0)
			{
				this.myRankInfo = oneContent;
			}
			else if (this.ownIndex == 1)
			{
				this.myRankInfo = twoContent;
			}
			else
			{
				// Any other index logs an error and leaves myRankInfo null, while both slots are
				// still drawn.
				CustomDebug.DebugLogErrorFormat("Wrong indicator: {0}", new object[]
				{
					this.ownIndex
				});
				this.myRankInfo = null;
			}
			if (oneContent != null)
			{
				this.rankItems[0].SetActive(true);
				this.ShowItem(0, oneContent);
			}
			if (twoContent != null)
			{
				this.rankItems[1].SetActive(true);
				this.ShowItem(1, twoContent);
			}
		}

		private void ShowItem(int index, RankingContentInfo content)
		{
			if (index >= 2 || content == null)
			{
				return;
			}
			this.ShowRank(index, content.RankingNumber);
			this.ShowAvatar(index, content.AvatarCustomization, content.AvatarID, content.NickName, content.Country);
			this.ShowRankData(index, content);
			this.ShowUpOrDown(index, content);
		}

		private void ShowRank(int index, int rankNum)
		{
			// Rank 0 or below logs an error; ranks 1 to 3 show the top-three image and hide the
			// number; 4 to 100 show the number as text, e.g. "57"; above 100 only logs, leaving
			// both elements as they were.
			if (rankNum <= 0)
			{
				CustomDebug.DebugLogError("rank error");
			}
			else if (rankNum <= 3)
			{
				this.gloryImgs[index].gameObject.SetActive(true);
				this.gloryImgs[index].sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeRankingImage(rankNum);
				this.rankNumTxts[index].gameObject.SetActive(false);
			}
			else if (rankNum <= 100)
			{
				this.gloryImgs[index].gameObject.SetActive(false);
				this.rankNumTxts[index].gameObject.SetActive(true);
				this.rankNumTxts[index].text = rankNum.ToString();
			}
			else
			{
				CustomDebug.DebugLog("will not show if rank great than 100");
			}
		}

		private void ShowAvatar(int index, string customization, string id, string nickName, string country)
		{
			common.setChatAvatar(this.avatars[index], customization, id);
			// The nickname is cut to the limit of 260 given to StripTitleWithLength, ending in
			// "...".
			this.nickNames[index].text = common.StripTitleWithLength(nickName, "...", this.nickNames[index], 260);
			// Picks the flag by country code, falling back to the country_10000 sprite when no
			// sprite exists at that path.
			Sprite sprite = common.GetSprite("Textures/TeamLogo/country_" + country);
			if (sprite == null)
			{
				sprite = common.GetSprite("Textures/TeamLogo/country_10000");
			}
			this.flags[index].sprite = sprite;
		}

		private void ShowRankData(int index, RankingContentInfo contentInfo)
		{
			// Winnings are cast to int and then grouped, e.g. 1234567 becomes "1,234,567"; win
			// counts are shown plain; tournament points are grouped.
			BoardRankingType rankingType = contentInfo.RankingType;
			switch (rankingType)
			{
			case BoardRankingType.Board_WinningRanking:
				this.prizeValueTxts[index].text = ((int)contentInfo.WonAmount).ToString("#,##0");
				break;
			case BoardRankingType.Board_WonCountRanking:
				this.prizeValueTxts[index].text = contentInfo.WonCount.ToString();
				break;
			case BoardRankingType.Board_TournamentRanking:
				this.prizeValueTxts[index].text = contentInfo.PointValue.ToString("#,##0");
				break;
			default:
				CustomDebug.DebugLogErrorFormat("Wrong Rank Type: {0}", new object[]
				{
					contentInfo.RankingType
				});
				break;
			}
		}

		private void ShowUpOrDown(int index, RankingContentInfo contentInfo)
		{
			// A rank of 0 or below means unranked; a smaller positive rank is better. Last 0 and
			// now 8 counts as up; last 12 and now 5 is up by 7; last 5 and now 9 is down by 4;
			// equal ranks, including both 0, are a tie.
			if (contentInfo.LastRankingNumber <= 0 && contentInfo.RankingNumber > 0)
			{
				// Both slots get arrows, but only the player's slot changes the indicator, button
				// text, message and value colour.
				if (index == this.ownIndex)
				{
					this.rankIndicator = RankIndicate.Up;
					this.getVar<Text>("BragBtnTxt").text = LanguageController.GetString("@bragBtnTxt");
					this.rankChangeInfoTxt.text = string.Format(LanguageController.GetString("@rankingChange1"), contentInfo.RankingNumber);
					this.prizeValueTxts[index].color = Color.green;
				}
				this.upArrows[index].SetActive(true);
				this.downArrows[index].SetActive(false);
				// Returning here skips the share-badge check at the end of the method.
				return;
			}
			if (contentInfo.RankingNumber <= 0 && contentInfo.LastRankingNumber > 0)
			{
				if (index == this.ownIndex)
				{
					this.rankIndicator = RankIndicate.Down;
					this.getVar<Text>("BragBtnTxt").text = LanguageController.GetString("@winMoreTxt");
					this.rankChangeInfoTxt.text = LanguageController.GetString("@rankingChange2");
					this.prizeValueTxts[index].color = Color.red;
					this.bragGiftImg.SetActive(false);
				}
				this.upArrows[index].SetActive(false);
				this.downArrows[index].SetActive(true);
				// Dropping out also returns early, with the badge already hidden above.
				return;
			}
			if (contentInfo.RankingNumber < contentInfo.LastRankingNumber)
			{
				if (index == this.ownIndex)
				{
					this.rankIndicator = RankIndicate.Up;
					this.getVar<Text>("BragBtnTxt").text = LanguageController.GetString("@bragBtnTxt");
					this.rankChangeInfoTxt.text = string.Format(LanguageController.GetString("@passOthers"), contentInfo.LastRankingNumber - contentInfo.RankingNumber);
					this.prizeValueTxts[index].color = Color.green;
				}
				this.upArrows[index].SetActive(true);
				this.downArrows[index].SetActive(false);
			}
			else if (contentInfo.RankingNumber > contentInfo.LastRankingNumber)
			{
				if (index == this.ownIndex)
				{
					this.rankIndicator = RankIndicate.Down;
					this.getVar<Text>("BragBtnTxt").text = LanguageController.GetString("@winMoreTxt");
					this.rankChangeInfoTxt.text = string.Format(LanguageController.GetString("@passByOthers"), contentInfo.RankingNumber - contentInfo.LastRankingNumber);
					this.prizeValueTxts[index].color = Color.red;
					this.bragGiftImg.SetActive(false);
				}
				this.upArrows[index].SetActive(false);
				this.downArrows[index].SetActive(true);
			}
			else
			{
				if (index == this.ownIndex)
				{
					this.rankIndicator = RankIndicate.Tie;
					this.bragGiftImg.SetActive(false);
				}
				this.upArrows[index].SetActive(false);
				this.downArrows[index].SetActive(false);
			}
			// rankIndicator is a field, so this reads whatever the latest own-slot call set, also
			// when drawing the other slot.
			if (this.rankIndicator == RankIndicate.Up)
			{
				this.InitShareTournamentIcon();
			}
		}

		private void InitShareTournamentIcon()
		{
			// The stored key is today's date, an underscore and the user ID; a key from an earlier
			// day or user is replaced so the count restarts.
			string text = PlayerPrefs.GetString("lastShareTournamentData");
			if (!text.Equals(DateTime.Now.Date + "_" + MgrSingleton<DRAROVOUserManager>.instance.UserID))
			{
				text = DateTime.Now.Date + "_" + MgrSingleton<DRAROVOUserManager>.instance.UserID;
				PlayerPrefs.SetString("lastShareTournamentData", text);
			}
			// GetInt returns 0 for a key never written, so a new day starts with the badge shown.
			int @int = PlayerPrefs.GetInt(text);
			if (@int < 3)
			{
				this.bragGiftImg.SetActive(true);
			}
			else
			{
				this.bragGiftImg.SetActive(false);
			}
		}

		private void ClosePage()
		{
			this.pageBGAnim.DOPlay();
			this.pageScaleAnim.DOPlay();
			// Both tweens play at once; the coroutine pops the page only after the longer one
			// should be done.
			base.StartCoroutine(this.DelayExec());
		}

		private IEnumerator DelayExec()
		{
			yield return new WaitForSeconds(this.delay);
			MgrSingleton<PageManager>.instance.popPage(this.mPageName);
		}

		private void OnBragShare()
		{
			// Up shares a screenshot, with the share type chosen by ranking type and
			// SoloWonSharing kept for other types; Down starts more play; Tie does nothing.
			switch (this.rankIndicator)
			{
			case RankIndicate.Up:
			{
				ShareType type = ShareType.SoloWonSharing;
				switch (this.myRankInfo.RankingType)
				{
				case BoardRankingType.Board_WinningRanking:
					type = ShareType.WonRankingUpdateSharing;
					break;
				case BoardRankingType.Board_WonCountRanking:
					type = ShareType.WonCountRankingWonSharing;
					break;
				case BoardRankingType.Board_TournamentRanking:
					type = ShareType.TournamentRankingUpdateSharing;
					break;
				}
				MgrSingleton<ShareManager>.instance.SetShareType(type);
				// Reuses an existing share page or creates one from its prefab, then pushes it and
				// passes it the player's entry.
				ScreenshotSharePage screenshotSharePage = MgrSingleton<PageManager>.instance.GetPage("ScreenshotSharePage") as ScreenshotSharePage;
				if (screenshotSharePage == null)
				{
					screenshotSharePage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ScreenshotSharePage>("ScreenshotSharePage", false, true);
				}
				MgrSingleton<PageManager>.instance.pushPage("ScreenshotSharePage");
				screenshotSharePage.UpdateRankData(this.myRankInfo);
				screenshotSharePage.RefreshPage(ShareUIType.RANK_CHANGE);
				break;
			}
			case RankIndicate.Down:
				// Win-count and winnings rankings request match participants; any other ranking
				// switches to the gift tournament and requests tournaments.
				if (this.myRankInfo.RankingType == BoardRankingType.Board_WonCountRanking || this.myRankInfo.RankingType == BoardRankingType.Board_WinningRanking)
				{
					MgrSingleton<MatchRequest>.instance.RequestGetMatchParticipants();
				}
				else
				{
					MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
					MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
				}
				break;
			case RankIndicate.Tie:
				break;
			}
		}

		private void OnClose()
		{
			this.ClosePage();
		}

		private void RefreshShareCount(object[] mParams)
		{
			// Reads the last stored key without rebuilding today's, so the count follows whatever
			// InitShareTournamentIcon last wrote.
			string text = PlayerPrefs.GetString("lastShareTournamentData");
			int @int = PlayerPrefs.GetInt(text);
			if (@int < 3)
			{
				// bragGiftImg stays null until InitUIElem runs in onEnter, which the null checks
				// allow for.
				if (this.bragGiftImg != null)
				{
					this.bragGiftImg.SetActive(true);
				}
			}
			else if (this.bragGiftImg != null)
			{
				this.bragGiftImg.SetActive(false);
			}
		}

		private void ShowPage(object[] mParams)
		{
			if (mParams != null && mParams.Length > 0)
			{
				// The first parameter must be a boxed bool; any other type makes this cast throw.
				bool active = (bool)mParams[0];
				if (this.pageContainer != null)
				{
					this.pageContainer.SetActive(active);
				}
			}
		}
	}
}
