/*
 * Runs the in-match screen for one match. On entering it copies the current match from
 * MatchPageManager and builds a live-score sub page. It adds a trading sub page unless the match
 * is finished, then sets the header labels and tournament tags by match type. Other pages drive it
 * through the page-event names registered in onInit; "RefreshMatchData" re-reads the match and
 * switches on its state, and a finished match closes overlays and shows a jackpot or
 * tournament-result panel in the bottom container. The chat and bet tabs swap a lazily created
 * chat page. On exit it unsubscribes, refreshes the list pages, disposes sub pages and only then
 * clears the manager's match data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Runtime.InteropServices;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;
namespace SuperGoal
{	
	/// <summary>
	/// XLua attribute that marks the class for hotfix injection, so its methods can be patched from
	/// Lua at runtime.
	/// </summary>
	[Hotfix(HotfixFlag.Stateless)]
	internal class MatchPage : BasePage
	{
		/// <summary>
		/// Two tournament tag nodes; every branch below sets both to the same active state.
		/// </summary>
		GameObject tourTagObj1;
		GameObject tourTagObj2;
		/// <summary>
		/// Tab highlight nodes for the bet and chat tabs; every place that sets them sets one on
		/// and the other off.
		/// </summary>
		GameObject betInMatchBtnActivityObj;
		GameObject chatBtnActivityObj;
		/// <summary>
		/// Both header labels always receive the same text in every branch that writes them.
		/// </summary>
		Text matchTypeText1;
		Text matchTypeText2;
		/// <summary>
		/// Unread-chat badge, driven by onChatMsgCountChange.
		/// </summary>
		Image newChatMsgImage;
		Text newChatMsgCount;
        GameObject backBtnObj;
        GameObject bottomBtnObj;
        /// <summary>
        /// Count label inside the unsettled-orders badge; the badge is hidden instead when the
        /// count is zero.
        /// </summary>
        Text unsettleOrdersCountTxt;
        /// <summary>
        /// Overlay shown while the trading manager is in betting or cash-out mode (see
        /// EnableInteractive); hidden on enter.
        /// </summary>
        GameObject enableMask;
        /// <summary>
        /// Parent for the jackpot or tournament-result panel shown once the match finishes;
        /// DisplayAllCorrectScore hides it with the other containers.
        /// </summary>
        GameObject bottomHalfPageContainer;
        /// <summary>
        /// Parent of the live-score sub page created in CreateMatchLivePage.
        /// </summary>
        GameObject matchLivePageContainer;
        /// <summary>
        /// Parent of the trading sub page. ShowChatPage looks up the same node by name to host the
        /// chat page.
        /// </summary>
        GameObject tradingPageContainer;

        /// <summary>
        /// Reference taken from MatchPageManager.CurrentMatchData on each RefreshMatchData; most
        /// handlers dereference it without a null check.
        /// </summary>
        Match matchData;
        MatchType currentMatchType;
        /// <summary>
        /// Zero when there is no match data; reset to zero in onExit.
        /// </summary>
        long currentMatchID;
        /// <summary>
        /// Copied from the manager flag in RefreshUpperMatchPanel; onPause and onExit set it back
        /// to false.
        /// </summary>
        bool isUpperRefreshed;

        /// <summary>
        /// Sub pages owned by this page. DisposeSubPages exits and nulls them, except the chat
        /// page, which HideChatPage exits.
        /// </summary>
        TournamentResultPage tournamentPage;
        JackpotPage jackpotPage;
        TradingPage trading;
		ChatPage mChatPage;
        MatchLivePageContent matchLivePage;

        /// <summary>
        /// Wires button clicks and page events by string name. Senders must use exactly these
        /// strings. Several targets share a name with a bool overload below; the delegate
        /// conversion picks the params object[] version.
        /// </summary>
        public override void onInit ()
		{
            RegClickEvent("onBack", OnClosePage);
            RegClickEvent("OnChat", OnChatting);
            RegClickEvent("OnBetInMatch", OnBetInMatch);
            RegClickEvent("OnTradeRecord", OnReviewTradeRecord);
            RegClickEvent("OnRanking", OnReviewInMatchRanking);
            RegClickEvent("OnShare", OnShare);
            RegClickEvent("onGotIt", OnGotIt);

            RegPageEvent("exitPage", ExitPage);
            RegPageEvent("Relogin", Relogin);
            RegPageEvent("exitPageInTournament", ExitPageInTournament);
            RegPageEvent("enableInteractive", EnableInteractive);
            RegPageEvent("hideCloseBtn", HideCloseBtn);
            RegPageEvent("showCloseBtn", ShowCloseBtn);
            RegPageEvent("enableCloseBtn", EnableCloseBtn);
            RegPageEvent("disableCloseBtn", DisableCloseBtn);
            RegPageEvent("enableChatBtn", EnableChatBtn);
            RegPageEvent("disableChatBtn", DiableChatBtn);
            RegPageEvent("refreshUnsettledOrdersCount", RefreshUnsettledOrdersCount);
            RegPageEvent("refreshShareCount", RefreshShareCount);
            RegPageEvent("displayAllCorrectScore", DisplayAllCorrectScore);
            RegPageEvent("hideAllCorrectScore", HideAllCorrectScore);
            RegPageEvent("DisplayGuideCashout", DisplayGuideCashout);
            // The "RefreshMatchData" event maps to UpdateMatchData, which wraps the private
            // RefreshMatchData and also updates the score and state display.
            RegPageEvent("RefreshMatchData", UpdateMatchData);
			RegPageEvent("refreshData", RefreshData);
        }

        /// <summary>
        /// Order matters. InitializePageElems must run before CreateMatchLivePage, which needs
        /// matchLivePageContainer. The live page must exist before UpdateMatchData, which calls
        /// matchLivePage.UpdateMatchScore. UpdateMatchData fills matchData, which
        /// InitMatchLivePage, InitTradingPage and InitMatchStatus read.
        /// </summary>
        public override void onEnter()
        {
            InitializeFields();
            InitializePageElems();
            CreateMatchLivePage();

            // Passing null gives a null args array; UpdateMatchData ignores args.
            UpdateMatchData(null);
            InitMatchLivePage();
            InitMessage();
            InitTradingPage();
            InitializeAnimCurves();
            InitMatchStatus();
            InitShareTournamentIcon();
            // Asks the header page to refresh the account display; RefreshOtherPages sends the
            // same message on exit.
            MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "RefreshAccount", new object[0]);
            MgrSingleton<ChatPageManager>.instance.RequestSubscribeChatChannel();
            // Paired with RemoveListener for the same handler in onExit.
            MgrSingleton<EventMgr>.instance.AddListener(GameEvent.UI_MatchPage_chatMsgCount, new EventMgr.EventFunction(this.onChatMsgCountChange));

            CheckLevelUp();
        }

        /// <summary>
        /// Only resets the live page's display; match data is re-read when the next
        /// "RefreshMatchData" event arrives.
        /// </summary>
        public override void onResume()
        {
            CustomDebug.DebugLogWarning("MatchPage onResume");
            if (matchLivePage != null)
            {
                matchLivePage.ResetDisplay();
            }
        }

        /// <summary>
        /// Clearing the manager flag lets the state switch in RefreshUpperMatchPanel run again
        /// after the page comes back.
        /// </summary>
        public override void onPause()
        {
            isUpperRefreshed = false;
            MgrSingleton<MatchPageManager>.instance.IsMatchDateUpdatedInMatchPage = false;
            CustomDebug.DebugLogWarning("MatchPage onPause");
        }

        /// <summary>
        /// SetIsInMatchPage(false) comes first so EnableInteractive stops reacting.
        /// ResetMatchStatus reads CurrentMatchData.MatchID, so it must run before
        /// MatchPageManager.ClearData. Listeners and event registrations are removed last, before
        /// onDestroy.
        /// </summary>
        public override void onExit()
        {
            MgrSingleton<MatchPageManager>.instance.SetIsInMatchPage(false);
            // Removes the chips animation page that InitTournamentData may have pushed.
            MgrSingleton<PageManager>.instance.popPage("TournamentChipsAnimation");
            this.RefreshOtherPages();
            this.ResetMatchStatus();

            currentMatchID = 0;
            isUpperRefreshed = false;
            this.DisposeSubPages();
            HideChatPage();
            StopAllCoroutines();
            MgrSingleton<MatchPageManager>.instance.ClearData();
            MgrSingleton<EventMgr>.instance.RemoveListener(GameEvent.UI_MatchPage_chatMsgCount, new EventMgr.EventFunction(this.onChatMsgCountChange));
            UnRegClickAllEvent();
            UnRegPageAllEvent();

            this.onDestroy();
        }
			
		/// <summary>
		/// The hardware return key follows the same exit path as the back button.
		/// </summary>
		public override bool OnKeyReturn()
		{
            this.PreExitPage();

			return true;
		}

        /// <summary>
        /// Resolves named nodes from the page prefab into fields. Every later method that uses
        /// these fields depends on this having run. It also sets the starting visuals: mask hidden,
        /// bet tab highlighted, chat tab off, cash-out guide hidden.
        /// </summary>
        void InitializePageElems()
        {
            bottomHalfPageContainer = getVarNode("BottomHalfContainer");
            matchLivePageContainer = getVarNode("MatchLivePageContainer");
            tradingPageContainer = getVarNode("TradingParent");

            tourTagObj1 = getVarNode("tournamentTag");
            tourTagObj2 = getVarNode("tournamentTag2");
            betInMatchBtnActivityObj = getVarNode("betInMatchBtnActivity");
            chatBtnActivityObj = getVarNode("chatBtnActivity");

            matchTypeText1 = getVar<Text>("MatchTypeText1");
            matchTypeText2 = getVar<Text>("MatchTypeText2");
            newChatMsgImage = getVar<Image>("newChatMsgImage");
            newChatMsgCount = getVar<Text>("newChatMsgCount");

            enableMask = getVarNode("EnableMask");
            enableMask.SetActive(false);

            unsettleOrdersCountTxt = getVar<Text>("unsettleOrdersCount");

            betInMatchBtnActivityObj.SetActive(true);
            chatBtnActivityObj.SetActive(false);
            this.getVarNode("GuideToCashout").SetActive(false);

            backBtnObj = getVarNode("BackBtn");
            bottomBtnObj = getVarNode("BottomButtons");
        }

        /// <summary>
        /// Resets the manager flags so the first state switch on this entry runs. It clears the
        /// chat and tournament page references so they are built fresh.
        /// </summary>
        void InitializeFields()
        {
            MgrSingleton<MatchPageManager>.instance.IsMatchDateUpdatedInMatchPage = false;
            MgrSingleton<MatchPageManager>.instance.HasBetted = false;
            mChatPage = null;
            tournamentPage = null;
        }

        /// <summary>
        /// Takes the current match and type from MatchPageManager. For example, with no current
        /// match, currentMatchID becomes 0 and matchData stays null.
        /// </summary>
        void RefreshMatchData()
        {
            matchData = MgrSingleton<MatchPageManager>.instance.CurrentMatchData;
            currentMatchID = (matchData == null) ? 0 : matchData.MatchID;
            currentMatchType = MgrSingleton<MatchPageManager>.instance.MatchType;

            if (matchLivePage != null)
                matchLivePage.RefreshMatchDataInfo(matchData);
        }

        /// <summary>
        /// Copies the ease curves of six DOTweenAnimation components on this page into
        /// MatchPageManager so other code can read them from there. The named components must exist
        /// in the prefab.
        /// </summary>
        void InitializeAnimCurves()
        {
            MgrSingleton<MatchPageManager>.instance.MoveStartCurve = getVar<DOTweenAnimation>("movestart").easeCurve;
            MgrSingleton<MatchPageManager>.instance.MoveLoopCurve  = getVar<DOTweenAnimation>("moveloop").easeCurve;
            MgrSingleton<MatchPageManager>.instance.MoveEndCurve   = getVar<DOTweenAnimation>("moveend").easeCurve;

            MgrSingleton<MatchPageManager>.instance.ScaleStartCurve = getVar<DOTweenAnimation>("scalestart").easeCurve;
            MgrSingleton<MatchPageManager>.instance.ScaleLoopCurve  = getVar<DOTweenAnimation>("scaleloop").easeCurve;
            MgrSingleton<MatchPageManager>.instance.ScaleEndCurve   = getVar<DOTweenAnimation>("scaleend").easeCurve;
        }

        /// <summary>
        /// The live page is created from its prefab and entered before being reparented into
        /// matchLivePageContainer.
        /// </summary>
        void CreateMatchLivePage()
        {
            matchLivePage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MatchLivePageContent>("MatchLivePageContent", true, true);
            matchLivePage.onEnter();
            matchLivePage.setParent(matchLivePageContainer.GetComponent<Transform>());
        }

        /// <summary>
        /// Needs matchData to be non-null; onEnter calls it only after UpdateMatchData has filled
        /// it.
        /// </summary>
        void InitMatchLivePage()
        {
            if (matchLivePage != null)
            {
                matchLivePage.InitializeMatchInfo(matchData.HomeTeamName, matchData.AwayTeamName);
                matchLivePage.RefreshMatchDataInfo(matchData);
            }
            else
            {
                CustomDebug.DebugLogError("[MatchPage] matchLivePage is not initialized.");
            }
        }

        /// <summary>
        /// A finished match, or missing data, gets no trading page and trading stays null;
        /// DisposeSubPages checks for that. After reparenting, the position is zeroed and the scale
        /// set to one so the page fills its container's origin.
        /// </summary>
        void InitTradingPage()
        {
            if (matchData != null && matchData.State != EventState.EventState_Finished)
            {
                // initialize trading data
                trading = MgrSingleton<PageManager>.instance.CreatePageByPrefab<TradingPage>("TradingPage", true, true);
                trading.onEnter();
                trading.RegUpdate();
                trading.setParent(tradingPageContainer.GetComponent<Transform>());
                trading.getContainer().GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                trading.getContainer().GetComponent<RectTransform>().localScale = Vector3.one;
            }
            else
            {
                CustomDebug.DebugLogError("[MatchPage] matchData is not ready.");
            }
        }

        /// <summary>
        /// Builds a per-day, per-user key from day of year and user ID, e.g. day 45 and user 1001
        /// give "45_1001". It stores the key under "lastShareTournamentData" whenever it differs.
        /// The share count is then read from PlayerPrefs under that key, defaulting to 0, and the
        /// gift icon shows while the count is below 3.
        /// </summary>
        void InitShareTournamentIcon()
        {
            string day = PlayerPrefs.GetString("lastShareTournamentData");
            if (!day.Equals(DateTime.Now.DayOfYear + "_" + MgrSingleton<DRAROVOUserManager>.instance.UserID))
            {
                day = DateTime.Now.DayOfYear + "_" + MgrSingleton<DRAROVOUserManager>.instance.UserID;
                PlayerPrefs.SetString("lastShareTournamentData", day);
            }
            int shareCount = PlayerPrefs.GetInt(day);
            if (shareCount < 3)
            {
                getVarNode("ShareGift").SetActive(true);
            }
            else
            {
                getVarNode("ShareGift").SetActive(false);
            }
        }

        /// <summary>
        /// Makes the back button visible, closes the sign-up page and hides the slot machine page;
        /// RefreshOtherPages shows that page again on exit.
        /// </summary>
        void InitMessage()
        {
            backBtnObj.SetActive(true);
            MgrSingleton<DRAROVOTournamentManager>.instance.SetIsInHomePageToJoinTournament(false);
            MgrSingleton<PageManager>.instance.popPage("SignUpTournamentPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "hidePage", new object[0]);
        }

        /// <summary>
        /// Tournament types and single player set their own labels and tags; any other type only
        /// logs a warning. The team background image is updated in every case.
        /// </summary>
        void InitMatchStatus()
        {
            if (currentMatchType == MatchType.CoinsTournamet || currentMatchType == MatchType.GiftTournament)
            {
                InitTournamentData();
            }
            else if (currentMatchType == MatchType.SinglePlayer)
            {
                InitSingleData();
            }
            else
            {
                CustomDebug.DebugLogWarningFormat("Wrong Type of {0} for match page initializations", currentMatchType);
            }
            matchLivePage.UpdateTeamBGImg();
        }

        /// <summary>
        /// When the tournament manager asks for the account animation, this pushes the chips
        /// animation page (popped in onExit). It requests missions for the current mission level
        /// and the tournament members for this match and tournament. CurrentTournament must be set
        /// in that case.
        /// </summary>
        void InitTournamentData()
        {
            if (MgrSingleton<DRAROVOTournamentManager>.instance.IsDisplayTournamentAccountAni)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<TournamentChipsAnimation>("TournamentChipsAnimation", true, true);
                MgrSingleton<PageManager>.instance.pushPage("TournamentChipsAnimation");

				var curMissions = new List<int>();
                curMissions.Add(Singleton<MissionsManager>.instance.CurrentMissionLevel);
                Singleton<MissionsManager>.instance.RequestGetTournamentMissions(curMissions);
                MgrSingleton<TournamentManager>.instance.RequestGetTournamentMembers(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID,
                    MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament.TournamentDefinitionID, MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament.TournamentID);
            }

            // Coin tournaments hide both tags and gift tournaments show them; other types leave
            // them as they are.
            switch (currentMatchType)
            {
                case MatchType.CoinsTournamet:
                    tourTagObj1.SetActive(false);
                    tourTagObj2.SetActive(false);
                    break;
                case MatchType.GiftTournament:
                    tourTagObj1.SetActive(true);
                    tourTagObj2.SetActive(true);
                    break;
            }

            // Coin tournaments are labelled by level (copper, silver, gold); any other level
            // leaves an empty label. Gift tournaments fall into the else branch.
            if (currentMatchType == MatchType.CoinsTournamet)
            {
                string tourName = string.Empty;
                switch (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentLevel)
                {
                    case TournamentLevel.TournamentLevel_Copper:
                        tourName = LanguageController.GetString("@firstTournament");
                        break;
                    case TournamentLevel.TournamentLevel_Silver:
                        tourName = LanguageController.GetString("@secondTournament");
                        break;
                    case TournamentLevel.TournamentLevel_Gold:
                        tourName = LanguageController.GetString("@thirdTournament");
                        break;
                }
                matchTypeText1.text = tourName;
                matchTypeText2.text = tourName;
            }
            else
            {
                matchTypeText1.text = LanguageController.GetString("@WinGifts");
                matchTypeText2.text = LanguageController.GetString("@WinGifts");
            }
        }

        void InitSingleData()
        {
            matchTypeText1.text = LanguageController.GetString("@singlePlayerMatch");
            matchTypeText2.text = LanguageController.GetString("@singlePlayerMatch");

            tourTagObj1.SetActive(false);
            tourTagObj2.SetActive(false);            
        }

		#region Event

        /// <summary>
        /// A count of zero or less hides the badge. Counts above 99 are capped, so 150 shows "99+"
        /// while 42 shows "42".
        /// </summary>
        void onChatMsgCountChange(GameEvent ge, EventParameter para)
		{
            if (para.intParameter <= 0)
            {
				this.newChatMsgImage.gameObject.SetActive(false);
                return;
            }

			int chatMsgCount = para.intParameter;
			if (chatMsgCount > 99)
			{
				chatMsgCount = 99;
				this.newChatMsgCount.text = chatMsgCount.ToString() + "+";
			}
			else
			{
				this.newChatMsgCount.text = chatMsgCount.ToString();
			}
			this.newChatMsgImage.gameObject.SetActive(true);
		}
		#endregion

		#region Element Operation Method

		#region Chat Page

		/// <summary>
		/// Builds the chat page on first use under the TradingParent node, placed at zero with unit
		/// scale. onEnter runs on every show because HideChatPage calls onExit. Only a newly built
		/// page is told to scroll to the bottom.
		/// </summary>
		void ShowChatPage()
		{
			var newCreate = false;
			if (mChatPage == null)
			{
				mChatPage = new ChatPage();
				mChatPage.loadPrefabs("ChatPage", true, true);
                mChatPage.setParent(getVarNode("TradingParent").GetComponent<Transform>());
				mChatPage.getContainer().GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
				mChatPage.getContainer().GetComponent<RectTransform>().localScale = Vector3.one;
				newCreate = true;
			}

			mChatPage.onEnter();
			mChatPage.getContainer().SetActive(true);
			MgrSingleton<ChatPageManager>.instance.ShowChatPage();

			if (newCreate == true)
			{
				MgrSingleton<PageManager>.instance.refreshPage("ChatPage", "ScrollToBotton");
			}
		}
		
		/// <summary>
		/// Safe to call when the chat page was never built; the chat manager is told the page is
		/// hidden in either case.
		/// </summary>
		void HideChatPage()
		{
			if (mChatPage != null && mChatPage.getContainer() != null)
			{
				mChatPage.getContainer().SetActive(false);
				mChatPage.onExit();
			}
			MgrSingleton<ChatPageManager>.instance.HideChatPage();
		}
		#endregion
        #endregion

		#region Button Event

        /// <summary>
        /// Switches to the chat tab and hides the jackpot panel and the tournament result effects.
        /// For a finished match it also hides the back button, which OnBetInMatch shows again.
        /// </summary>
        void OnChatting()
        {
            betInMatchBtnActivityObj.SetActive(false);
            chatBtnActivityObj.SetActive(true);

            if (jackpotPage != null)
            {
                jackpotPage.getContainer().SetActive(false);
            }
            if (matchData.State == EventState.EventState_Finished)
            {
                this.ShowBackBtn(false);
            }
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "hideEffect");
            ShowChatPage();
        }

        /// <summary>
        /// Reverses OnChatting: bet tab highlighted, jackpot panel shown, back button back for
        /// finished matches, chat hidden and result effects resumed.
        /// </summary>
        void OnBetInMatch()
        {
            betInMatchBtnActivityObj.SetActive(true);
            chatBtnActivityObj.SetActive(false);

            if (jackpotPage != null)
            {
                jackpotPage.getContainer().SetActive(true);
            }
            if (matchData.State == EventState.EventState_Finished)
            {
                this.ShowBackBtn(true);
            }
            HideChatPage();
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "showEffect");
        }

        /// <summary>
        /// Requests unsettled orders and all of the user's orders for this match and tournament,
        /// with the transaction view set to in-play. A loading page covers the screen while the
        /// replies are pending.
        /// </summary>
        void OnReviewTradeRecord()
        {
            MgrSingleton<OrderManager>.instance.RequestUserUnsettledOrders(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID, MgrSingleton<MatchPageManager>.instance.getCurTournamentId());
            MgrSingleton<DRAROVOTransactionsManager>.instance.SetTransactionPageType(TransactionPageType.INPLAY);
            MgrSingleton<DRAROVOTransactionsManager>.instance.SetTransactionTag(false);
            MgrSingleton<OrderManager>.instance.RequestUserOrders(matchData.MatchID, MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MgrSingleton<MatchPageManager>.instance.getCurTournamentId());
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
        }

        /// <summary>
        /// Reads the match type from the manager, not the cached field. Single player opens the
        /// in-game ranking page and tournaments open the tournament ranking; other types do
        /// nothing.
        /// </summary>
        void OnReviewInMatchRanking()
        {
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<InMatchRankingPage>("InGameRankingPage", true, true);
                MgrSingleton<PageManager>.instance.pushPage("InGameRankingPage");
            }
            else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<TournamentRankingPage>("TournamentRankingPage", true, true);
                MgrSingleton<PageManager>.instance.pushPage("TournamentRankingPage");
            }
        }

        /// <summary>
        /// Picks the share type by match type; other types keep whatever type was set before. The
        /// click effect layer is hidden so it is not captured, and CaptureScreen turns it back on.
        /// </summary>
        void OnShare()
        {
			if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                MgrSingleton<ShareManager>.instance.SetShareType(ShareType.SoloBetSharing);
            }
            else if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                MgrSingleton<ShareManager>.instance.SetShareType(ShareType.TournamentBetSharing);
            }       
            //capture the screenshot
            if (MgrSingleton<Global>.instance.ClickEffectParent != null)
            {
                MgrSingleton<Global>.instance.ClickEffectParent.gameObject.SetActive(false);
            }
            StartCoroutine(CaptureScreen());
        }

        void OnClosePage()
        {
            this.PreExitPage();
        }

        #endregion
        void HandleComeLater()
        {
            this.PreExitPage();
        }

		void HandleContinueBet()
		{
            
		}

        /// <summary>
        /// Hides the cash-out guide that DisplayGuideCashout shows.
        /// </summary>
        void OnGotIt()
        {
            this.getVarNode("GuideToCashout").SetActive(false);
        }

		#region Page Event

		/// <summary>
		/// Runs on enter and on each "RefreshMatchData" event, with args ignored. It needs both
		/// matchLivePage and a non-null matchData. The log format lists the ID as {3} even though
		/// it is passed last, so the text reads time, ID, state, stage.
		/// </summary>
		void UpdateMatchData(params object[] args)
		{
			RefreshMatchData();
            matchLivePage.UpdateMatchScore(matchData.HomeTeamScore, matchData.AwayTeamScore);
            CustomDebug.DebugLogWarningFormat("{0} updating - MatchID: {3} - Match State: {1} - Match Stage: {2}",
                DateTime.Now, matchData.State, matchData.Stage, matchData.MatchID);
            this.RefreshUpperMatchPanel();
		}

        /// <summary>
        /// Ignored unless the manager says the match page is active. The mask is on during betting
        /// or cash-out and is turned off otherwise if it is showing.
        /// </summary>
        void EnableInteractive(params object[] args)
        {
            if (!MgrSingleton<MatchPageManager>.instance.IsInMatchPage)
            {
                return;
            }

            if(MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.IN_BETTING || MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.IN_CASHOUT)
            {
                enableMask.SetActive(true);
            }
            else
            {
                if (enableMask.activeInHierarchy)
                {
                    enableMask.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Passes the manager's current case to the live page.
        /// </summary>
        void RefreshData(params object[] args)
        {
            matchLivePage.RefreshMatchStatus(MgrSingleton<MatchPageManager>.instance.CurrentCase);
        }

		/// <summary>
		/// For tournaments, this may show a stay-and-bet prompt instead of leaving. The prompt
		/// needs a positive tournament balance, an unfinished match and fewer than 3 prompts so far
		/// for this user. Each prompt bumps the stored counter, so hint 0, 1 and 2 prompt (leaving
		/// 3) and the fourth exit leaves at once. All other cases call PreExitPage directly.
		/// </summary>
		void ExitPage(params object[] args)
		{
			if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet ||
			    MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
			{
				var hint = PlayerPrefs.GetInt(MgrSingleton<DRAROVOUserManager>.instance.UserID + "tournamentReturnHint");

				if (hint < 3)
				{
					if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance > 0 &&
					    !MgrSingleton<MatchPageManager>.instance.IsMatchFinished)
					{
						PlayerPrefs.SetInt(MgrSingleton<DRAROVOUserManager>.instance.UserID + "tournamentReturnHint", hint + 1);
						var msg = string.Empty;

						// Both prompts show the balance through "@noBetTipsTxt". With no orders
						// for the match, the second line and button invite a first bet; otherwise
						// they invite more bets. The two callbacks are passed in the same order as
						// the two button labels.
						if (MgrSingleton<DRAROVOOrderManager>.instance.OneMatchAllOrders.Count == 0)
						{
							msg = string.Format("{0}\n{1}", string.Format(LanguageController.GetString("@noBetTipsTxt"),
								MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance),
								LanguageController.GetString("@betForPrize"));
							MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_HAVE_TITLE, "@tips", msg, 0f,
								"@betNow", "@comeLater", true, null, this.HandleContinueBet, this.HandleComeLater, null);
						}
						else
						{
							msg = string.Format("{0}\n{1}", string.Format(LanguageController.GetString("@noBetTipsTxt"),
								MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance),
								LanguageController.GetString("@betMoreForMore"));
							MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_HAVE_TITLE, "@tips", msg, 0f,
								"@continueBet", "@comeLater", true, null, this.HandleContinueBet, this.HandleComeLater, null);
						}
					}
					else
					{
						PreExitPage();
					}
				}
				else
				{
					PreExitPage();
				}
			}
			else
			{
                PreExitPage();
			}
		}


		/// <summary>
		/// Goes straight back without the per-type server requests that PreExitPage makes.
		/// </summary>
		void ExitPageInTournament(params object[] args)
		{
            MgrSingleton<PageManager>.instance.BackPage();
		}

		void HideCloseBtn(params object[] args)
		{
            ShowBackBtn(false);
		}

		void ShowCloseBtn(params object[] args)
		{
            ShowBackBtn(true);
		}

		/// <summary>
		/// These page-event handlers share names with the bool overloads below; the bool versions
		/// set the button's interactable state.
		/// </summary>
		void EnableCloseBtn(params object[] args)
		{
            EnableCloseBtn(true);
        }

		void DisableCloseBtn(params object[] args)
		{
            EnableCloseBtn(false);
		}

		void EnableChatBtn(params object[] args)
		{
            EnableChatBtn(true);
		}

		void DiableChatBtn(params object[] args)
		{
            EnableChatBtn(false);
		}

		/// <summary>
		/// A count of zero hides the badge; any other count shows it with the number.
		/// </summary>
		void RefreshUnsettledOrdersCount(params object[] args)
		{
			if (MgrSingleton<DRAROVOOrderManager>.instance.UserUnsettledOrdersCount == 0)
			{
				getVarNode("unsettleOrdersImage").SetActive(false);
			}
			else
			{
				getVarNode("unsettleOrdersImage").SetActive(true);
                unsettleOrdersCountTxt.text = MgrSingleton<DRAROVOOrderManager>.instance.UserUnsettledOrdersCount.ToString();
			}
		}

		/// <summary>
		/// Reuses the key stored by InitShareTournamentIcon rather than rebuilding it, so it
		/// reflects the day of the last page entry. The gift node is null-checked here, unlike on
		/// enter.
		/// </summary>
		void RefreshShareCount(params object[] args)
		{
            string day = PlayerPrefs.GetString("lastShareTournamentData");
            int shareCount = PlayerPrefs.GetInt(day);
            if (shareCount < 3)
            {
                if (getVarNode("ShareGift") != null)
                {
                    getVarNode("ShareGift").SetActive(true);
                }
            }
            else
            {
                if (getVarNode("ShareGift") != null)
                {
                    getVarNode("ShareGift").SetActive(false);
                }
            }
        }

        /// <summary>
        /// Sets the Button components' enabled flag, not interactable, on four named buttons.
        /// </summary>
        void Relogin(params object[] args)
        {
            getVar<Button>("onLastBet").enabled = true;
            getVar<Button>("onNextBet").enabled = true;
            getVar<Button>("onMenu").enabled = true;
            getVar<Button>("onBack").enabled = true;
        }

        /// <summary>
        /// Hides the live page, bottom buttons and bottom panel; HideAllCorrectScore restores all
        /// three.
        /// </summary>
        void DisplayAllCorrectScore(params object[] args)
        {
            matchLivePageContainer.SetActive(false);
            bottomBtnObj.SetActive(false);
            bottomHalfPageContainer.SetActive(false);
        }

        void HideAllCorrectScore(params object[] args)
        {
            matchLivePageContainer.SetActive(true);
            bottomBtnObj.SetActive(true);
            bottomHalfPageContainer.SetActive(true);
        }

        void DisplayGuideCashout(params object[] args)
        {
            getVarNode("GuideToCashout").SetActive(true);
        }

        /// <summary>
        /// Waits for the end of the frame so the rendered frame is complete before the screen is
        /// read. The capture goes to a fixed file name, overwriting the previous one. An existing
        /// share page is reused or created, then pushed. Unfinished gift tournaments use the multi
        /// in-play layout; everything else uses the plain in-play layout.
        /// </summary>
        IEnumerator CaptureScreen()
        {
            yield return new WaitForEndOfFrame();

            string filePath = Application.persistentDataPath + "/ScreenShot1.png";
            common.CaptureByRect2(new Rect(0, 0, Screen.width, Screen.height), filePath);

            ScreenshotSharePage page = MgrSingleton<PageManager>.instance.GetPage("ScreenshotSharePage") as ScreenshotSharePage;

            if (page == null)
            {
                page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ScreenshotSharePage>("ScreenshotSharePage", false, true);
            }
            MgrSingleton<PageManager>.instance.pushPage("ScreenshotSharePage");
            if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                if(!MgrSingleton<MatchPageManager>.instance.IsMatchFinished)
                {
                    page.RefreshPage(ShareUIType.INPLAY_MULTI);
                }
                else
                {
                    page.RefreshPage(ShareUIType.INPLAYSHARE);
                }
            }
            else
            {
                page.RefreshPage(ShareUIType.INPLAYSHARE);
            }
            

            if (MgrSingleton<Global>.instance.ClickEffectParent != null)
            {
                MgrSingleton<Global>.instance.ClickEffectParent.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Server unsubscribes and the jackpot request are skipped after a logout. The broadcast
        /// type goes back to Global. The list page the user returns to is refreshed with this
        /// match: the solo list with jackpots, or the tournament list with the current tournament.
        /// The tournament manager's current tournament, level and animation flag are cleared last,
        /// after the list refresh has read them.
        /// </summary>
        void ResetMatchStatus()
        {
            if (!MgrSingleton<DRAROVOLoginManager>.instance.IsLogout)
            {
                MgrSingleton<MatchRequest>.instance.RequestUnSubscribeGameMarket(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID);
                MgrSingleton<ChatPageManager>.instance.RequestUnSubscribeChatChannel();
            }
            
            MgrSingleton<DRAROVOBroadcastManager>.instance.UpdateCurrentBroadcastType(BroadcastType.Global);

            MgrSingleton<MatchPageManager>.instance.DisplayPushPage();
            if (MgrSingleton<MatchPageManager>.instance.IsSolo)
            {
                SoloMatchListPage soloMatchPage = MgrSingleton<PageManager>.instance.GetPage("SoloMatchListPage") as SoloMatchListPage;
                if(soloMatchPage != null && soloMatchPage.getContainer() != null)
                {
                    soloMatchPage.RefreshScrollViewData(MgrSingleton<MatchPageManager>.instance.CurrentMatchData);
                    soloMatchPage.RefreshJackpots();
                }

                if (!MgrSingleton<DRAROVOLoginManager>.instance.IsLogout)
                {
                    MgrSingleton<IncentiveManager>.instance.RequstForGettingMatchJackpot(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID);
                }
            }
            else
            {
                TournamentListPage tourPage = MgrSingleton<PageManager>.instance.GetPage("TournamentListPage") as TournamentListPage;
                if(tourPage != null && tourPage.getContainer() != null)
                {
                    tourPage.RefreshTournamentData(MgrSingleton<MatchPageManager>.instance.CurrentMatchData,
                        MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament);
                }
            }
            MgrSingleton<DRAROVOTournamentManager>.instance.SetIsDisplayTournamentAccountAni(false);
            MgrSingleton<DRAROVOTournamentManager>.instance.SetCurrentTournament(null);
            MgrSingleton<DRAROVOTournamentManager>.instance.SetCurrentTournamentLevel(default(TournamentLevel));
        }

        /// <summary>
        /// Closes the tournament result page first. Single player requests participants and goes
        /// back immediately. Tournaments only request tournament data and do not call BackPage
        /// here. Other types only close the result page.
        /// </summary>
        void PreExitPage()
        {
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "closePage");
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                MgrSingleton<MatchRequest>.instance.RequestGetMatchParticipants();
                MgrSingleton<PageManager>.instance.BackPage();
            }

            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                MgrSingleton<TournamentManager>.instance.RequestTournamentData(MgrSingleton<MatchPageManager>.instance.MatchID);
            }
        }

        /// <summary>
        /// Each sub page is exited and nulled so a later entry builds new ones. The jackpot page
        /// also drops the update registration added when it was built.
        /// </summary>
        void DisposeSubPages()
        {
            if (matchLivePage != null)
            {
                matchLivePage.onExit();
                matchLivePage = null;
            }

            if (jackpotPage != null)
            {
                jackpotPage.UnRegUpdate();
                jackpotPage.onExit();
                jackpotPage = null;
            }

            if (tournamentPage != null)
            {
                tournamentPage.onExit();
                tournamentPage = null;
            }

            if (trading != null)
            {
                trading.onExit();
                trading = null;
            }
        } 

        /// <summary>
        /// Refreshes the header account and shows the slot machine page hidden on enter. It tells
        /// any open trading and chat pages to exit.
        /// </summary>
        void RefreshOtherPages()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "RefreshAccount", new object[0]);
            MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "showPage", new object[0]);
			MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "exitPage" );
			MgrSingleton<PageManager>.instance.refreshPage("ChatPage", "exitPage");
        }

        /// <summary>
        /// Shows or hides the back button entirely, unlike EnableCloseBtn, which only changes
        /// whether it can be clicked.
        /// </summary>
        void ShowBackBtn(bool show)
        {
            backBtnObj.SetActive(show);
        }

        void EnableCloseBtn(bool enable)
        {
            getVar<Button>("onBack").interactable = enable;
        }

        void EnableChatBtn(bool enable)
        {
            getVar<Button>("OnChat").interactable = enable;
        }

        #endregion

        #region Element Operation Method

        /// <summary>
        /// The guard comes from the manager flag, which this page only clears. The local field is
        /// set true after the switch but is overwritten from the flag on the next call. So the
        /// state switch reruns on every update while the flag stays false. The error log also fires
        /// when the flag is already true, not only when matchData is null.
        /// </summary>
        void RefreshUpperMatchPanel()
        {
            isUpperRefreshed = MgrSingleton<MatchPageManager>.instance.IsMatchDateUpdatedInMatchPage;

            if (matchData != null && isUpperRefreshed == false)
            {
                switch (matchData.State)
                {
                    case EventState.EventState_Open:
                        HandleEventStateOpen();
                        break;

                    case EventState.EventState_Running:
                        HandleEventStateRunning();
                        break;

                    // Suspended and cancelled tournament matches set the tournament match status
                    // to false; a finished match sets it to true in CreateTournamentResultPage.
                    case EventState.EventState_Suspended:
                        if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                        {
                            MgrSingleton<DRAROVOTournamentManager>.instance.SetMatchStatus(false);
                        }
                        break;

                    case EventState.EventState_Cancelled:
                        if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                        {
                            MgrSingleton<DRAROVOTournamentManager>.instance.SetMatchStatus(false);
                        }
                        break;

                    // Abandoned matches change nothing on this page.
                    case EventState.EventState_Abandoned:

                        break;

                    case EventState.EventState_Finished:
                        HandleEventStateFinished();
                        break;
                }

                isUpperRefreshed = true;
            }
            else
            {
                CustomDebug.DebugLogError("[MatchPage] match data is not ready.");
            }
        }

        void HandleEventStateOpen()
        {
            matchLivePage.ShowMatchOpenStatus();
        }

        void HandleEventStateRunning()
        {
            matchLivePage.ShowMatchRunningStatus();
        }

        /// <summary>
        /// Closes overlays and shows the jackpot panel for single player or the result panel for
        /// any other known type; None gets neither. The back button is forced visible.
        /// </summary>
        void HandleEventStateFinished()
        {
            matchLivePage.ShowMatchFinishedStatus();
            CloseOtherPages();

            if (currentMatchType == MatchType.SinglePlayer)
            {
                ShowJackpotCollectedPage();
            }
            else if (currentMatchType != MatchType.None)
            {
                ShowTournamentResultPage();
            }
            if(getVarNode("BackBtn") != null && !getVarNode("BackBtn").activeInHierarchy)
                getVarNode("BackBtn").SetActive(true);
        }

        /// <summary>
        /// Tells each overlay page by name to close, and if chat is open switches back to the bet
        /// tab. Any exception is logged so the finished-state handling that follows still runs.
        /// </summary>
        void CloseOtherPages()
        {
            try
            {
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "exitPage");
                MgrSingleton<PageManager>.instance.refreshPage("InGameRankingPage", "closePage");
                MgrSingleton<PageManager>.instance.refreshPage("TournamentRankingPage", "closePage");
                MgrSingleton<PageManager>.instance.refreshPage("UserRewardPage", "closePage");
                MgrSingleton<PageManager>.instance.refreshPage("ScreenshotSharePage", "closePage");
                MgrSingleton<PageManager>.instance.refreshPage("InPlayTransactionPage", "closePage");
                MgrSingleton<PageManager>.instance.refreshPage("MatchDataSummaryPage", "closePage");
                MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "closePage");
                MgrSingleton<PageManager>.instance.sendPageMessage("StorePage", "closePage", new object[0]);
                MgrSingleton<PageManager>.instance.refreshPage("JackpotInfoPage", "closePage");

                if (MgrSingleton<ChatPageManager>.instance.IsInChatPage)
                {
                    betInMatchBtnActivityObj.SetActive(true);
                    chatBtnActivityObj.SetActive(false);
                    HideChatPage();
                }
            }
            catch (Exception e)
            {
                CustomDebug.DebugLogErrorFormat("Error Message: {0}", e.ToString());
            }
        }

        void ShowJackpotCollectedPage()
        {
            tourTagObj1.SetActive(false);
            tourTagObj2.SetActive(false);

            if (currentMatchType == MatchType.SinglePlayer)
            {
                if (matchTypeText1 != null)
                {
                    matchTypeText1.text = LanguageController.GetString("@Jackpot");
                }
                if (matchTypeText2 != null)
                {
                    matchTypeText2.text = LanguageController.GetString("@Jackpot");
                }
            }
            else if (currentMatchType == MatchType.CoinsTournamet)
            {
                string tourName = string.Empty;
                switch (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentLevel)
                {
                    case TournamentLevel.TournamentLevel_Copper:
                        tourName = LanguageController.GetString("@firstTournament");
                        break;
                    case TournamentLevel.TournamentLevel_Silver:
                        tourName = LanguageController.GetString("@secondTournament");
                        break;
                    case TournamentLevel.TournamentLevel_Gold:
                        tourName = LanguageController.GetString("@thirdTournament");
                        break;
                }
                if (matchTypeText1 != null)
                {
                    matchTypeText1.text = tourName;
                }

                if (matchTypeText2 != null)
                {
                    matchTypeText2.text = tourName;
                }
            }
            else
            {
                if (matchTypeText1 != null)
                {
                    matchTypeText1.text = LanguageController.GetString("@WinGifts");
                }
                if (matchTypeText2 != null)
                {
                    matchTypeText2.text = LanguageController.GetString("@WinGifts");
                }
            }

            try
            {
                if (bottomHalfPageContainer == null)
                {
                    bottomHalfPageContainer = getVarNode("BottomHalfContainer");
                }
                // Unlike the live page, this page is registered for updates and reparented before
                // onEnter, then asked to show the jackpot.
                if (bottomHalfPageContainer != null && jackpotPage == null)
                {
                    jackpotPage = new JackpotPage();
                    jackpotPage.loadPrefabs("JackpotCollectPage", true, true);
                    jackpotPage.RegUpdate();
                    jackpotPage.setParent(bottomHalfPageContainer.transform);
                    jackpotPage.getContainer().GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                    jackpotPage.getContainer().GetComponent<RectTransform>().localScale = Vector3.one;
                    jackpotPage.onEnter();
                    if (matchLivePage != null)
                    {
                        matchLivePage.ShowJackpotElems(false);
                    }
                    jackpotPage.ShowJackpot();
                }
            }
            catch (Exception e)
            {
                CustomDebug.DebugLogErrorFormat("Error Message: {0}", e.ToString());
            }
        }

        /// <summary>
        /// Its only caller skips single player and None. Tags are turned on and then off again for
        /// coin tournaments, so only gift tournaments keep them. The tournament ID stored on the
        /// slot machine manager here is what CreateTournamentResultPage sends with its ranking
        /// request.
        /// </summary>
        void ShowTournamentResultPage()
        {
            matchLivePage.HideChiefPrizePlatform();
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CurrentTmpTournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();

            tourTagObj1.SetActive(true);
            tourTagObj2.SetActive(true);
            if (currentMatchType == MatchType.SinglePlayer)
            {
                tourTagObj1.SetActive(false);
                tourTagObj2.SetActive(false);
                if (matchTypeText1 != null)
                {
                    matchTypeText1.text = LanguageController.GetString("@rankingBtn");
                }
                if (matchTypeText2 != null)
                {
                    matchTypeText2.text = LanguageController.GetString("@rankingBtn");
                }
            }
            else if (currentMatchType == MatchType.CoinsTournamet)
            {
                tourTagObj1.SetActive(false);
                tourTagObj2.SetActive(false);
                string tourName = string.Empty;
                switch (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentLevel)
                {
                    case TournamentLevel.TournamentLevel_Copper:
                        tourName = LanguageController.GetString("@firstTournament");
                        break;
                    case TournamentLevel.TournamentLevel_Silver:
                        tourName = LanguageController.GetString("@secondTournament");
                        break;
                    case TournamentLevel.TournamentLevel_Gold:
                        tourName = LanguageController.GetString("@thirdTournament");
                        break;
                }
                matchTypeText1.text = tourName;
                matchTypeText2.text = tourName;
            }
            else
            {
                matchTypeText1.text = LanguageController.GetString("@WinGifts");
                matchTypeText2.text = LanguageController.GetString("@WinGifts");
            }
            try
            {
                CreateTournamentResultPage();
            }
            catch (Exception e)
            {
                CustomDebug.DebugLogErrorFormat("Error Message: {0}", e.ToString());
            }
        }

        /// <summary>
        /// Looks up the bottom container again if needed and builds the result page only once. The
        /// page gets the current match type, then a ranking request goes out for this match and
        /// tournament. The tournament match status is set to true.
        /// </summary>
        void CreateTournamentResultPage()
        {
            if (bottomHalfPageContainer == null)
            {
                bottomHalfPageContainer = getVarNode("BottomHalfContainer");
            }
            if (bottomHalfPageContainer != null && tournamentPage == null)
            {
                tournamentPage = new TournamentResultPage(MgrSingleton<MatchPageManager>.instance.MatchType);
                tournamentPage.loadPrefabs("TournamentResult", true, true);
                tournamentPage.setParent(bottomHalfPageContainer.transform);
                tournamentPage.getContainer().GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                tournamentPage.getContainer().GetComponent<RectTransform>().localScale = Vector3.one;
                tournamentPage.onEnter();
                MgrSingleton<TournamentManager>.instance.RequestForTournamentRanking(
                    MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID,
                    MgrSingleton<DRAROVOSlotMachineManager>.instance.CurrentTmpTournamentID, true);

                MgrSingleton<DRAROVOTournamentManager>.instance.SetMatchStatus(true);
            }
        }
        #endregion

        /// <summary>
        /// The flag is cleared before the check so the level-up check runs only once per set.
        /// </summary>
        void CheckLevelUp()
        {
            if (MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp)
            {
                MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp = false;
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
            }
        }

    }
}
