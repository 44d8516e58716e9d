/*
 * Shows a leaderboard page for the winnings, won-count and tournament boards, for either this week
 * or last week. onEnter looks up the UI nodes and clears the ranking manager's refresh flags when
 * a new calendar day has begun. It then starts a countdown and, after a short delay, calls
 * UpdateRankingInfo, which shows a loading page and either requests board data or redraws last
 * week's cached board. Redrawing goes through RefreshRankDataDisplay: the list is sorted into the
 * scroll view, then the player's own row and neighbours are found. The rankingType field picks the
 * board for every step, and DRAROVORankingManager.IsThisWeek picks the week; onExit resets both.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
	/// <summary>
	/// The xLua Hotfix attribute marks the class so that Lua patches can replace its methods at run
	/// time.
	/// </summary>
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class RankingPage : BasePage
	{
		/// <summary>
		/// Selects the board that every fetch, redraw, highlight and rules text works on.
		/// SetDefaultRanking can change it before the page opens, and onExit puts it back to the
		/// winnings board.
		/// </summary>
		BoardRankingType rankingType = BoardRankingType.Board_WinningRanking;

		Transform rankingContentPartent;
		RankingSVController rankingSVController;
		/// <summary>
		/// Holds the entries for the current board, sorted ascending by RankingNumber. It is
		/// refilled in place, so the scroll view and GetNextRank always see the latest board.
		/// </summary>
		List<RankingContentInfo> rankingList = new List<RankingContentInfo>();

		List<BoardBonusBanner> prizeInfoList;
		List<BoardBonus> bonusInfoList;

		string[] prizeStr;

		/// <summary>
		/// Holds the player's own entry for the current board, or null when the manager has none.
		/// ShowMyRanking, GetNextRank and the notification code all read it.
		/// </summary>
		RankingContentInfo myRankInfo;
		RankingContentInfo otherRankInfo;

		/// <summary>
		/// nextRankInfo is the entry ranked one place below the player (number + 1), and
		/// prevRankInfo is the one ranked one place above (number - 1). Either is null when that
		/// rank is not in rankingList.
		/// </summary>
		RankingContentInfo nextRankInfo;
		RankingContentInfo prevRankInfo;

		GameObject dailyWinnings;
		GameObject wonCount;
		GameObject tournamentsWon;

		Text timeCounter;
		RankIndicate rankIndicator;
		/// <summary>
		/// Waits 0.35 s before hiding the rules panel, slightly longer than its 0.3 s close tweens,
		/// so the panel is deactivated only after the animation ends.
		/// </summary>
		float delay = 0.35f;
		/// <summary>
		/// Holds the seconds left in the countdown, recomputed on every tick of ShowTimeCounter.
		/// </summary>
		long runningTime = 0;

		Text rankChangeInfoTxt;

		//Personal
		GameObject myRankNumImg;
		Text myRankNumTxt;
		Text myNoRankingTxt;
		Image myAvatar;
		/// <summary>
		/// Holds three medal images for ranks 1 to 3, indexed by rank minus one.
		/// </summary>
		Image[] myGloryImg;
		Text myNickName;
		Image myFlag;
		GameObject myCoinObj;
		Text myCoinNumTxt;
		GameObject myWonCountObj;
		Text myWonCountTxt;
		GameObject myTourObj;
		Text myPointValueTxt;

		GameObject myUpArrow;
		GameObject myDownArrow;

		Text myMatchPlayedInfoTxt;
		Text switchBtnTxt;

		//Own
		GameObject ownRankNumImg;
		Text ownRankNumTxt;
		Image ownAvatar;
		Image ownGloryImg;
		Text ownNickName;
		Image ownFlag;
		Text ownPrizeValueTxt;
		GameObject ownUp;
		GameObject ownDown;
		GameObject bragGiftImg;

		//Next
		GameObject nextRankNumImg;
		Text nextRankNumTxt;
		Image nextAvatar;
		Image nextGloryImg;
		Text nextNickName;
		Image nextFlag;
		Text nextPrizeValueTxt;
		GameObject nextUp;
		GameObject nextDown;

		//包含上一个人和下一个人排名的ScrollView中没人数据
		GameObject noDataObj;
		GameObject currentTimeObj;

		//Prize
		GameObject[] prizeObjs;
		Text[] prizeLbls;
		Image[] prizeIcons;
		Text[] prizeCountTxts;
		GameObject[] prizeObjEffects;
		/// <summary>
		/// Caps the number of prize banners, prize effects and help entries at three; the Prize1..3
		/// nodes and OnPrize1..3 handlers match this count.
		/// </summary>
		const int prizeItemCount = 3;

		GameObject ruleContainer;
		Text ruleText;


		public RankingPage()
		{
		}

		public override void onEnter()
		{
			// Marks the match list manager as being on the rank page, and asks
			// RankCompetitionResultPage to hide its container; onExit sends the matching
			// displayContainer message.
			MgrSingleton<SoloMatchListManager>.instance.IsInRankPage = true;
			MgrSingleton<PageManager>.instance.sendPageMessage("RankCompetitionResultPage", "hideContainer", new object[0]);

			rankingContentPartent = getVarNode("RankContainer").transform;
			rankingSVController = rankingContentPartent.GetComponent<RankingSVController>();

			dailyWinnings = getVarNode("onDailyWinnings");
			wonCount = getVarNode("onWonCount");
			tournamentsWon = getVarNode("onTournamentsWon");
			timeCounter = getVar<Text>("TimeTxt");

			// prizeStr is sized to the prize slot count.
			prizeStr = new string[prizeItemCount];

			InitializePrizeObjs();
			InitializeMyRankObjs();
			InitializeOwnRankObjs();
			InitializeNextRankObjs();
			InitializeRuleObjs();

			// Must run on each entry, before any board request, so that flags left over from an
			// earlier day are cleared first.
			CheckReloadFlags();

			noDataObj = getVarNode("EmptyHintObj");
			noDataObj.SetActive(false);
			currentTimeObj = getVarNode("CurrentObj");

			rankChangeInfoTxt = getVar<Text>("RankChangeTxt");

			// Runs after the three tab nodes are fetched above, because it reads their Image
			// components.
			HighlightRankingButton();
			MgrSingleton<RankingResourcesManager>.instance.Initialize();

			// The countdown and the delayed first request run as coroutines on this page, so they
			// advance while the page is active.
			StartCoroutine(ShowTimeCounter());

			StartCoroutine(DelayRequestRanking());
		}

		public override void onInit()
		{
			// Each handler is registered with a 2-second argument; RegClickEvent's handling of
			// that value is outside this class.
			RegClickEvent("onDailyWinnings", ShowDailyWinningsRanking, 2f);
			RegClickEvent("onTournamentsWon", ShowTournamentsWonRanking, 2f);
			RegClickEvent("onWonCount", ShowWonCountRanking, 2f);

			RegClickEvent("onHelp", OnHelp, 2f);
			RegClickEvent("onLastWeek", OnLastWeek, 2f);
			RegClickEvent("onBack", OnBack, 2f);
			RegClickEvent("onCloseRules", OnCloseRule, 2f);
			RegClickEvent("onRankNotifyClose", OnCloseNotify, 2f);

			RegClickEvent("onPrize1", OnPrize1, 2f);
			RegClickEvent("onPrize2", OnPrize2, 2f);
			RegClickEvent("onPrize3", OnPrize3, 2f);

			// RefreshRanking is the only handler for the refreshRanking page event. A sender can
			// pass a BoardRankingType as the first parameter to switch boards.
			RegPageEvent("refreshRanking", RefreshRanking);
		}
			

		public override void onExit()
		{
			// Resets shared state so that the next visit starts on the winnings board for this
			// week, unless SetDefaultRanking is called first.
			rankingType = BoardRankingType.Board_WinningRanking;
			MgrSingleton<DRAROVORankingManager>.instance.IsThisWeek = true;
			MgrSingleton<PageManager>.instance.sendPageMessage("RankCompetitionResultPage", "displayContainer", new object[0]);
		}

		void InitializeMyRankObjs()
		{
			myRankNumImg = getVarNode("MyRankNumBG");
			myRankNumTxt = getVar<Text>("MyRankNumTxt");
			myNoRankingTxt = getVar<Text>("NoRankingTxt");
            myAvatar = getVar<Image>("MyAvatar");

			// Looks up MyTopGloryBG1..3 by name and hides them until ShowPersonalRank picks one.
			myGloryImg = new Image[3];

			for (int i = 0; i < myGloryImg.Length; i++)
			{
				myGloryImg[i] = getVar<Image>(string.Format("MyTopGloryBG{0}", i + 1));
			}

			EnableMyGloryImgs(false);

			myNickName = getVar<Text>("MyNickName");
			myFlag = getVar<Image>("MyFlag");
			myCoinObj = getVarNode("MyCoinIcon");
			myCoinNumTxt = getVar<Text>("MyCoinNum");
			myWonCountObj = getVarNode("MyWonCountObj");
			myWonCountTxt = getVar<Text>("MyWonCountTxt");
			myTourObj = getVarNode("MyTournamentInfo");
			myPointValueTxt = getVar<Text>("MyPointValue");

			myUpArrow = getVarNode("MyUpArrow");
			myDownArrow = getVarNode("MyDownArrow");

			myMatchPlayedInfoTxt = getVar<Text>("MyMatchPlayedInfoTxt");
			switchBtnTxt = getVar<Text>("SwitchBtnTxt");

		}

		void InitializePrizeObjs()
		{
			prizeObjs = new GameObject[prizeItemCount];
			prizeLbls = new Text[prizeItemCount];
			prizeIcons = new Image[prizeItemCount];
			prizeCountTxts = new Text[prizeItemCount];
			prizeObjEffects = new GameObject[prizeItemCount];

			// For i = 0 the node names are Prize1, Prize1Lbl, Prize1Icon, Prize1Count and
			// model_sevenday_effect1. Each banner starts hidden until ShowPrizeInfo fills it.
			for (int i = 0; i < prizeItemCount; ++i)
			{
				prizeObjs[i] = getVarNode(string.Format("Prize{0}", i + 1));
				prizeObjs[i].SetActive(false);
				prizeLbls[i] = getVar<Text>(string.Format("Prize{0}Lbl", i + 1));
				prizeIcons[i] = getVar<Image>(string.Format("Prize{0}Icon", i + 1));
				prizeCountTxts[i] = getVar<Text>(string.Format("Prize{0}Count", i + 1));
				prizeObjEffects[i] = getVarNode(string.Format("model_sevenday_effect{0}", i + 1));
			}
		}

		void InitializeOwnRankObjs()
		{
			ownRankNumImg = getVarNode("OwnRankNumBG");
			ownRankNumTxt = getVar<Text>("OwnRankNumTxt");
			ownAvatar = getVar<Image>("OwnAvatar");
			ownGloryImg = getVar<Image>("OwnTopGloryBG");
			ownNickName = getVar<Text>("OwnNickName");
			ownFlag = getVar<Image>("OwnFlag");
			ownPrizeValueTxt = getVar<Text>("OwnPrizeValueTxt");

			ownUp = getVarNode("OwnUpArrow");
			ownDown = getVarNode("OwnDownArrow");
			bragGiftImg = getVarNode("BragGiftImg");
		}

		void InitializeNextRankObjs()
		{
			nextRankNumImg = getVarNode("NextRankNumBG");
			nextRankNumTxt = getVar<Text>("NextRankNumTxt");
			nextAvatar = getVar<Image>("NextAvatar");
			nextGloryImg = getVar<Image>("NextTopGloryBG");
			nextNickName = getVar<Text>("NextNickName");
			nextFlag = getVar<Image>("NextFlag");
			nextPrizeValueTxt = getVar<Text>("NextPrizeValueTxt");

			nextUp = getVarNode("NextUpArrow");
			nextDown = getVarNode("NextDownArrow");
		}

		void InitializeRuleObjs()
		{
			ruleContainer = getVarNode("RulesContainer");
			ruleContainer.SetActive(false);
			ruleText = getVar<Text>("RulesText");
		}

		void CheckReloadFlags()
		{
			// The key is per user, so each account on the device tracks its own last visit time.
			string lastLoadRankKey = string.Format("{0}_LastRankLoad", MgrSingleton<DRAROVOUserManager>.instance.UserID);
			string dateTime = PlayerPrefs.GetString(lastLoadRankKey);

			// On the first visit the current time is only recorded and no flags are cleared.
			if(string.IsNullOrEmpty(dateTime))
			{
				PlayerPrefs.SetString(lastLoadRankKey, DateTime.Now.ToString());
			}
			else
			{
				// DateTime.TryParse reads the string written by DateTime.Now.ToString() in the
				// current culture; a value that cannot be read counts as a different day.
				DateTime lastDateTime;
				if(!DateTime.TryParse(dateTime, out lastDateTime))
				{
					lastDateTime = DateTime.MinValue;
				}
				DateTime todayDateTime = DateTime.Now;
				DateTime todayDate = todayDateTime.Date;
				CustomDebug.DebugLogWarningFormat("Now Date: {0} - if equal: {1}", todayDate, lastDateTime.Date == todayDate);

				// Only the date part is compared. A visit at 23:50 followed by one at 00:10 clears
				// the flags, while two visits on the same day do not.
				if(lastDateTime.Date != todayDate)
				{
					MgrSingleton<DRAROVORankingManager>.instance.ClearRrefreshFlags();
				}

				// The timestamp is rewritten on every visit, so the next comparison is always
				// against the latest visit.
				PlayerPrefs.SetString(lastLoadRankKey, DateTime.Now.ToString());
			}

			CustomDebug.DebugLogWarningFormat("Key: {0} - Last Read Time: {1}", lastLoadRankKey, dateTime);
		}

		System.Collections.IEnumerator DelayRequestRanking()
		{
			// Waits 0.45 s after entry before the first request.
			yield return new WaitForSeconds(0.45f);
			ShowDefaultRanking();
		}

		/// <summary>
		/// Sets the board to open with. Call it before onEnter runs, because DelayRequestRanking
		/// reads rankingType when it fires.
		/// </summary>
		public void SetDefaultRanking(BoardRankingType defaultType)
		{
			rankingType = defaultType;
		}

		void ShowDefaultRanking()
		{
			UpdateRankingInfo();
		}

		void ShowDailyWinningsRanking()
		{
			rankingType = BoardRankingType.Board_WinningRanking;
			HighlightRankingButton();
			UpdateRankingInfo();
		}

		void ShowDailyPLRanking()
		{
			rankingType = BoardRankingType.Board_PnlRanking;
			HighlightRankingButton();
			UpdateRankingInfo();
		}

		void ShowTournamentsWonRanking()
		{
			rankingType = BoardRankingType.Board_TournamentRanking;
			HighlightRankingButton();
			UpdateRankingInfo();
		}

		void ShowWonCountRanking()
		{
			rankingType = BoardRankingType.Board_WonCountRanking;
			HighlightRankingButton();
			UpdateRankingInfo();
		}

		/// <summary>
		/// Redraws the list and the player's row from the manager's current data. For this week it
		/// also shows the prize effects and a rank-change notice if one is due, and it always
		/// rebuilds the prize banners.
		/// </summary>
		void RefreshRanking(object[] mParams)
		{
			if(mParams != null && mParams.Length > 0)
			{
				rankingType = (BoardRankingType)mParams[0];
			}

			RefreshRankDataDisplay();

			if(MgrSingleton<DRAROVORankingManager>.instance.IsThisWeek)
			{
				ShowPrizeObjEffects(true);
				ShowNotification();
			}

			ShowPrizeInfo();
		}

		/// <summary>
		/// Pushes a loading page with a 30 s argument; RefreshRankingScrollView pops it once the
		/// list is redrawn. This week's board is always requested again. Last week's board is
		/// requested only if LastRefreshedRankMap says it has not been fetched yet; otherwise it is
		/// drawn from cached data at once. A request does not redraw here; the redraw comes from
		/// RefreshRanking.
		/// </summary>
		void UpdateRankingInfo()
		{
			MgrSingleton<PageManager>.instance.PushLoadingPage(30f);

			if(MgrSingleton<DRAROVORankingManager>.instance.IsThisWeek)
			{
				switchBtnTxt.text = LanguageController.GetString("@lastWeekBtn");
				GetRankData(0);
			}
			else
			{
				switchBtnTxt.text = LanguageController.GetString("@thisWeekBtn");

				if(!MgrSingleton<DRAROVORankingManager>.instance.LastRefreshedRankMap[rankingType])
				{
					GetRankData(1);
				}
				else
				{
					RefreshRankDataDisplay();
				}

				// Last week's view hides the current-time node and keeps the prize effects on.
				currentTimeObj.SetActive(false);
				ShowPrizeObjEffects(true);
			}

			ShowPrizeInfo();
		}

		/// <summary>
		/// Shows the rank-change notice once for each new LastStatsTime per user and board. The key
		/// combines UserID and rankingType, and the stored value is the last LastStatsTime seen. An
		/// empty stored value also counts as unseen, so while myRankInfo is null the stored value
		/// stays empty and each refresh calls ShowRankNotification again.
		/// </summary>
		void ShowNotification()
		{
			string todayLoginRewardKey = string.Format("{0}_LastStatsTime_{1}", MgrSingleton<DRAROVOUserManager>.instance.UserID, rankingType);
			string todayLoginRewardValue = PlayerPrefs.GetString(todayLoginRewardKey);
			string todayLoginRewardNewValue = (myRankInfo != null) ? myRankInfo.LastStatsTime.ToString() : string.Empty;

			if(string.IsNullOrEmpty(todayLoginRewardValue))
			{
				ShowRankNotification();
				PlayerPrefs.SetString(todayLoginRewardKey, todayLoginRewardNewValue);
			}
			else
			{
				if(todayLoginRewardValue != todayLoginRewardNewValue)
				{
					ShowRankNotification();
					PlayerPrefs.SetString(todayLoginRewardKey, todayLoginRewardNewValue);
				}
			}
		}

		/// <summary>
		/// Replaces the scroll view's data with rankingList and redraws it, then pops the loading
		/// page that UpdateRankingInfo pushed.
		/// </summary>
		void RefreshRankingScrollView()
		{
			rankingSVController.clearData();
			rankingSVController.PushData(rankingList);
			rankingSVController.refresh();

			MgrSingleton<PageManager>.instance.PopLoadingPage();
		}

		void UpdateRankingList()
		{
			rankingList.Clear();
			rankingList.AddRange(MgrSingleton<DRAROVORankingManager>.instance.GetRankingInformation(rankingType));

			// An empty board swaps the scroll view for the empty hint node.
			if(rankingList.Count <= 0)
			{
				noDataObj.SetActive(true);
				getVarNode("RankScrollView").SetActive(false);
			}
			else
			{
				noDataObj.SetActive(false);
				getVarNode("RankScrollView").SetActive(true);
			}

			// Sorts ascending by RankingNumber, so rank 1 comes first and any entry with rank 0 or
			// below sorts ahead of it.
			rankingList.Sort((RankingContentInfo a, RankingContentInfo b) => {
				return a.RankingNumber.CompareTo(b.RankingNumber);
			});
		}

		/// <summary>
		/// The argument is 0 for this week and 1 for last week, as the callers use it. Each request
		/// passes the board version the ranking manager holds for that board. The PnL board has no
		/// case and only logs an error.
		/// </summary>
		void GetRankData(int lastOrCurrent)
		{
			switch (rankingType)
			{
				case BoardRankingType.Board_WinningRanking:
					MgrSingleton<RankingManager>.instance.GetWinningBoard(lastOrCurrent, MgrSingleton<DRAROVORankingManager>.instance.GetBoardVersion(BoardRankingType.Board_WinningRanking));
					break;

				case BoardRankingType.Board_WonCountRanking:
					MgrSingleton<RankingManager>.instance.GetWonCountBoard(lastOrCurrent, MgrSingleton<DRAROVORankingManager>.instance.GetBoardVersion(BoardRankingType.Board_WonCountRanking));
					break;

				case BoardRankingType.Board_TournamentRanking:
					MgrSingleton<RankingManager>.instance.GetTournamentBoard(lastOrCurrent, MgrSingleton<DRAROVORankingManager>.instance.GetBoardVersion(BoardRankingType.Board_TournamentRanking));
					break;

				default:
					CustomDebug.DebugLogError("wrong type");
					break;
			}
		}

		void GetNextRank()
		{
			nextRankInfo = null;
			prevRankInfo = null;

			if(myRankInfo != null)
			{
				// Finds the neighbours by exact rank number. For a player at rank 7 it looks for 8
				// and 6; at rank 1 the search for 0 usually finds nothing and leaves prevRankInfo
				// null.
				nextRankInfo = rankingList.Find((info) => {
					return info.RankingNumber == myRankInfo.RankingNumber + 1;
				});

				prevRankInfo = rankingList.Find((info) =>
				{
					return info.RankingNumber == myRankInfo.RankingNumber - 1;
				});
			}
			else
			{
				CustomDebug.DebugLogError("[RankingPage] myRankInfo is null");
			}
		}

		/// <summary>
		/// The selected tab gets an opaque white background and the other two get alpha 0. A type
		/// with no case, such as the PnL board, leaves the colours unchanged.
		/// </summary>
		void HighlightRankingButton()
		{
			switch (rankingType)
			{
				case BoardRankingType.Board_WinningRanking:
					{
						//DailyWinning
						dailyWinnings.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						wonCount.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
						tournamentsWon.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
					}
					break;

				case BoardRankingType.Board_WonCountRanking:
					{
						//WonCount
						dailyWinnings.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
						wonCount.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						tournamentsWon.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
					}
					
					break;

				case BoardRankingType.Board_TournamentRanking:
					{
						//Tournament
						dailyWinnings.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
						wonCount.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
						tournamentsWon.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					
					break;
			}
		}

		void ShowPrizeInfo()
		{
			GetPrizeInfos();

			if(prizeInfoList != null)
			{
				int itemCount = prizeInfoList.Count;

				// Shows at most three banners. With five banners from the manager, only the first
				// three are drawn.
				if(itemCount > prizeItemCount)
				{
					itemCount = prizeItemCount;
				}

				// Hides every slot first, so that slots left over from a board with more banners
				// do not stay visible.
				for(int i = 0; i < prizeObjs.Length; ++i)
				{
					prizeObjs[i].SetActive(false);
				}

				string iconIndex = string.Empty;
				string rankCount = string.Empty;
				Sprite prizeIcon = null;

				for(int i = 0; i < itemCount; ++i)
				{
					prizeObjs[i].SetActive(true);

					// Strips the "No." prefix from RankRange before putting it into the localized
					// rank label.
					rankCount = prizeInfoList[i].RankRange.Replace("No.", string.Empty);
					prizeLbls[i].text = string.Format(LanguageController.GetString("@rankNumLbl"), rankCount);

					string[] parsedIconIndex = prizeInfoList[i].IconID.Split('_');

					// Only an IconID with exactly one underscore gives an index. Otherwise
					// iconIndex keeps the value from the previous banner, or the empty string for
					// the first, and the path is built from that.
					if(parsedIconIndex.Length == 2)
					{
						iconIndex = parsedIconIndex[1];
					}

					prizeIcon = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", iconIndex));
					prizeIcons[i].sprite = prizeIcon;

					// The cast to int drops any fraction, so 2.9 shows as "2".
					prizeCountTxts[i].text = ((int)(prizeInfoList[i].Denomination)).ToString();
				}
			}
			else
			{
				CustomDebug.DebugLogError("[RankingPage] prizeInfoList is null");
			}
		}

		void GetPrizeInfos()
		{
			prizeInfoList = MgrSingleton<DRAROVORankingManager>.instance.GetBonusBanners(rankingType);
		}

		void GetBonusPrizeInfos()
		{
			bonusInfoList = MgrSingleton<DRAROVORankingManager>.instance.GetBoardBonus(rankingType);
		}

		/// <summary>
		/// Picks the player's entry from the manager field that matches the board, then finds the
		/// neighbours. The MyRankItem row is always shown, either filled from the entry or, when
		/// there is none, with profile data and zeros.
		/// </summary>
		void ShowMyRanking()
		{
			myRankInfo = null;

			switch (rankingType)
			{
				case BoardRankingType.Board_WinningRanking:
					myRankInfo = MgrSingleton<DRAROVORankingManager>.instance.MyWinningRanking;
					break;

				case BoardRankingType.Board_TournamentRanking:
					myRankInfo = MgrSingleton<DRAROVORankingManager>.instance.MyTournamentRanking;
					break;

				case BoardRankingType.Board_WonCountRanking:
					myRankInfo = MgrSingleton<DRAROVORankingManager>.instance.MyWonCountSelfRanking;
					break;
			}

			GetNextRank();
			getVarNode("MyRankItem").SetActive(true);

			if(myRankInfo != null)
			{
				ShowPersonalRank();
				ShowMyAvatar();
				ShowUpOrDown();
				ShowMyRankData();

				SetTextColor(myRankInfo.RankingNumber);
			}
			else
			{
				ShowNoData();
			}
		}

		void EnableMyGloryImgs(bool enable)
		{
			for(int i = 0; i < myGloryImg.Length; ++i)
			{
				myGloryImg[i].gameObject.SetActive(enable);
			}
		}

		void ShowPersonalRank()
		{
			EnableMyGloryImgs(false);

			// A rank of 0 or below means unranked and shows "--". Ranks 1 to 3 show a medal, for
			// example rank 2 shows myGloryImg[1]. Ranks 4 to 100 show the number, and above 100
			// shows "--" again.
			if(myRankInfo.RankingNumber <= 0)
			{
				EnableMyGloryImgs(false);

				myRankNumImg.SetActive(true);
				myRankNumTxt.gameObject.SetActive(false);
				myNoRankingTxt.gameObject.SetActive(true);
				myNoRankingTxt.text = "--";
			}
			else if(myRankInfo.RankingNumber <= 3)
			{
				myGloryImg[myRankInfo.RankingNumber - 1].gameObject.SetActive(true);

				myRankNumImg.SetActive(false);
				myRankNumTxt.gameObject.SetActive(false);
				myNoRankingTxt.gameObject.SetActive(false);
			}
			else
			{
				EnableMyGloryImgs(false);

				myRankNumImg.SetActive(true);

				if(myRankInfo.RankingNumber > 100)
				{
					myRankNumTxt.gameObject.SetActive(false);
					myNoRankingTxt.gameObject.SetActive(true);
					myNoRankingTxt.text = "--";
				}
				else
				{
					myRankNumTxt.gameObject.SetActive(true);
					myNoRankingTxt.gameObject.SetActive(false);
					myRankNumTxt.text = myRankInfo.RankingNumber.ToString();
				}
			}
		}

		void ShowMyAvatar()
		{
            common.setChatAvatar(myAvatar, myRankInfo.AvatarCustomization, myRankInfo.AvatarID);
            myNickName.text = myRankInfo.NickName;

			// Falls back to the country_10000 sprite when no sprite exists for the player's
			// Country.
			Sprite flag = common.GetSprite("Textures/TeamLogo/country_" + myRankInfo.Country);

			if(flag == null)
			{
				flag = common.GetSprite("Textures/TeamLogo/country_10000");
			}

			myFlag.sprite = flag;
		}

		void ShowMyRankData()
		{
			// Switches on the entry's own RankingType, not the page's rankingType, to choose which
			// stat block to show.
			switch (myRankInfo.RankingType)
			{
				case BoardRankingType.Board_WinningRanking:
						myCoinObj.SetActive(true);
						// WonAmount is cast to int, which drops any fraction. "#,##0" adds group
						// separators, so 1234567 shows as 1,234,567 with the separator of the
						// current culture.
						myCoinNumTxt.text = ((int)myRankInfo.WonAmount).ToString("#,##0");
						myWonCountObj.SetActive(false);
						myTourObj.SetActive(false);
						myMatchPlayedInfoTxt.gameObject.SetActive(true);
						myMatchPlayedInfoTxt.text = string.Format("<color=#dec8ffff>{0}</color>: {1}", LanguageController.GetString("@playMatchLbl"), myRankInfo.JoinedGameNum);
					break;

				case BoardRankingType.Board_WonCountRanking:
						myCoinObj.SetActive(false);
						myWonCountObj.SetActive(true);
						myWonCountTxt.text = myRankInfo.WonCount.ToString();
						myTourObj.SetActive(false);
						myMatchPlayedInfoTxt.gameObject.SetActive(false);
					break;

				case BoardRankingType.Board_TournamentRanking:
						myCoinObj.SetActive(false);
						myWonCountObj.SetActive(false);
						myTourObj.SetActive(true);
						myPointValueTxt.text = myRankInfo.PointValue.ToString("#,##0");
						myMatchPlayedInfoTxt.gameObject.SetActive(true);
						myMatchPlayedInfoTxt.text = string.Format("<color=#dec8ffff>{0}</color>: {1}    <color=#dec8ffff>{2}</color>: {3}    <color=#dec8ffff>{4}</color>: {5}", LanguageController.GetString("@rankFirstLbl"), myRankInfo.FirstplaceNum, LanguageController.GetString("@rankSecondLbl"), myRankInfo.SecondeplaceNum, LanguageController.GetString("@rankThirdLbl"), myRankInfo.ThirdplaceNum);
						break;
			}
		}

		/// <summary>
		/// A smaller rank number is better, and 0 or below means unranked. Going from unranked to
		/// 12 shows up; going from 5 to unranked shows down. Going from 9 to 4 shows up, going from
		/// 4 to 9 shows down, and equal numbers, including both unranked, show neither arrow.
		/// </summary>
		void ShowUpOrDown()
		{
			if(myRankInfo.LastRankingNumber <= 0 && myRankInfo.RankingNumber > 0)
			{
				myUpArrow.SetActive(true);
				myDownArrow.SetActive(false);
				return;
			}

			if(myRankInfo.RankingNumber <= 0 && myRankInfo.LastRankingNumber > 0)
			{
				myUpArrow.SetActive(false);
				myDownArrow.SetActive(true);
				return;
			}

			if (myRankInfo.RankingNumber < myRankInfo.LastRankingNumber)
			{
				myUpArrow.SetActive(true);
				myDownArrow.SetActive(false);
			}
			else if (myRankInfo.RankingNumber > myRankInfo.LastRankingNumber)
			{
				myUpArrow.SetActive(false);
				myDownArrow.SetActive(true);
			}
			else
			{
				myUpArrow.SetActive(false);
				myDownArrow.SetActive(false);
			}
		}
			
		/// <summary>
		/// Fills the row from the user's profile with zero stats for the current board when the
		/// manager has no entry for the player.
		/// </summary>
		void ShowNoData()
		{
			common.setChatAvatar(myAvatar, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
			myNickName.text = MgrSingleton<DRAROVOUserManager>.instance.UserInfo.NickName;

			Sprite flag = common.GetSprite("Textures/TeamLogo/country_" + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Country);

			if(flag == null)
			{
				flag = common.GetSprite("Textures/TeamLogo/country_10000");
			}

			myFlag.sprite = flag;

			myRankNumImg.SetActive(true);
			myRankNumTxt.gameObject.SetActive(false);
			myNoRankingTxt.gameObject.SetActive(true);
			myNoRankingTxt.text = "--";

			EnableMyGloryImgs(false);

			myUpArrow.SetActive(false);
			myDownArrow.SetActive(false);

			switch (rankingType)
			{
				case BoardRankingType.Board_WinningRanking:

					myCoinObj.SetActive(true);
					myCoinNumTxt.text = "0";
					myWonCountObj.SetActive(false);
					myTourObj.SetActive(false);
					myMatchPlayedInfoTxt.gameObject.SetActive(true);
					myMatchPlayedInfoTxt.text = string.Format("<color=#dec8ffff>{0}</color>: {1}", LanguageController.GetString("@playMatchLbl"), 0);

					break;

				case BoardRankingType.Board_WonCountRanking:

					myCoinObj.SetActive(false);
					myWonCountObj.SetActive(true);
					myWonCountTxt.text = "0";
					myTourObj.SetActive(false);
					myMatchPlayedInfoTxt.gameObject.SetActive(false);

					break;

				case BoardRankingType.Board_TournamentRanking:
					
					myCoinObj.SetActive(false);
					myWonCountObj.SetActive(false);
					myTourObj.SetActive(true);
					myPointValueTxt.text = "0";
					myMatchPlayedInfoTxt.gameObject.SetActive(true);
					myMatchPlayedInfoTxt.text = string.Format("<color=#dec8ffff>{0}</color>: {1}    <color=#dec8ffff>{2}</color>: {3}    <color=#dec8ffff>{4}</color>: {5}", LanguageController.GetString("@rankFirstLbl"), 0, LanguageController.GetString("@rankSecondLbl"), 0, LanguageController.GetString("@rankThirdLbl"), 0);

					break;
			}
		}

		void ShowRankNotification()
		{
			if(myRankInfo != null)
			{
				// A notice is raised only if the new or old rank is within 100 and the two differ.
				// A move from 150 to 140 shows nothing.
				if(myRankInfo.RankingNumber <= 100 || myRankInfo.LastRankingNumber <= 100)
				{
					if(myRankInfo.RankingNumber != myRankInfo.LastRankingNumber)
					{
						RankChangedNoticePage rankChangedNoticePage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<RankChangedNoticePage>("RankChangedNoticePage", false, true);
						MgrSingleton<PageManager>.instance.pushPage("RankChangedNoticePage");

						// On improvement the player is shown with the entry now just below (mode
						// 0). On a drop, the entry now just above is shown with the player (mode
						// 1). For example, 10 to 7 pairs the player with rank 8. The neighbour
						// passed in may be null.
						if(myRankInfo.RankingNumber > 0 && myRankInfo.LastRankingNumber > 0)
						{
							if(myRankInfo.RankingNumber < myRankInfo.LastRankingNumber)
							{
								otherRankInfo = nextRankInfo;
								rankChangedNoticePage.ShowRankItems(myRankInfo, otherRankInfo, 0);
							}
							else
							{
								otherRankInfo = prevRankInfo;
								rankChangedNoticePage.ShowRankItems(otherRankInfo, myRankInfo, 1);
							}
						}
						else
						{
							if(myRankInfo.RankingNumber > 0)
							{
								otherRankInfo = nextRankInfo;
								rankChangedNoticePage.ShowRankItems(myRankInfo, otherRankInfo, 0);
							}
							else if(myRankInfo.LastRankingNumber > 0)
							{
								otherRankInfo = prevRankInfo;
								rankChangedNoticePage.ShowRankItems(otherRankInfo, myRankInfo, 1);
							}
						}

						// Returns without turning the prize effects on; OnCloseNotify turns them
						// on when the notice is closed.
						return;
					}
				}
			}

			// This is reached whenever no notice was created.
			ShowPrizeObjEffects(true);
		}

		void SetTextColor(int rank)
		{
			// Each text gets a Gradient component on first use, so later calls reuse it instead of
			// adding duplicates.
			Gradient nameGradient = myNickName.gameObject.GetComponent<Gradient>();

			if(nameGradient == null)
			{
				nameGradient = myNickName.gameObject.AddComponent<Gradient>();
			}

			Gradient winCountGradient = myWonCountTxt.gameObject.GetComponent<Gradient>();

			if(winCountGradient == null)
			{
				winCountGradient = myWonCountTxt.gameObject.AddComponent<Gradient>();
			}

			Gradient amountWonGradient = myCoinNumTxt.gameObject.GetComponent<Gradient>();

			if(amountWonGradient == null)
			{
				amountWonGradient = myCoinNumTxt.gameObject.AddComponent<Gradient>();
			}

			Gradient pointValueGradient = myPointValueTxt.gameObject.GetComponent<Gradient>();

			if(pointValueGradient == null)
			{
				pointValueGradient = myPointValueTxt.gameObject.AddComponent<Gradient>();
			}

			// Ranks 1, 2 and 3 get the first, second and third colour pairs from ColorDefinition.
			// Unranked players and ranks from 4 up have every gradient disabled.
			if(rank <= 0)
			{
				nameGradient.enabled = false;
				winCountGradient.enabled = false;
				amountWonGradient.enabled = false;
				pointValueGradient.enabled = false;
			}
			else if(rank == 1)
			{
				nameGradient.topColor = ColorDefinition.FirstTopColor;
				nameGradient.bottomColor = ColorDefinition.FirstBottomColor;

				winCountGradient.topColor = ColorDefinition.FirstTopColor;
				winCountGradient.bottomColor = ColorDefinition.FirstBottomColor;

				amountWonGradient.topColor = ColorDefinition.FirstTopColor;
				amountWonGradient.bottomColor = ColorDefinition.FirstBottomColor;

				pointValueGradient.topColor = ColorDefinition.FirstTopColor;
				pointValueGradient.bottomColor = ColorDefinition.FirstBottomColor;
			}
			else if(rank == 2)
			{
				nameGradient.topColor = ColorDefinition.SecondTopColor;
				nameGradient.bottomColor = ColorDefinition.SecondBottomColor;

				winCountGradient.topColor = ColorDefinition.SecondTopColor;
				winCountGradient.bottomColor = ColorDefinition.SecondBottomColor;

				amountWonGradient.topColor = ColorDefinition.SecondTopColor;
				amountWonGradient.bottomColor = ColorDefinition.SecondBottomColor;

				pointValueGradient.topColor = ColorDefinition.SecondTopColor;
				pointValueGradient.bottomColor = ColorDefinition.SecondBottomColor;
			}
			else if(rank == 3)
			{
				nameGradient.topColor = ColorDefinition.ThirdTopColor;
				nameGradient.bottomColor = ColorDefinition.ThirdBottomColor;

				winCountGradient.topColor = ColorDefinition.ThirdTopColor;
				winCountGradient.bottomColor = ColorDefinition.ThirdBottomColor;

				amountWonGradient.topColor = ColorDefinition.ThirdTopColor;
				amountWonGradient.bottomColor = ColorDefinition.ThirdBottomColor;

				pointValueGradient.topColor = ColorDefinition.ThirdTopColor;
				pointValueGradient.bottomColor = ColorDefinition.ThirdBottomColor;
			}
			else
			{
				nameGradient.enabled = false;
				winCountGradient.enabled = false;
				amountWonGradient.enabled = false;
				pointValueGradient.enabled = false;
			}
		}

		void OnHelp()
		{
			GetBonusPrizeInfos();

			if(bonusInfoList != null)
			{
				int itemCount = bonusInfoList.Count;

				if(itemCount > prizeItemCount)
				{
					itemCount = prizeItemCount;
				}
			}

			// Opening the panel fades its background to about 0.69 alpha, scales RulesBG to full
			// size over 0.3 s, hides the prize effects and clears the text. A second call while
			// the panel is open only restarts the text coroutine.
			if(!ruleContainer.activeInHierarchy)
			{
				ruleContainer.SetActive(true);
				ShowPrizeObjEffects(false);
				ruleContainer.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.6862745f), 0.3f);
				getVarNode("RulesBG").GetComponent<RectTransform>().DOScale(Vector3.one, 0.3f);

				ruleText.text = string.Empty;
			}

			StartCoroutine(ShowRuleTxt());
		}

		System.Collections.IEnumerator ShowRuleTxt()
		{
			// Waits as long as the opening tweens, so the rule text appears when the panel is
			// fully open.
			yield return new WaitForSeconds(0.3f);

			switch (rankingType)
			{
				case BoardRankingType.Board_WinningRanking:
					ruleText.text = LanguageController.GetString("@rankWinningRuleTxt");
					break;

				case BoardRankingType.Board_WonCountRanking:
					ruleText.text = LanguageController.GetString("@rankWonCountRuleTxt");
					break;

				case BoardRankingType.Board_TournamentRanking:
					ruleText.text = LanguageController.GetString("@rankTournamentRuleTxt");
					break;
			}
		}

		void OnCloseRule()
		{
			if(ruleContainer.activeInHierarchy)
			{
				// Runs the opening tweens in reverse; the container is deactivated later in
				// DelayHideRuleContainer.
				ruleContainer.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 0.3f);
				getVarNode("RulesBG").GetComponent<RectTransform>().DOScale(Vector3.zero, 0.3f);

				StartCoroutine(DelayHideRuleContainer());
			}
		}

		System.Collections.IEnumerator DelayHideRuleContainer()
		{
			yield return new WaitForSeconds(delay);

			ruleContainer.SetActive(false);
			ShowPrizeObjEffects(true);
		}

		void OnCloseNotify()
		{
			ShowPrizeObjEffects(true);
		}

		/// <summary>
		/// Toggles the shared IsThisWeek flag. Switching to last week reuses cached data when
		/// LastRefreshedRankMap marks the board as fetched, and redraws at once. Switching to this
		/// week always sends a new request.
		/// </summary>
		void OnLastWeek()
		{
			if(MgrSingleton<DRAROVORankingManager>.instance.IsThisWeek)
			{
				MgrSingleton<DRAROVORankingManager>.instance.IsThisWeek = false;

				switchBtnTxt.text = LanguageController.GetString("@thisWeekBtn");
				currentTimeObj.SetActive(false);
				ShowPrizeObjEffects(true);

				if(!MgrSingleton<DRAROVORankingManager>.instance.LastRefreshedRankMap[rankingType])
				{
					GetRankData(1);
				}
				else
				{
					UpdateRankingList();
					RefreshRankingScrollView();
					ShowMyRanking();
					ShowPrizeInfo();
				}
			}
			else
			{
				MgrSingleton<DRAROVORankingManager>.instance.IsThisWeek = true;

				switchBtnTxt.text = LanguageController.GetString("@lastWeekBtn");
				currentTimeObj.SetActive(true);

				GetRankData(0);
			}
		}

		void OnBack()
		{
			// Passes true to BackPage unless the current page name is "HomePage".
			bool isHome = false;

			if(MgrSingleton<PageManager>.instance.CurrentpageName == "HomePage")
			{
				isHome = false;
			}
			else
			{
				isHome = true;
			}

			MgrSingleton<PageManager>.instance.BackPage(isHome);
		}

		void OnPrize1()
		{
			ShowDetailedPrizeInfo(1);
		}

		void OnPrize2()
		{
			ShowDetailedPrizeInfo(2);
		}

		void OnPrize3()
		{
			ShowDetailedPrizeInfo(3);
		}

		/// <summary>
		/// index is 1-based and matches the Prize1..3 buttons. It returns when there are fewer
		/// banners than index; with two banners, tapping the third does nothing.
		/// </summary>
		void ShowDetailedPrizeInfo(int index)
		{
			if(prizeInfoList.Count < index)
			{
				return;
			}

			string rankPrizeInfo = string.Format("{0}    {1}", string.Format(LanguageController.GetString("@rankNumLbl"), prizeInfoList[index - 1].RankRange), prizeInfoList[index - 1].Content);
			string currencySymbol = common.GetCurrencySymbol(prizeInfoList[index - 1].PropType);
			// Uses the currency symbol for the prop type as the prefix, or "x" when there is none,
			// so five tickets read "x5".
			string rankDetailedNum = string.Format("{0}{1}", !string.IsNullOrEmpty(currencySymbol) ? currencySymbol : "x", prizeInfoList[index - 1].Denomination);
			string iconIndex = string.Empty;

			// The icon index is parsed the same way as in ShowPrizeInfo; an IconID that does not
			// split into two parts leaves it empty.
			string[] parsedIconIndex = prizeInfoList[index - 1].IconID.Split('_');

			if(parsedIconIndex.Length == 2)
			{
				iconIndex = parsedIconIndex[1];
			}

			Sprite prizeIcon = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", iconIndex));
			string prizeType = ShowPrizeIcon(prizeInfoList[index - 1].PropType);

			DetailedPrizeInfoPage detailedPrizeInfoPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<DetailedPrizeInfoPage>("DetailedPrizeInfoPage", false, true);
			MgrSingleton<PageManager>.instance.pushPage("DetailedPrizeInfoPage");
			detailedPrizeInfoPage.ShowPrizeInfo(prizeIcon, prizeType, rankPrizeInfo, rankDetailedNum);
		}

		/// <summary>
		/// Maps a prop type to its localized category label. StarPoint and both lottery ticket
		/// types share the slot label, and any type not listed gives an empty string.
		/// </summary>
		string ShowPrizeIcon(int itemType)
		{
			string prizeType = string.Empty;

			switch (itemType)
			{
				case (int)PropType.Coin:
					prizeType = LanguageController.GetString("@detailedItemInfo_coin");
					break;

				case (int)PropType.StarPoint:
					prizeType = LanguageController.GetString("@detailedItemInfo_slot");
					break;

				case (int)PropType.GeneralTicket:
					prizeType = LanguageController.GetString("@detailedItemInfo_ticket");
					break;

				case (int)PropType.Poni:
					prizeType = LanguageController.GetString("@detailedItemInfo_jd");
					break;

				case (int)PropType.Amazon:
					prizeType = LanguageController.GetString("@detailedItemInfo_amz");
					break;

				case (int)PropType.BonusPoint:
					prizeType = LanguageController.GetString("@detailedItemInfo_jewel");
					break;

				case (int)PropType.TenLotteryTicket:
					prizeType = LanguageController.GetString("@detailedItemInfo_slot");
					break;

				case (int)PropType.RedLotteryTicket:
					prizeType = LanguageController.GetString("@detailedItemInfo_slot");
					break;

				case (int)PropType.Exp:
					prizeType = LanguageController.GetString("@detailedItemInfo_expPoints");
					break;

				case (int)PropType.VipCoin:
					prizeType = LanguageController.GetString("@detailedItemInfo_vipCredit");
					break;
			}

			return prizeType;
		}

		void ShowPrizeObjEffects(bool show)
		{
			for(int i = 0; i < prizeObjEffects.Length; ++i)
			{
				prizeObjEffects[i].SetActive(show);
			}
		}

		void RefreshRankDataDisplay()
		{
			UpdateRankingList();
			RefreshRankingScrollView();
			ShowMyRanking();
		}

		/// <summary>
		/// Counts down to 23:59:59 on the date returned by EndOfTheWeek for the current UTC time,
		/// with the server time span added. For 200000 s left it shows 02d 07h 33m: 200000/86400 =
		/// 2, 27200/3600 = 7, and 2000/60 = 33. The local delay hides the delay field, and one
		/// WaitForSeconds is reused for every tick.
		/// </summary>
		System.Collections.IEnumerator ShowTimeCounter()
		{
			DateTime thisSunday = DateTimeExtensions.EndOfTheWeek(DateTime.UtcNow);
			DateTime thisSundayNight = new DateTime(thisSunday.Year, thisSunday.Month, thisSunday.Day, 23, 59, 59);
			WaitForSeconds delay = new WaitForSeconds(1f);

			// The loop stops once no time is left, and the text keeps the last value it showed.
			while((runningTime = (long)(thisSundayNight - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds) > 0)
			{
				timeCounter.text = string.Format("{0}d {1}h {2}m", (runningTime / 86400).ToString("00"), ((runningTime % 86400) / 3600).ToString("00"), ((runningTime % 86400) % 3600 / 60).ToString("00"));
				yield return delay;
			}
		}
	}
}
