/*
 * Shows the result screen for a coin or gift tournament: a three-slot podium, the local player's
 * own row, and a prize or coin value. onEnter binds the UI nodes, sets up the page for the
 * tournament kind, and starts a coroutine that asks for ranking data about once a minute until the
 * tournament is settled or cancelled. Fresh data reaches the page as string tags, through
 * onFunction or a page-refresh message, and both run the handlers registered in onInit.
 * "RefreshTournament" pulls the ranking from the tournament manager, sorts it and redraws. The
 * gift collect button works with the shared claim state and the mail-binding state to choose which
 * claim page to open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	/// <summary>
	/// Built with the tournament kind it displays; the page lifecycle then calls onInit once,
	/// followed by onEnter and onExit for each visit.
	/// </summary>
	[Hotfix(HotfixFlag.Stateless)]
    public class TournamentResultPage : BasePage
    {
		/// <summary>
		/// Maps a tag string to its handler; both onFunction and OnReceiveMessage dispatch through
		/// this map.
		/// </summary>
		private Dictionary<string, Action> ActionsMap = new Dictionary<string, Action>();

		private MatchType currentTournamentType;

		/// <summary>
		/// Latest ranking pulled from the tournament manager; it is null until the first
		/// "RefreshTournament" call and again after ClearData.
		/// </summary>
		TournamentRanking ranking;

		/// <summary>
		/// The local player's entry, taken from the ranking's SelfRanking or found by user ID; it
		/// stays null when the player is not listed.
		/// </summary>
		TournamentRankingItem selfRanking;

		/// <summary>
		/// Starts as Tournament_Unknown on every enter and changes only when a non-null ranking
		/// arrives, so the settled and cancelled branches need real data.
		/// </summary>
		private TournamentState curTourState;

		private List<TournamentRankingItem> rankingItem = new List<TournamentRankingItem>();
		/// <summary>
		/// Entries whose Ranking is 0; SortRanking moves them behind the ranked entries.
		/// </summary>
		private List<TournamentRankingItem> ranking0Item = new List<TournamentRankingItem>();
		/// <summary>
		/// Number of podium slots; it sizes every per-slot array and marks the top-three rank
		/// boundary for the self row.
		/// </summary>
		private const int supposedRankings = 3;

		Sprite sprite;

		/// <summary>
		/// Keeps the polling coroutine running; it is cleared when a refresh sees a settled or
		/// cancelled state, which stops further requests.
		/// </summary>
		private bool ifNotSettled;
		/// <summary>
		/// Start of the current one-minute polling interval, reset after each ranking request.
		/// </summary>
		private DateTime enterTime;

		/// <summary>
		/// Number of podium slots to fill, never more than supposedRankings; it is 0 when there is
		/// no ranking or no entries.
		/// </summary>
		private int rankingItemsCount;

		private GameObject rankingItemsObj;
		private GameObject[] rankingObjs;
		private GameObject[] rankingCoinObjs;
		private GameObject[] rankingGiftObjs;
		private Image[] avatarImgs;
		private Image[] nationaFlags;
		private Image[] giftIconImgs;

		private Text[] nicknameTxts;
		private Text[] giftValueTxts;
		private Text[] giftDescTxts;
		private Text[] coinValueTxts;

		private GameObject rankSelf;
		private GameObject noBetSelf;
		private Image selfAvatar;
		private GameObject coinSelf;
		private GameObject giftSelf;
		private Text coinValueSelf;
		private Text giftValueSelf;
		private Text giftTextSelf;

		/// <summary>
		/// Light and effect nodes switched together by ShowEffects; any entry may be null and is
		/// then skipped.
		/// </summary>
		private GameObject[] effects;

		private GameObject selfRankObj;
		private GameObject settlingObj;
		
		public TournamentResultPage(MatchType type)
		{
			this.currentTournamentType = type;
		}
		
		/// <summary>
		/// The first handler registered for a tag wins, and later registrations with the same tag
		/// are ignored silently.
		/// </summary>
		private void RegisterAction(string tag, Action funcCallback)
		{
			if (ActionsMap.ContainsKey(tag))
			{
				return;
			}
			ActionsMap.Add(tag, funcCallback);
		}

		/// <summary>
		/// Returns null for an unknown tag, so callers check before invoking.
		/// </summary>
		private Action GetAction(string tag)
		{
			Action action = null;
			bool flag = ActionsMap.TryGetValue(tag, out action);
			if (!flag)
			{
				return null;
			}
			return action;
		}

		/// <summary>
		/// Ten tags are registered here, and these are the only names onFunction and page-refresh
		/// messages can trigger.
		/// </summary>
		public override void onInit()
		{
			RegisterAction("OnCollect", OnCollect);
			RegisterAction("RefreshTournament", RefreshTournamentData);
			RegisterAction("refreshMailBindState", RefreshMailBindState);
			RegisterAction("claimedVirtualGift", ClaimedVirtualGift);
			RegisterAction("collectSuccess", SetCollected);
			RegisterAction("hasSuccessCollected", SetHadCollected);
			RegisterAction("showEffect", ShowEffect);
			RegisterAction("hideEffect", HideEffect);
			RegisterAction("closePage", ClosePage);
			RegisterAction("openSlotPage", OpenSlotPage);
		}

		/// <summary>
		/// The message handler is registered first so that refresh messages sent while data is
		/// loading are not missed.
		/// </summary>
		public override void onEnter()
		{
			this.registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

			// Polling is enabled by default; the coroutine recomputes this flag from the ranking
			// before it loops.
			ifNotSettled = true;
			enterTime = DateTime.Now;
			
			curTourState = TournamentState.Tournament_Unknown;

			// Must run before InitializePage, which uses the giftSelf and coinSelf nodes bound
			// here.
			InitializeObjects();
			InitializePage();
			
			MgrSingleton<RankingResourcesManager>.instance.Initialize();

			// The coroutine only waits and sends requests; the results come back later as a
			// "RefreshTournament" call.
			StartCoroutine(RequestTournamentData());
		}

		public override void onFunction(string name)
		{
			Action action = GetAction(name);
			if (action != null)
			{
				action();
			}
		}

		/// <summary>
		/// The claim state lives on a shared manager, so it is reset here so the next page does not
		/// inherit this page's state; the handler is removed before onDestroy.
		/// </summary>
		public override void onExit()
		{
			ClearData();
			MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState = GiftClaimState.None;

			this.removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

			onDestroy();
		}

		/// <summary>
		/// Shows the prize block and collect button for gift tournaments, or the coin block without
		/// a button for coin tournaments; other kinds keep the prefab defaults. Any exception is
		/// logged with its stack trace and swallowed.
		/// </summary>
		private void InitializePage()
		{
			try
			{
				if (currentTournamentType == MatchType.GiftTournament)
				{
					giftSelf.SetActive(true);
					coinSelf.SetActive(false);

					this.getVarNode("OnCollect").SetActive(true);
				}
				else if (currentTournamentType == MatchType.CoinsTournamet)
				{
					giftSelf.SetActive(false);
					coinSelf.SetActive(true);

					this.getVarNode("OnCollect").SetActive(false);
				}
			}
			catch (Exception e)
			{
				CustomDebug.DebugLogError(e.StackTrace);
			}
		}

		/// <summary>
		/// Binds every named UI node once per enter; slot 0 is first place, slot 1 second and slot
		/// 2 third, and each per-slot array lines up on that index.
		/// </summary>
		private void InitializeObjects()
		{
			rankingItemsObj = this.getVarNode("RankingItems");

			rankingObjs = new GameObject[supposedRankings];
			rankingCoinObjs = new GameObject[supposedRankings];
			rankingGiftObjs = new GameObject[supposedRankings];
			avatarImgs = new Image[supposedRankings];
			nationaFlags = new Image[supposedRankings];
			giftIconImgs = new Image[supposedRankings];
			nicknameTxts = new Text[supposedRankings];
			giftValueTxts = new Text[supposedRankings];
			giftDescTxts = new Text[supposedRankings];
			coinValueTxts = new Text[supposedRankings];

			rankingObjs[0] = this.getVarNode("RankingFirst");
			rankingCoinObjs[0] = this.getVarNode("CoinInfoObjFirst");
			rankingGiftObjs[0] = this.getVarNode("GiftInfoObjFirst");
			avatarImgs[0] = getVar<Image>("AvatarFirst");
			nationaFlags[0] = getVar<Image>("NationFlagFirst");
			giftIconImgs[0] = getVar<Image>("GiftIconFirst");
			nicknameTxts[0] = getVar<Text>("NickNameFirst");
			giftValueTxts[0] = getVar<Text>("GiftValueFirst");
			giftDescTxts[0] = getVar<Text>("GiftDescFirst");
			coinValueTxts[0] = getVar<Text>("CoinValueFirst");

			rankingObjs[1] = this.getVarNode("RankingSecond");
			rankingCoinObjs[1] = this.getVarNode("CoinInfoObjSecond");
			rankingGiftObjs[1] = this.getVarNode("GiftInfoObjSecond");
			avatarImgs[1] = getVar<Image>("AvatarSecond");
			nationaFlags[1] = getVar<Image>("NationFlagSecond");
			giftIconImgs[1] = getVar<Image>("GiftIconSecond");
			nicknameTxts[1] = getVar<Text>("NickNameSecond");
			giftValueTxts[1] = getVar<Text>("GiftValueSecond");
			giftDescTxts[1] = getVar<Text>("GiftDescSecond");
			coinValueTxts[1] = getVar<Text>("CoinValueSecond");

			rankingObjs[2] = this.getVarNode("RankingThird");
			rankingCoinObjs[2] = this.getVarNode("CoinInfoObjThird");
			rankingGiftObjs[2] = this.getVarNode("GiftInfoObjThird");
			avatarImgs[2] = getVar<Image>("AvatarThird");
			nationaFlags[2] = getVar<Image>("NationFlagThird");
			giftIconImgs[2] = getVar<Image>("GiftIconThird");
			nicknameTxts[2] = getVar<Text>("NickNameThird");
			giftValueTxts[2] = getVar<Text>("GiftValueThird");
			giftDescTxts[2] = getVar<Text>("GiftDescThird");
			coinValueTxts[2] = getVar<Text>("CoinValueThird");

			rankSelf = this.getVarNode("RankingSelf");
			noBetSelf = this.getVarNode("NoBetSelf");
			selfAvatar = getVar<Image>("AvatarSelf");
			coinSelf = this.getVarNode("CoinSelf");
			giftSelf = this.getVarNode("PrizeSelf");
			coinValueSelf = getVar<Text>("CoinValueSelf");
			giftValueSelf = getVar<Text>("PrizeValueSelf");
			giftTextSelf = getVar<Text>("PrizeTextSelf");

			effects = new GameObject[3];
			effects[0] = this.getVarNode("RightLight");
			effects[1] = this.getVarNode("Effects");
			effects[2] = this.getVarNode("LeftLight");

			// All podium slots start hidden, and the Show*RankingInfo methods reveal only the
			// first rankingItemsCount of them.
			for (int i = 0; i < rankingObjs.Length; i++)
			{
				rankingObjs[i].SetActive(false);
			}

			selfRankObj = this.getVarNode("SelfRank");
			settlingObj = this.getVarNode("SettingObj");
		}

		/// <summary>
		/// Only logs and opens the bag page; the claim flow itself is handled by the
		/// "refreshMailBindState" tag.
		/// </summary>
		private void OnCollect()
		{
			CustomDebug.DebugLogFormat("{0} === prize collect", DateTime.Now);

			BagPage.show();
		}

		/// <summary>
		/// Redraws the page from the manager's current ranking. States other than settled or
		/// cancelled show the settling panel and keep polling. Cancelled shows a message that
		/// depends on whether enough players took part. Settled fills the podium and the self row.
		/// Settled and cancelled both stop polling.
		/// </summary>
		private void RefreshTournamentData()
		{
			ranking = MgrSingleton<DRAROVOTournamentManager>.instance.TournamentRanking;
            if (ranking == null)
            {
				// With no ranking the podium count is zeroed, but curTourState keeps its previous
				// value.
				rankingItemsCount = 0;
			}
			else
            {
				// Sorting must run before any drawing, because it also sets rankingItemsCount,
				// which bounds the podium loops.
				SortRanking();

				curTourState = ranking.State;
			}

			CustomDebug.DebugLogFormat("Tournament Type: {0} - State: {1}", currentTournamentType, curTourState);

			if(currentTournamentType == MatchType.CoinsTournamet)
            {
				if (curTourState != TournamentState.Tournament_Cancelled && curTourState != TournamentState.Tournament_Settled)
				{
					ShowSettlingObj();

					getVar<Text>("SettlingTxt").text = LanguageController.GetString("@settingTxt");

					ifNotSettled = true;
				}
                else
                {
					if (curTourState == TournamentState.Tournament_Cancelled)
					{
						ShowSettlingObj();

						if (MgrSingleton<DRAROVOTournamentManager>.instance.IsCurParticipantEnough)
							getVar<Text>("SettlingTxt").text = LanguageController.GetString("@tournamentCancelled");
						else
							getVar<Text>("SettlingTxt").text = LanguageController.GetString("@insufficientParticipation");
					}
					else if (curTourState == TournamentState.Tournament_Settled)
					{
						ShowEffects(true);

						if (selfRankObj != null)
						{
							selfRankObj.SetActive(true);
						}
						if (settlingObj != null)
						{
							settlingObj.SetActive(false);
						}

						// UpdateCoinSelfRanking either finds the player's entry or fills the self
						// row from the user profile with "--"; only in the first case is the
						// detailed self row drawn.
						ShowCoinRankingInfo();
						UpdateCoinSelfRanking();
						if (selfRanking != null)
						{
							ShowCoinSelfRanking();
						}
					}

					ifNotSettled = false;
				}
			}
			else if(currentTournamentType == MatchType.GiftTournament)
            {
				if (curTourState != TournamentState.Tournament_Cancelled && curTourState != TournamentState.Tournament_Settled)
				{
					ShowSettlingObj();

					getVar<Text>("SettlingTxt").text = LanguageController.GetString("@settingTxt");

					ifNotSettled = true;
				}
				else
                {
					if (curTourState == TournamentState.Tournament_Cancelled)
					{
						ShowSettlingObj();

						if (MgrSingleton<DRAROVOTournamentManager>.instance.IsCurParticipantEnough)
							getVar<Text>("SettlingTxt").text = LanguageController.GetString("@tournamentCancelled");
						else
							getVar<Text>("SettlingTxt").text = LanguageController.GetString("@insufficientParticipation");
					}
					else if (curTourState == TournamentState.Tournament_Settled)
					{
						ShowEffects(true);

						selfRankObj.SetActive(true);
						settlingObj.SetActive(false);

						ShowGiftRankingInfo();
						UpdateGiftSelfRanking();
						if (selfRanking != null)
						{
							ShowGiftSelfRanking();
						}
					}

					ifNotSettled = false;
				}
			}
			else
            {
				// Match types other than coin or gift only ever show the settling panel.
				ShowSettlingObj();
			}
		}

		private void RefreshMailBindState()
		{
			HandleMailBind();
		}

		/// <summary>
		/// Opens the reward popup for a claimed virtual gift. RewardAmount is parsed as a double,
		/// and a failed parse leaves amount at 0, so the text shows 0. Each known RewardType string
		/// picks a matching popup method and localized format; an unknown type is logged and the
		/// popup stays pushed with no content set.
		/// </summary>
		private void ClaimedVirtualGift()
        {
			VirtualGiftInfo info = MgrSingleton<DRAROVOTournamentManager>.instance.VirtualGiftInfo;
			if (info == null)
            {
				return;
            }

			double.TryParse(info.RewardAmount, out double amount);

			// The popup is created from its prefab before it is pushed, and the Show* call comes
			// after the push.
			ReceiveSlotCoinsPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ReceiveSlotCoinsPage>("ReceiveSlotCoinsPage", true, true);
			MgrSingleton<PageManager>.instance.pushPage("ReceiveSlotCoinsPage");

			if (info.RewardType == "1")         //游戏币
			{
				page.ShowCoinInfo(string.Format(LanguageController.GetString("@obtainCoinAward"), amount));
			}
			else if (info.RewardType == "2")
			{
				page.ShowSlotCoinInfo(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), amount));
			}
			else if (info.RewardType == "3")    //锦标赛门票
			{
				page.ShowTicketInfo(string.Format(LanguageController.GetString("@obtainTournamentTicket"), amount));
			}
			else if (info.RewardType == "4")    //京东卡
			{
				page.ShowJdCardInfo(string.Format(LanguageController.GetString("@obtainJdCard"), amount));
			}
			else if (info.RewardType == "5")    //亚马逊卡
			{
				page.ShowAmazonCardInfo(string.Format(LanguageController.GetString("@obtainAmazonCard"), amount));
			}
			else if (info.RewardType == "6")    //钻石
			{
				page.ShowDiamondInfo(string.Format(LanguageController.GetString("@obtainDiamond"), amount));
			}
			else if (info.RewardType == "8")
			{
				// Types "2", "8" and "9" share the same localized text but call different popup
				// methods.
				page.ShowSlotCoin100Info(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), amount));
			}
			else if (info.RewardType == "9")
			{
				page.ShowSlotCoin1000Info(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), amount));
			}
			else
			{
				CustomDebug.DebugLogError("wrong type: " + info.RewardType);
			}
		}

		/// <summary>
		/// Leaves the button visible but not clickable.
		/// </summary>
		private void SetCollected()
        {
			this.getVarNode("OnCollect").SetActive(true);
			this.getVarNode("OnCollect").GetComponent<Button>().interactable = false;
		}

		/// <summary>
		/// Relabels the button before disabling it through SetCollected.
		/// </summary>
		private void SetHadCollected()
        {
			this.getVar<Text>("OnCollectText").text = LanguageController.GetString("@viewBtnTxt");
			SetCollected();
		}

		/// <summary>
		/// Turns effects on only for a finished state. A coin tournament counts Settled or
		/// MemberFull as finished, while a gift tournament counts only Settled. Every other state
		/// or match type turns them off.
		/// </summary>
		private void ShowEffect()
        {
			if (currentTournamentType == MatchType.CoinsTournamet)
			{
				if (curTourState == TournamentState.Tournament_Opening)
				{
					ShowEffects(false);
				}
				else if (curTourState == TournamentState.Tournament_Settled || curTourState == TournamentState.Tournament_MemberFull)
				{
					ShowEffects(true);
				}
				else
				{
					ShowEffects(false);
				}
			}
			else if (currentTournamentType == MatchType.GiftTournament)
			{
				if (curTourState == TournamentState.Tournament_Opening || curTourState == TournamentState.Tournament_MemberFull)
				{
					ShowEffects(false);
				}
				else if (curTourState == TournamentState.Tournament_Settled)
				{
					ShowEffects(true);
				}
				else
				{
					ShowEffects(false);
				}
			}
			else
			{
				ShowEffects(false);
			}
		}

		private void HideEffect()
        {
			ShowEffects(false);
		}

		/// <summary>
		/// Order matters: the slot page is created and switched to, then told to refresh its coins,
		/// and only then is this page popped.
		/// </summary>
		private void OpenSlotPage()
        {
			MgrSingleton<PageManager>.instance.CreatePageByPrefab<SlotMachinePage>("SlotMachinePage", true , true);
			MgrSingleton<PageManager>.instance.changePage("SlotMachinePage");
			MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "refreshSlotCoins", new object[0]);

			ClosePage();
		}

		/// <summary>
		/// Polls every 5 seconds until one minute has passed since enterTime, then sends a ranking
		/// request and resets enterTime; the next pass waits again. For example, entering at
		/// 12:00:00 gives checks at 12:00:05, 12:00:10 and so on, and the first request goes out at
		/// the first check at or after 12:01:00. The loop ends only once a refresh has stored a
		/// settled or cancelled ranking.
		/// </summary>
		private IEnumerator RequestTournamentData()
		{
			CustomDebug.DebugLog("enter requesting tournament data");

			if (currentTournamentType == MatchType.CoinsTournamet || currentTournamentType == MatchType.GiftTournament)
			{
				// stop requesting when tournament is settled or cancelled
				ifNotSettled = ranking != null ? ranking.State != TournamentState.Tournament_Settled && ranking.State != TournamentState.Tournament_Cancelled : true;

				while (ifNotSettled)
				{
					TimeSpan dur = DateTime.Now - enterTime;

					CustomDebug.DebugLogFormat("Now: {0} - Start: {1} - TimeSpan: {2}, {3}", DateTime.Now, enterTime, dur.Minutes, dur.TotalMinutes);

					// Recomputed on each pass so the loop also stops if the ranking field turns
					// settled between refreshes; a null ranking keeps the loop running.
					ifNotSettled = ranking != null ? ranking.State != TournamentState.Tournament_Settled && ranking.State != TournamentState.Tournament_Cancelled : true;

					if (dur.TotalMinutes < 1)
					{
						yield return new WaitForSeconds(5.0f);
					}
					else
					{
						// Resetting before the request means the next pass sees an interval below
						// one minute, so it waits instead of requesting again straight away.
						enterTime = DateTime.Now;

						// request tournament user ranking data
						MgrSingleton<TournamentManager>.instance.RequestForTournamentRanking(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID, MgrSingleton<DRAROVOSlotMachineManager>.instance.CurrentTmpTournamentID, true);
					}
				}
			}

			yield break;
		}

		/// <summary>
		/// Picks the claim-page command from the shared claim state and the email binding state.
		/// For an unclaimed prize, a mail still waiting for activation or an already bound mail
		/// also sends a claim request to the server, and the bound case shows a loading page first.
		/// An already claimed prize only reopens the claim page. A prize marked as sent just
		/// disables the button. Any other combination shows a prompt naming both states.
		/// </summary>
		private void HandleMailBind()
        {
			var bindState = MgrSingleton<MailBindPageManager>.instance.GetEmailState();

			// ClaimState is set from the player's IsClaimed value in
			// ShowCollectBtnAccordingToSelfRanking and is reset to None on exit.
			if (MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState == GiftClaimState.Unclaim)
			{
				// A player with no bound mail is sent to bind one first, and no claim request is
				// made yet.
				if (bindState == MailBindPageManager.BindState.NotBinded)
				{
					MgrSingleton<DRAROVOTournamentManager>.instance.claimGiftCommand = ClaimGiftCommand.MailBind;

					MgrSingleton<PageManager>.instance.CreatePageByPrefab<GiftTournamentClaimPage>("GiftTournamentClaimPage", true, true);
					MgrSingleton<PageManager>.instance.pushPage("GiftTournamentClaimPage");
				}
				else if (bindState == MailBindPageManager.BindState.Sended)
				{
					MgrSingleton<DRAROVOTournamentManager>.instance.claimGiftCommand = ClaimGiftCommand.MailWaitActivation;

					MgrSingleton<PageManager>.instance.CreatePageByPrefab<GiftTournamentClaimPage>("GiftTournamentClaimPage", true, true);
					MgrSingleton<PageManager>.instance.pushPage("GiftTournamentClaimPage");

					MgrSingleton<TournamentManager>.instance.ClaimTournamentReward(MgrSingleton<MatchPageManager>.instance.MatchID, MgrSingleton<MatchPageManager>.instance.getCurTournamentId());
				}
				else if (bindState == MailBindPageManager.BindState.Binded)
				{
					// The loading page is pushed before the claim page and the claim request, so
					// it appears beneath the claim page while the server answers.
					MgrSingleton<PageManager>.instance.PushLoadingPage(30f);

					MgrSingleton<DRAROVOTournamentManager>.instance.claimGiftCommand = ClaimGiftCommand.ConfirmSuccess;

					MgrSingleton<PageManager>.instance.CreatePageByPrefab<GiftTournamentClaimPage>("GiftTournamentClaimPage", true, true);
					MgrSingleton<PageManager>.instance.pushPage("GiftTournamentClaimPage");

					MgrSingleton<TournamentManager>.instance.ClaimTournamentReward(MgrSingleton<MatchPageManager>.instance.MatchID, MgrSingleton<MatchPageManager>.instance.getCurTournamentId());
				}
				else
				{
					MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, string.Format("Claim State = {0} - Bind State = {1}", GiftClaimState.Unclaim, bindState), 2, "@confirm", "@cancel");
				}
			}
			else if (MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState == GiftClaimState.Claimed)
			{
				if (bindState == MailBindPageManager.BindState.Sended)
				{
					MgrSingleton<DRAROVOTournamentManager>.instance.claimGiftCommand = ClaimGiftCommand.MailWaitActivation;

					MgrSingleton<PageManager>.instance.CreatePageByPrefab<GiftTournamentClaimPage>("GiftTournamentClaimPage", true, true);
					MgrSingleton<PageManager>.instance.pushPage("GiftTournamentClaimPage");
				}
				else if (bindState == MailBindPageManager.BindState.Binded)
				{
					MgrSingleton<DRAROVOTournamentManager>.instance.claimGiftCommand = ClaimGiftCommand.ConfirmSuccess;

					MgrSingleton<PageManager>.instance.CreatePageByPrefab<GiftTournamentClaimPage>("GiftTournamentClaimPage", true, true);
					MgrSingleton<PageManager>.instance.pushPage("GiftTournamentClaimPage");
				}
				else
				{
					MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, string.Format("Claim State = {0} - Bind State = {1}", GiftClaimState.Claimed, bindState), 2, "@confirm", "@cancel");
				}
			}
			else if (MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState == GiftClaimState.Sent)
			{
				SetCollected();
			}
			else
			{
				MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, string.Format("Claim State = {0} - Bind State = {1}", MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState, bindState), 2, "@confirm", "@cancel");
			}
		}

		/// <summary>
		/// Hides the effects, the podium and the self row, and shows the settling panel, which the
		/// caller then fills with a message.
		/// </summary>
		private void ShowSettlingObj()
		{
			ShowEffects(false);

			rankingItemsObj.SetActive(false);

			selfRankObj.SetActive(false);

			settlingObj.SetActive(true);
		}

		/// <summary>
		/// Rebuilds the ranking list with ranked entries first and entries with Ranking 0 last,
		/// keeping each group's original order; it does not sort by rank value. For example,
		/// Ranking values [0, 2, 1, 0, 3] become [2, 1, 3, 0, 0], and since 5 entries exceed 3
		/// slots, rankingItemsCount becomes 3.
		/// </summary>
		private void SortRanking()
		{
			// A null or empty list zeroes the podium count and leaves the list untouched.
			if (ranking.Rankings == null || ranking.Rankings.Count <= 0)
			{
				rankingItemsCount = 0;
				return;
			}

			rankingItem.Clear();
			ranking0Item.Clear();

			for (var i = 0; i < ranking.Rankings.Count; ++i)
			{
				if (ranking.Rankings[i].Ranking != 0)
				{
					rankingItem.Add(ranking.Rankings[i]);
				}
				else
				{
					ranking0Item.Add(ranking.Rankings[i]);
				}
			}

			// The list held by the ranking object is rewritten in place, so later index lookups
			// and self searches see the new order.
			ranking.Rankings.Clear();

			ranking.Rankings.AddRange(rankingItem);
			ranking.Rankings.AddRange(ranking0Item);

			if (ranking.Rankings.Count > supposedRankings)
			{
				rankingItemsCount = supposedRankings;
			}
			else
			{
				rankingItemsCount = ranking.Rankings.Count;
			}
		}

		/// <summary>
		/// Fills podium slots from the first rankingItemsCount entries. The coin value shows only
		/// when its truncated int value is positive, so a TotalValue of 0.7 hides the coin row. A
		/// missing country flag falls back to the country_10000 sprite.
		/// </summary>
		private void ShowCoinRankingInfo()
		{
			rankingItemsObj.SetActive(true);

			for (int i = 0; i < rankingItemsCount; ++i)
			{
				rankingObjs[i].SetActive(true);

				rankingGiftObjs[i].SetActive(false);

				if ((int)(ranking.Rankings[i].TotalValue) > 0)
				{
					rankingCoinObjs[i].SetActive(true);
					coinValueTxts[i].text = ((int)ranking.Rankings[i].TotalValue).ToString();
				}
				else
				{
					rankingCoinObjs[i].SetActive(false);
				}

				common.setChatAvatar(avatarImgs[i], ranking.Rankings[i].User.AvatarCustomization, ranking.Rankings[i].User.AvatarID);
				nicknameTxts[i].text = ranking.Rankings[i].User.NickName;
				sprite = common.GetSprite("Textures/TeamLogo/country_" + ranking.Rankings[i].User.Country);
				if (sprite == null)
				{
					sprite = common.GetSprite("Textures/TeamLogo/country_10000");
				}
				nationaFlags[i].sprite = sprite;
			}
		}

		/// <summary>
		/// Uses the server's SelfRanking when present, otherwise the first entry whose UserID
		/// matches the local user. If neither exists, the self row is filled from the local profile
		/// with "--" for coins, a non-clickable collect button and a fallback to the "default"
		/// flag, and selfRanking stays null so the caller skips ShowCoinSelfRanking.
		/// </summary>
		private void UpdateCoinSelfRanking()
		{
			selfRanking = ranking.SelfRanking;
			if (selfRanking == null)
			{
				for (int i = 0; i < ranking.Rankings.Count; ++i)
				{
					if (ranking.Rankings[i].UserID == MgrSingleton<DRAROVOUserManager>.instance.UserID)
					{
						selfRanking = ranking.Rankings[i];
						break;
					}
				}

				if (selfRanking == null)
				{
					rankSelf.SetActive(false);
					this.getVarNode("RankNumOther").SetActive(false);

					common.setChatAvatar(selfAvatar, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
					this.getVar<Text>("NickNameSelf").text = MgrSingleton<DRAROVOUserManager>.instance.NickName;
					sprite = common.GetSprite("Textures/TeamLogo/country_" + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Country);
					if (sprite == null)
					{
						sprite = common.GetSprite("Textures/TeamLogo/default");
					}
					this.getVar<Image>("FlagSelf").sprite = sprite;

					this.getVar<Text>("CoinValueSelf").text = "--";

					this.getVarNode("OnCollect").GetComponent<Button>().interactable = false;

					return;
				}
			}
		}

		/// <summary>
		/// Ranking 0 or below means the player did not bet, 1 to 3 shows the podium badge, and
		/// higher ranks show the number; for example, Ranking 5 shows "5". The coin value is
		/// truncated to an int.
		/// </summary>
		private void ShowCoinSelfRanking()
		{
			ShowSelfUserInfo();

			if (selfRanking.Ranking <= 0){
				ShowSelfNoBet();
			}
			else if (selfRanking.Ranking <= supposedRankings)
			{
                ShowSelfTopThreeRank();
            }
			else
			{
				ShowSelfOtherRank();
			}

			coinSelf.SetActive(true);
			giftSelf.SetActive(false);
			coinValueSelf.text = ((int)selfRanking.TotalValue).ToString();
		}

		/// <summary>
		/// Fills podium slots for a gift tournament. A prize icon loaded by RewardIconID replaces
		/// the GiftItem text when it exists. The amount shows as "x" plus RewardAmount, so "2"
		/// shows as "x2", but it is hidden when empty or when RewardType is "4" or "5".
		/// </summary>
		private void ShowGiftRankingInfo()
		{
			rankingItemsObj.SetActive(true);
			for (int i = 0; i < rankingItemsCount; ++i)
			{
				rankingObjs[i].SetActive(true);

				rankingCoinObjs[i].SetActive(false);
				rankingGiftObjs[i].SetActive(true);

				common.setChatAvatar(avatarImgs[i], ranking.Rankings[i].User.AvatarCustomization, ranking.Rankings[i].User.AvatarID);
				nicknameTxts[i].text = ranking.Rankings[i].User.NickName;

				sprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/PrizeIcon/PrizeIcon{0}", ranking.Rankings[i].RewardIconID));
				if (sprite != null)
				{
					giftIconImgs[i].gameObject.SetActive(true);
					giftDescTxts[i].gameObject.SetActive(false);

					giftIconImgs[i].sprite = sprite;
				}
				else
				{
					giftIconImgs[i].gameObject.SetActive(false);
					giftDescTxts[i].gameObject.SetActive(true);

					giftDescTxts[i].text = ranking.Rankings[i].GiftItem;
				}
				if (string.IsNullOrEmpty(ranking.Rankings[i].RewardAmount))
				{
					giftValueTxts[i].gameObject.SetActive(false);
                }
				else
                {
					if (ranking.Rankings[i].RewardType == "4" || ranking.Rankings[i].RewardType == "5")
					{
						giftValueTxts[i].gameObject.SetActive(false);
					}
					else
					{
						giftValueTxts[i].gameObject.SetActive(true);
						giftValueTxts[i].text = string.Format("x{0}", ranking.Rankings[i].RewardAmount);
					}
                }
                
				sprite = common.GetSprite("Textures/TeamLogo/country_" + ranking.Rankings[i].User.Country);
				if (sprite == null)
				{
					sprite = common.GetSprite("Textures/TeamLogo/country_10000");
				}
				nationaFlags[i].sprite = sprite;
			}
		}

		/// <summary>
		/// Same lookup as UpdateCoinSelfRanking. If the player is not found, the prize icon and
		/// text are hidden, "--" is shown and the collect button is hidden; this fallback uses the
		/// country_10000 flag.
		/// </summary>
		private void UpdateGiftSelfRanking()
		{
			selfRanking = ranking.SelfRanking;
			if (selfRanking == null)
			{
				for (int i = 0; i < ranking.Rankings.Count; ++i)
				{
					if (ranking.Rankings[i].UserID == MgrSingleton<DRAROVOUserManager>.instance.UserID)
					{
						selfRanking = ranking.Rankings[i];
						break;
					}
				}

				if (selfRanking == null)
				{
					rankSelf.SetActive(false);
					this.getVarNode("RankNumOther").SetActive(false);

					common.setChatAvatar(selfAvatar, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
					this.getVar<Text>("NickNameSelf").text = MgrSingleton<DRAROVOUserManager>.instance.NickName;
					sprite = common.GetSprite("Textures/TeamLogo/country_" + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Country);
					if (sprite == null)
					{
						sprite = common.GetSprite("Textures/TeamLogo/country_10000");
					}
					this.getVar<Image>("FlagSelf").sprite = sprite;

					this.getVarNode("PrizeTextSelf").SetActive(false);
					this.getVarNode("PrizeIconSelf").SetActive(false);
					this.getVar<Text>("PrizeValueSelf").text = "--";

					this.getVarNode("OnCollect").SetActive(false);

					return;
				}
			}
		}

		/// <summary>
		/// Requires selfRanking to be non-null; it fills the avatar, nickname and flag shown by
		/// both self-row variants.
		/// </summary>
		private void ShowSelfUserInfo()
		{
			common.setChatAvatar(selfAvatar, selfRanking.User.AvatarCustomization, selfRanking.User.AvatarID);
			this.getVar<Text>("NickNameSelf").text = selfRanking.User.NickName;
			sprite = common.GetSprite("Textures/TeamLogo/country_" + selfRanking.User.Country);
			if (sprite == null)
			{
				sprite = common.GetSprite("Textures/TeamLogo/country_10000");
			}
			this.getVar<Image>("FlagSelf").sprite = sprite;
		}

		private void ShowSelfNoBet()
		{
			rankSelf.SetActive(false);
			noBetSelf.SetActive(true);
			this.getVarNode("RankNumOther").SetActive(false);
		}

		/// <summary>
		/// The badge sprite comes from the ranking resources manager, which onEnter initializes;
		/// the rank is cast to int for the lookup.
		/// </summary>
		private void ShowSelfTopThreeRank()
		{
			rankSelf.SetActive(true);
			noBetSelf.SetActive(false);

			this.getVar<Image>("RankingSelf").sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeRankingImage((int)selfRanking.Ranking);

			this.getVarNode("RankNumOther").SetActive(false);
		}

		private void ShowSelfOtherRank()
		{
			rankSelf.SetActive(false);
			noBetSelf.SetActive(false);

			this.getVarNode("RankNumOther").SetActive(true);
			this.getVar<Text>("RankValueSelf").text = selfRanking.Ranking.ToString();
		}

		/// <summary>
		/// A non-betting player gets "--" and no collect button, but ShowPrizeInfo still runs
		/// afterwards and overwrites the prize value text when RewardAmount is set. The claim state
		/// and the button are set only for ranked players.
		/// </summary>
		private void ShowGiftSelfRanking()
		{
			ShowSelfUserInfo();

			if (selfRanking.Ranking <= 0)
			{
				ShowSelfNoBet();

				this.getVar<Text>("PrizeValueSelf").text = "--";

				this.getVarNode("OnCollect").SetActive(false);
			}
			else if (selfRanking.Ranking <= supposedRankings)
			{
				ShowSelfTopThreeRank();
			}
			else
			{
				ShowSelfOtherRank();
			}

			ShowPrizeInfo();

			if(selfRanking.Ranking > 0)
			{
				ShowCollectBtnAccordingToSelfRanking();
			}
		}

		/// <summary>
		/// Hides the button when the player's entry has no GiftItem. Otherwise it shows the button
		/// and copies IsClaimed into the shared claim state, where 0 means Unclaim, 1 Claimed and 2
		/// Sent; any other value leaves the state unchanged, and HandleMailBind later branches on
		/// it.
		/// </summary>
		private void ShowCollectBtnAccordingToSelfRanking()
        {
			if (string.IsNullOrEmpty(selfRanking.GiftItem))
			{
				this.getVarNode("OnCollect").SetActive(false);
				return;
			}

			this.getVarNode("OnCollect").SetActive(true);

			if (selfRanking.IsClaimed == 0)
			{
				MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState = GiftClaimState.Unclaim;
			}
			else if (selfRanking.IsClaimed == 1)
			{
				MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState = GiftClaimState.Claimed;
			}
			else if (selfRanking.IsClaimed == 2)
			{
				MgrSingleton<DRAROVOTournamentManager>.instance.ClaimState = GiftClaimState.Sent;
			}

			if (selfRanking.IsClaimed == 2)
			{
				this.getVar<Text>("OnCollectText").text = LanguageController.GetString("@viewBtnTxt");
				this.getVarNode("OnCollect").SetActive(true);
			}
			else if (selfRanking.IsClaimed == 1)
			{
				this.getVar<Text>("OnCollectText").text = LanguageController.GetString("@viewBtnTxt");
				this.getVarNode("OnCollect").SetActive(true);
			}
			else
			{
				this.getVar<Text>("OnCollectText").text = LanguageController.GetString("@viewBtnTxt");
				this.getVarNode("OnCollect").SetActive(true);
			}
		}

		/// <summary>
		/// Switches the self row to the prize block and shows either the prize icon or the GiftItem
		/// text, using the same amount rules as the podium: hidden when empty or when RewardType is
		/// "4" or "5", otherwise shown as "x" plus the amount.
		/// </summary>
		private void ShowPrizeInfo()
		{
			this.getVarNode("PrizeTextSelf").SetActive(false);
			this.getVarNode("PrizeIconSelf").SetActive(false);
			coinSelf.SetActive(false);
			giftSelf.SetActive(true);

			var icon = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/PrizeIcon/PrizeIcon{0}", selfRanking.RewardIconID));
			if (icon == null)
			{
				giftTextSelf.gameObject.SetActive(true);
				this.getVarNode("PrizeIconSelf").SetActive(false);

				giftTextSelf.text = selfRanking.GiftItem;
			}
			else
			{
				giftTextSelf.gameObject.SetActive(false);
				this.getVarNode("PrizeIconSelf").SetActive(true);

				this.getVar<Image>("PrizeIconSelf").sprite = icon;
			}
			if (string.IsNullOrEmpty(selfRanking.RewardAmount))
			{
				giftValueSelf.gameObject.SetActive(false);
			}
			else
			{
				if (selfRanking.RewardType == "4" || selfRanking.RewardType == "5")
				{
					giftValueSelf.gameObject.SetActive(false);
				}
				else
				{
					giftValueSelf.gameObject.SetActive(true);
					giftValueSelf.text = string.Format("x{0}", selfRanking.RewardAmount);
				}
			}
		}

		/// <summary>
		/// Drops the ranking and the self-row references; the podium arrays and effects stay bound
		/// until the next InitializeObjects.
		/// </summary>
		private void ClearData()
        {
			ranking = null;
			selfRanking = null;
			selfAvatar = null;
			coinSelf = null;
			giftSelf = null;
			coinValueSelf = null;
			giftValueSelf = null;
			giftTextSelf = null;
			selfRankObj = null;
			settlingObj = null;
			curTourState = TournamentState.Tournament_Unknown;
		}

		/// <summary>
		/// Does nothing while the chat page is open, so effects keep their current state then; null
		/// effect nodes are skipped.
		/// </summary>
		private void ShowEffects(bool show)
        {
			if (MgrSingleton<ChatPageManager>.instance.IsInChatPage)
				return;

			for (int i = 0; i < effects.Length; ++i)
            {
				if (effects[i] != null)
				{
					effects[i].SetActive(show);
				}
			}
			
		}

		/// <summary>
		/// Pops this page by its registered page name.
		/// </summary>
		private void ClosePage()
        {
			MgrSingleton<PageManager>.instance.popPage(mPageName);
		}

		/// <summary>
		/// Expects a page-refresh message whose params are [page name, tag]; messages addressed to
		/// another page, with fewer than two params or with an unknown tag are ignored.
		/// </summary>
		private void OnReceiveMessage(eUIMessage msg, object[] msgParams)
		{
			if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null && msgParams.Length > 1)
			{
				string pageName = msgParams[0] as string;
				string funcName = msgParams[1] as string;
				if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
				{
					Action action = GetAction(funcName);
					if (action != null)
					{
						action();
					}
				}
			}
		}
	}
}
