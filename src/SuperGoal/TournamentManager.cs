/*
 * Keeps a client-side cache of tournaments and links each server request to the handler for its
 * reply. Each Request method builds a protobuf request carrying the current user ID, and the
 * language where needed, and sends it through the shared WebSocket worker. The matching Handle
 * method reads the reply, updates the cached collections and drives pages. A full list reply is
 * split by the current match type into up to three coin tabs by fee tier, or into one ordered gift
 * list. Join replies and match updates then patch cached entries in place. Several requests push a
 * loading page that their handler pops, and the tab and joined collections are only ever appended
 * to, so the Clear methods must run before they are filled again.
 */
using System.Collections.Generic;
using System.Linq;

namespace SuperGoal
{
    /// <summary>
    /// Marks the class for xLua hotfix injection in stateless mode.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class TournamentManager : MgrSingleton<TournamentManager>
    { 
        /// <summary>
        /// Set through SetInTransactionPage. When true, HandleJoinedTournaments stores its split
        /// lists under the current time and refreshes the transaction page instead of opening the
        /// joined-tournament page.
        /// </summary>
        private bool isInTransactionPage;
        /// <summary>
        /// Combined fee (Fee plus Cost) picked by SetEntryFee. HandleJoinedTournaments keeps only
        /// coin tournaments with exactly this fee, and the default 0 keeps none.
        /// </summary>
        private double chooseTournamentEntryFee;
        private bool isInMyJoinedTournamentPage;
        private long wonHistoryTournamentID;
        /// <summary>
        /// Every tournament from the last full list reply, unfiltered. It is cleared at the start
        /// of HandleAllTournaments and patched in place by join replies and match updates.
        /// </summary>
        private System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> allTournamentList = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
        /// <summary>
        /// Keyed either by the local calendar date of the match or, on the transaction page, by the
        /// time the reply arrived. The lists grow across replies until ClearJoinedTournamentData
        /// runs.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.DateTime, System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>> myJoinedCoinsTournaments = new System.Collections.Generic.Dictionary<System.DateTime, System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>>();
        private System.Collections.Generic.Dictionary<System.DateTime, System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>> myJoinedGiftTournaments = new System.Collections.Generic.Dictionary<System.DateTime, System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>>();
        /// <summary>
        /// One combined fee per filled coin tab, in the same ascending order as the first, second
        /// and third tab lists.
        /// </summary>
        private System.Collections.Generic.List<double> entryFee = new System.Collections.Generic.List<double>();
        private System.Collections.Generic.List<int> tournamentParticipants = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> firstTabTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
        private System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> secondTabTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
        private System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> thirdTabTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
        private System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> giftTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
        /// <summary>
        /// Holds the latest members reply per tournament definition ID; a newer reply for the same
        /// ID replaces the old one.
        /// </summary>
        private System.Collections.Generic.Dictionary<long, DRAROVO.GoalOn.Frontend.Protocol.GetTournamentMembersResponse> allTournamentMembersMap = new System.Collections.Generic.Dictionary<long, DRAROVO.GoalOn.Frontend.Protocol.GetTournamentMembersResponse>();
        /// <summary>
        /// Time of the last sent list request, in seconds since startup. The start value lies far
        /// enough below zero that the first call always passes the 15-second throttle.
        /// HandleAllTournaments sets it back so that a new request can go out right after a reply.
        /// </summary>
        private float lastRequestGetTournamentsTime = -1110f;

        public bool IsInMyJoinedTournamentPage
        {
            get
            {
                return isInMyJoinedTournamentPage;
            }
        }

        /// <summary>
        /// Like the other getters here, this returns the field itself, so a caller that adds or
        /// removes entries changes this manager's cache.
        /// </summary>
        public System.Collections.Generic.Dictionary<System.DateTime, System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>> MyJoinedCoinsTournaments
        {
            get
            {
                return myJoinedCoinsTournaments;
            }
        }

        public System.Collections.Generic.Dictionary<System.DateTime, System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>> MyJoinedGiftTournaments
        {
            get
            {
                return myJoinedGiftTournaments;
            }
        }

        public System.Collections.Generic.List<double> EntryFee
        {
            get
            {
                return entryFee;
            }
        }

        public System.Collections.Generic.List<int> TournamentParticipants
        {
            get
            {
                return tournamentParticipants;
            }
        }

        public System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> FirstTabTournaments
        {
            get
            {
                return firstTabTournaments;
            }
        }

        public System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> SecondTabTournaments
        {
            get
            {
                return secondTabTournaments;
            }
        }

        public System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> ThirdTabTournaments
        {
            get
            {
                return thirdTabTournaments;
            }
        }

        public System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> GiftTournaments
        {
            get
            {
                return giftTournaments;
            }
        }

        public System.Collections.Generic.Dictionary<long, DRAROVO.GoalOn.Frontend.Protocol.GetTournamentMembersResponse> AllTournamentMembersMap
        {
            get
            {
                return allTournamentMembersMap;
            }
        }

        public long WonHistoryTournamentID
		{
			get
			{
                return wonHistoryTournamentID;
            }
		}

		public void SetWonHistoryTournamentID(long tournamentID)
		{
			wonHistoryTournamentID = tournamentID;
		}
		public void SetInJoidedTournamentTag(bool value)
		{
			isInMyJoinedTournamentPage = value;
		}
		public void SetInTransactionPage(bool value)
		{
			isInTransactionPage = value;
			CustomDebug.DebugLog("value is " + value);
		}
		public void SetEntryFee(double value)
		{
			chooseTournamentEntryFee = value;
		}
		/// <summary>
		/// The reply is consumed by HandleTournamentRanking, which pops a loading page and passes
		/// the rankings to the separate tournament manager singleton.
		/// </summary>
		public void RequestForTournamentRanking(long matchId, long tournamentId, bool displayLoadingPage = true)
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetTournamentRankingRequest()
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				MatchID = matchId,
				TournamentID = tournamentId,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
			};
			if (displayLoadingPage)
			{
				MgrSingleton<PageManager>.instance.PushLoadingPage(30);
			}
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleTournamentRanking(string opcode, byte[] buf)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();
			var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetTournamentRankingResponse>(buf);
			MgrSingleton<DRAROVOTournamentManager>.instance.UpdateTournamentRanking(response.TournamentRanking);
		}
		/// <summary>
		/// Calls are throttled: one made within 15 seconds of the last sent request is dropped
		/// unless a reply has reset the timer. Example: after a request at 100 s, a call at 110 s
		/// gives 10 &lt; 15 and returns, while a call at 116 s is sent.
		/// </summary>
		public void RequestGetTournaments()
		{
			if (UnityEngine.Time.realtimeSinceStartup - lastRequestGetTournamentsTime < 15)
			{
				return;
			}
			lastRequestGetTournamentsTime = UnityEngine.Time.realtimeSinceStartup;
			// Coin is the default, so any match type other than gift tournament asks for coin
			// tournaments.
			var type = DRAROVO.GoalOn.Frontend.Protocol.TournamentType.TournamentType_Coin;
			if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
			{
				type = DRAROVO.GoalOn.Frontend.Protocol.TournamentType.TournamentType_Coin;
			}
			else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
			{
				type = DRAROVO.GoalOn.Frontend.Protocol.TournamentType.TournamentType_Reward;
			}
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetTournamentsRequest()
			{
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Type = type
			};
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
			MgrSingleton<PageManager>.instance.PushLoadingPage(30);
			CustomDebug.DebugLog("-------------------RequestGetTournaments");
		}
		/// <summary>
		/// Rebuilds the caches from a full list reply and then always opens the tournament list
		/// page. For a null reply it still does this, and the cached list is left empty.
		/// </summary>
		public void HandleAllTournaments(DRAROVO.GoalOn.Frontend.Protocol.GetTournamentsResponse tournaments)
		{
			// Passed to the missions request. It stays empty for a match type that is neither coin
			// nor gift tournament, and the numbers put into it are passed on as they stand.
			var joinedAndStateRunningTournaList = new System.Collections.Generic.List<int>();
			allTournamentList.Clear();
			if (tournaments != null)
			{
				allTournamentList.AddRange(tournaments.Tournaments);
				// Only the coin and gift match types fill tabs or the gift list; for any other
				// type the full list is still cached.
				if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
				{
					HandleCoinsTournament();
					joinedAndStateRunningTournaList = new System.Collections.Generic.List<int>() { 3, 4, 5 };
				}
				else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
				{
					HandleGiftTournament();
					joinedAndStateRunningTournaList = new System.Collections.Generic.List<int>() { 6 };
				}
				FilterMyTournaments(allTournamentList.OrderByDescending(t => t.MatchProfile.MatchTime).ToList());
				// Participant counts and tournament missions are requested only when a reply
				// actually arrived.
				RequestGetTournamentParticipantsByType();
				Singleton<MissionsManager>.instance.RequestGetTournamentMissions(joinedAndStateRunningTournaList);
			}

			MgrSingleton<PageManager>.instance.PopLoadingPage();
			MgrSingleton<PageManager>.instance.CreatePageByPrefab<TournamentListPage>("TournamentListPage", true);
			MgrSingleton<PageManager>.instance.changePage("TournamentListPage", false);
			MgrSingleton<DRAROVOTournamentManager>.instance.HidePushPages();
			// Resetting the throttle time lets the next RequestGetTournaments go out at once.
			lastRequestGetTournamentsTime = -1110;
		}
		/// <summary>
		/// Splits open coin tournaments into up to three tabs by combined fee, cheapest tier first.
		/// Finished, cancelled and abandoned ones are left out, and tiers beyond the third are
		/// dropped. Example: open fees 10, 10, 50, 100 and 500 give tab one two tournaments, tabs
		/// two and three one each, and the 500 tier none; entryFee becomes 10, 50, 100. The lists
		/// are appended to, so ClearData must run before a second call.
		/// </summary>
		private void HandleCoinsTournament()
		{

			var selectTournamets = allTournamentList
								.Where(t => t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Finished &&
								t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Cancelled &&
								t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Abandoned)
								.GroupBy(t => t.DefinitonNode.Definition.Fee + t.DefinitonNode.Definition.Cost)
								.OrderBy(t => t.Key);
			// GroupBy yields one group per distinct fee, so the dictionary keys never collide and
			// every group holds at least one tournament.
			var selectDict = selectTournamets.ToDictionary(t => t.Key,
							(IGrouping<double, DRAROVO.GoalOn.Frontend.Protocol.Tournament> tournaMap) => { return tournaMap.ToList(); });
			// i counts groups in ascending fee order and picks the tab. Each tab is sorted by
			// PromoType, then Weight, both highest first, then by earliest match time.
			int i = 0;
			foreach (KeyValuePair<double, System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>> kv in selectDict)
			{
				if (i == 0)
				{
					firstTabTournaments.AddRange(
						kv.Value.OrderByDescending(t => t.DefinitonNode.Definition.PromoType)
						.ThenByDescending(t=>t.DefinitonNode.Definition.Weight)
						.ThenBy(t => t.MatchProfile.MatchTime).ToList());
					if (kv.Value.FirstOrDefault() != null)
					{
						// The group key already equals this sum, so reading it from the first
						// tournament gives the same value.
						entryFee.Add(kv.Value.FirstOrDefault().DefinitonNode.Definition.Cost + kv.Value.FirstOrDefault().DefinitonNode.Definition.Fee);
					}
				}
				else if (i == 1)
				{
					secondTabTournaments.AddRange(
						kv.Value.OrderByDescending(t => t.DefinitonNode.Definition.PromoType)
						.ThenByDescending(t => t.DefinitonNode.Definition.Weight)
						.ThenBy(t => t.MatchProfile.MatchTime).ToList());
					if (kv.Value.FirstOrDefault() != null)
					{
						entryFee.Add(kv.Value.FirstOrDefault().DefinitonNode.Definition.Cost + kv.Value.FirstOrDefault().DefinitonNode.Definition.Fee);
					}
				}
				else if (i == 2)
				{
					thirdTabTournaments.AddRange(
						kv.Value.OrderByDescending(t => t.DefinitonNode.Definition.PromoType)
						.ThenByDescending(t => t.DefinitonNode.Definition.Weight)
						.ThenBy(t => t.MatchProfile.MatchTime).ToList());
					if (kv.Value.FirstOrDefault() != null)
					{
						entryFee.Add(kv.Value.FirstOrDefault().DefinitonNode.Definition.Cost + kv.Value.FirstOrDefault().DefinitonNode.Definition.Fee);
					}
				}
				i++;
			}

		}
		/// <summary>
		/// Builds the single gift list. Running tournaments come first, earliest match first. They
		/// are followed by tournaments that are not finished, cancelled, abandoned or running,
		/// sorted by PromoType and Weight, both highest first, then by earliest match time.
		/// Finished, cancelled and abandoned ones are left out, and the list is appended to like
		/// the coin tabs.
		/// </summary>
		private void HandleGiftTournament()
		{
			var nostartList = allTournamentList.Where(t => t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Finished &&
					t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Cancelled &&
					t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Abandoned &&
					t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Running).ToList();
			var runningList = allTournamentList.Where(t => t.MatchProfile.State == DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Running)
								.OrderBy(t => t.MatchProfile.MatchTime).ToList();
			giftTournaments.AddRange(runningList);
			giftTournaments.AddRange(nostartList.OrderByDescending(t => t.DefinitonNode.Definition.PromoType)
										.ThenByDescending(t => t.DefinitonNode.Definition.Weight)
										.ThenBy(t=>t.MatchProfile.MatchTime).ToList());
		}
		/// <summary>
		/// Orders the joined tournaments into three blocks: running ones by earliest match time,
		/// then every state except running and finished (so cancelled ones land here) by earliest
		/// time, then finished ones with the latest first. Entries with IsJoined false are skipped.
		/// </summary>
		public void FilterMyTournaments(System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament> tournaments)
		{
			var joinedTournamentList = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
			for (int i = 0; i < tournaments.Count; i++)
			{
				if (tournaments[i].IsJoined)
				{
					joinedTournamentList.Add(tournaments[i]);
				}
			}
			var runningTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
			runningTournaments.AddRange(joinedTournamentList.Where(t => t.MatchProfile.State == DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Running)
										.OrderBy(t => t.MatchProfile.MatchTime).ToList());
			var noTstartOrCancledTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
			noTstartOrCancledTournaments.AddRange(joinedTournamentList.Where(t => t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Running &&
                                                                             t.MatchProfile.State != DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Finished)
										.OrderBy(t => t.MatchProfile.MatchTime).ToList());
			var finishTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
			finishTournaments.AddRange(joinedTournamentList.Where(t => t.MatchProfile.State == DRAROVO.GoalOn.Frontend.Protocol.EventState.EventState_Finished)
										.OrderByDescending(t => t.MatchProfile.MatchTime).ToList());
			joinedTournamentList.Clear();
			joinedTournamentList.AddRange(runningTournaments);
			joinedTournamentList.AddRange(noTstartOrCancledTournaments);
			joinedTournamentList.AddRange(finishTournaments);
		}
		/// <summary>
		/// Replaces every cached copy with the same match and definition ID by the new tournament.
		/// </summary>
		private void HandleTournamentsMap(DRAROVO.GoalOn.Frontend.Protocol.Tournament tournament)
		{
			// Every matching copy in the full list is replaced, with no early exit.
			for (int i = 0; i < allTournamentList.Count; i++)
			{
				if (allTournamentList[i].MatchID == tournament.MatchID && allTournamentList[i].TournamentDefinitionID == tournament.TournamentDefinitionID)
				{
					allTournamentList[i] = tournament;
				}
			}

			// In the tab lists only the first match is replaced, and that hit returns before the
			// refilter at the end. FilterMyTournaments therefore runs only when no tab entry
			// matched. For a match type that is neither coin nor gift tournament, no tab list is
			// searched.
			if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
			{
				for (int i = 0; i < firstTabTournaments.Count; i++)
				{
					if (firstTabTournaments[i].MatchID == tournament.MatchID && firstTabTournaments[i].TournamentDefinitionID == tournament.TournamentDefinitionID)
					{
						firstTabTournaments[i] = tournament;
						return;
					}
				}
				for (int i = 0; i < secondTabTournaments.Count; i++)
				{
					if (secondTabTournaments[i].MatchID == tournament.MatchID && secondTabTournaments[i].TournamentDefinitionID == tournament.TournamentDefinitionID)
					{
						secondTabTournaments[i] = tournament;
						return;
					}
				}
				for (int i = 0; i < thirdTabTournaments.Count; i++)
				{
					if (thirdTabTournaments[i].MatchID == tournament.MatchID && thirdTabTournaments[i].TournamentDefinitionID == tournament.TournamentDefinitionID)
					{
						thirdTabTournaments[i] = tournament;
						return;
					}
				}
			}
			else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
			{
				for (int i = 0; i < giftTournaments.Count; i++)
				{
					if (giftTournaments[i].MatchID == tournament.MatchID && giftTournaments[i].TournamentDefinitionID == tournament.TournamentDefinitionID)
					{
						giftTournaments[i] = tournament;
						return;
					}
				}
			}
			FilterMyTournaments(allTournamentList.OrderByDescending(t => t.MatchProfile.MatchTime).ToList());

		}
		public void RequestForJoinedTournament(long matchId, long tournamentId)
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetJoinedTournamentRequest()
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				MatchID = matchId,
				TournamentID = tournamentId,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
			};
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleJoinedTournament(string opcode, byte[] buf)
		{
			var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetJoinedTournamentResponse>(buf);
		}
		/// <summary>
		/// joinType and ticketID go to the server unchanged. HandleJoinTournament pops the loading
		/// page pushed here.
		/// </summary>
		public void RequestJoinTournament(long matchID, long tournamentDefinitionID, long ticketID, int joinType)
		{
			MgrSingleton<PageManager>.instance.PushLoadingPage(30);
			var request = new DRAROVO.GoalOn.Frontend.Protocol.JoinTournamentRequest()
			{
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				MatchID = matchID,
				TournamentDefinitionID = tournamentDefinitionID,
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				RewardTournamentTicketID = ticketID,
				JoinType = joinType
			};
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleJoinTournament(DRAROVO.GoalOn.Frontend.Protocol.JoinTournamentResponse response)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();
			// ErrorCode 0 means success. The joined tournament replaces the cached entries,
			// becomes the current tournament and sets the tournament account, and a game-runner
			// request goes out for its match.
			if (response.ErrorCode == 0)
			{
				HandleTournamentsMap(response.PlayerTournament);
				MgrSingleton<DRAROVOTournamentManager>.instance.SetCurrentTournament(response.PlayerTournament);
				MgrSingleton<DRAROVOTournamentManager>.instance.SetIsDisplayTournamentAccountAni(true);
				MgrSingleton<DRAROVOAccountManager>.instance.SetTournamentAccount(response.PlayerTournamentAccount);
				MgrSingleton<TradingManager>.instance.RequestGetGameRunner(response.MatchID);
				// Repeats the replacement, keyed on the IDs at the top level of the reply instead
				// of those inside PlayerTournament.
				for (int i = 0; i < allTournamentList.Count; i++)
				{
					if (allTournamentList[i].MatchID == response.MatchID && allTournamentList[i].TournamentDefinitionID == response.TournamentDefinitionID)
					{
						allTournamentList[i] = response.PlayerTournament;
					}
				}
				FilterMyTournaments(allTournamentList.OrderByDescending(t => t.MatchProfile.MatchTime).ToList());
			}
			else if(response.ErrorCode == DRAROVO.GoalOn.Frontend.Protocol.TournamentErrorCode.OnlyRegisteredUserCanJoinTournament)
			{
				// A guest account is sent to the bind-account page, with its prompt title set
				// before the page is pushed.
				var bindAccountPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<BindAccountPage>("BindAccountPage", true, false);
				bindAccountPage.promptTitle = LanguageController.GetString("@vistorBindingPromptTitle");
				MgrSingleton<PageManager>.instance.pushPage("BindAccountPage");
			}
			else
			{
				// Any other error is shown as a prompt on the sign-up page. The as-cast yields
				// null unless that page exists as a SignUpTournamentPage, so it must be open when
				// this reply arrives.
				var signUpPage = MgrSingleton<PageManager>.instance.GetPage("SignUpTournamentPage") as SignUpTournamentPage;
				signUpPage.DisplayFailedPrompt(MgrSingleton<ErrorCodeManager>.instance.GetErrorById((int)response.ErrorCode));
			}

		}
		/// <summary>
		/// Unlike GetTournamentReward, this pushes no loading page and sends no language.
		/// HandleClaimTournamentReward takes the reply.
		/// </summary>
		public void ClaimTournamentReward(long matchId, long tournamentId)
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.ClaimTournamentRewardRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				MatchID = matchId,
				TournamentID = tournamentId
			};
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void GetTournamentReward(long matchId, long tournamentDefinitionId)
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetTournamentRewardRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				MatchID = matchId,
				TournamentDefinitionID = tournamentDefinitionId,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
			};
			MgrSingleton<PageManager>.instance.PushLoadingPage(30);
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleClaimTournamentReward(string opcode, byte[] buf)
		{
			var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.ClaimTournamentRewardResponse>(buf);
			if (response == null)
			{
				CustomDebug.DebugLogError("claim tournament reward result is null.");
				return;

			}
			if (response.ErrorCode == 0)
			{
				// A successful reply is applied only when its user, match and tournament all equal
				// the current ones. Otherwise it is logged and dropped, so a late reply for
				// another tournament grants nothing.
				if (response.UserID != MgrSingleton<DRAROVOUserManager>.instance.UserID||
							response.MatchID != MgrSingleton<MatchPageManager>.instance.MatchID ||
							response.TournamentID != MgrSingleton<MatchPageManager>.instance.getCurTournamentId())
				{
					CustomDebug.DebugLogErrorFormat("claim tournament gift error: UserID = {0} - MatchID = {1} - TournamentID = {2}", new object[] { response.UserID, response.MatchID, response.TournamentID });
					return;
				}
				MgrSingleton<DRAROVOTournamentManager>.instance.HandleClaimVirtualGift(response.RewardType,
					response.GiftItemID,
					response.RewardAmount,
					response.RewardIconID);
			}
			else
			{
				MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2);
			}
		}
		public void RequestTournamentParticipants()
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetTournamentParticipantsRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID
			};
			MgrSingleton<PageManager>.instance.PushLoadingPage(30);
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleTournamentParticipants(DRAROVO.GoalOn.Frontend.Protocol.GetTournamentParticipantsResponse response)
		{
			// The loading page is popped before the null check, so a null reply still clears it.
			MgrSingleton<PageManager>.instance.PopLoadingPage();
			if (response == null)
			{
				return;
			}
			MgrSingleton<DRAROVOTournamentManager>.instance.InitializeParticipants(response.UnRewardableParticipants,
				response.RewardableParticipants);
		}
		public void HandleTournamentStateChangedMessage(string opcode, byte[] buf)
		{
			var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.TournamentStateChangedMessage>(buf);
		}
		public void HandleGetTournamentRewardResponse(DRAROVO.GoalOn.Frontend.Protocol.GetTournamentRewardResponse response)
		{
			// As in HandleTournamentParticipants, the pop comes before the null check.
			MgrSingleton<PageManager>.instance.PopLoadingPage();
			if (response != null)
			{
				MgrSingleton<DRAROVOTournamentManager>.instance.UpdateTournamentRewardInfo(response.TournamentType, response.Participants, response.RewardParticipants, response.Rankings);
			}
		}
		/// <summary>
		/// Updates the profile of every cached tournament on this match, keeping the cached names.
		/// The merged match is then forwarded to TournamentListPage only while the match list page
		/// is showing and that page exists. After the first hit, match is the merged object, so all
		/// matching entries end up sharing one Match instance.
		/// </summary>
		public void RefreshTournamentData(DRAROVO.GoalOn.Frontend.Protocol.Match match)
		{
			for (int i = 0; i < allTournamentList.Count; i++)
			{
				if (allTournamentList[i].MatchID == match.MatchID)
				{
					match = HandleMatchProfile(allTournamentList[i].MatchProfile, match);
					allTournamentList[i].MatchProfile = match;
				}
			}

			if(MgrSingleton<SoloMatchListManager>.instance.IsShowMatchListPage)
            {
				var tournamentPage = (MgrSingleton<PageManager>.instance.GetPage("TournamentListPage")) as TournamentListPage;
				if(null != tournamentPage && null != match)
                {
					tournamentPage.RefreshTournamentData(match);
                }
				
            }
		}
		/// <summary>
		/// Copies the eight name fields from the cached profile onto the incoming one and returns
		/// it. The new Match created first is replaced by the incoming reference, so the incoming
		/// object itself is changed, not a copy. Example: an update carrying a new State and a
		/// different HomeTeamName comes back with the new State and the cached HomeTeamName.
		/// </summary>
		private DRAROVO.GoalOn.Frontend.Protocol.Match HandleMatchProfile(DRAROVO.GoalOn.Frontend.Protocol.Match curMatchProfile,
			DRAROVO.GoalOn.Frontend.Protocol.Match matchProfile)
		{
			var currentMatch = new DRAROVO.GoalOn.Frontend.Protocol.Match();
			currentMatch = matchProfile;
			currentMatch.ArenaName = curMatchProfile.ArenaName;
			currentMatch.AwayTeamName = curMatchProfile.AwayTeamName;
			currentMatch.CompetitionName = curMatchProfile.CompetitionName;
			currentMatch.CountryName = curMatchProfile.CountryName;
			currentMatch.HomeTeamName = curMatchProfile.HomeTeamName;
			currentMatch.MatchName = curMatchProfile.MatchName;
			currentMatch.RoundName = curMatchProfile.RoundName;
			currentMatch.SeasonName = curMatchProfile.SeasonName;

			return currentMatch;
		}
		public void RequestGetTournamentParticipantsByType()
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetTournamentParticipantsByTypeRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID
			};

			// Rewardable is sent as the string "0" for coin tournaments and "1" for every other
			// match type.
			if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
            {
				request.Rewardable = "0";
			}
            else
            {
				request.Rewardable = "1";
			}
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);

		}
		/// <summary>
		/// Counts are rebuilt from scratch, ordered by ascending Cost, and the list page is told to
		/// refresh. A null reply leaves the old counts in place.
		/// </summary>
		public void HandleGetTournamentParticipantsByType(DRAROVO.GoalOn.Frontend.Protocol.GetTournamentParticipantsByTypeResponse response)
		{
			if (response != null)
			{
				tournamentParticipants.Clear();
				var participants = response.Participants.OrderBy(t => t.Cost).ToList();
				for (int i = 0; i < participants.Count; i++)
				{
					tournamentParticipants.Add(participants[i].Participants);
				}
				MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "refreshParticipants");
			}
		}
		public void RequestGetTournamentMembers(long matchID, long tournamentDefinitionID, long tournamentID = 0)
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetTournamentMembersRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				MatchID = matchID,
				TournamentDefinitionID = tournamentDefinitionID,
				TournamentID = tournamentID
			};
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleGetTournamentMembers(DRAROVO.GoalOn.Frontend.Protocol.GetTournamentMembersResponse response)
		{
			if (response != null)
			{
				// The refresh message name carries the definition ID, for example
				// refreshMembersInfo_42 for definition 42, so only the matching content refreshes.
				allTournamentMembersMap[response.TournamentDefinitionID] = response;
				MgrSingleton<PageManager>.instance.refreshPage("TournamentContent", "refreshMembersInfo_" + response.TournamentDefinitionID);
			}


		}
		public void RequestGetTournamentAccount(long matchID, long tournamentID)
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetTournamentAccountRequest()
			{
				MatchID = matchID,
				TournamentID = tournamentID,
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID
			};
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		/// <summary>
		/// The tournament ID and account from the reply are stored, then the game runner for its
		/// match is requested.
		/// </summary>
		public void HandleTournamentAccount(string opcode, byte[] buf)
		{
			var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetTournamentAccountResponse>(buf);
			MgrSingleton<MatchPageManager>.instance.SetTournamentIDFromHistory(response.TournamentID);
			MgrSingleton<DRAROVOAccountManager>.instance.SetTournamentAccount(response.TournamentAccount);
			MgrSingleton<TradingManager>.instance.RequestGetGameRunner(response.MatchID);
		}
		/// <summary>
		/// requestType goes to the server unchanged. HandleJoinedTournaments pops the loading page
		/// pushed here, and only when the reply is not null.
		/// </summary>
		public void RequestGetJoinedTournaments(int requestType)
		{
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetJoinedTournamentsRequest()
			{
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				RequestType = requestType
			};
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
			MgrSingleton<PageManager>.instance.PushLoadingPage(30);
		}
		public void HandleJoinedTournaments(DRAROVO.GoalOn.Frontend.Protocol.GetJoinedTournamentsResponse response)
		{
			if (response != null)
			{
				// These locals, and entryFee further down, shadow the fields of the same name; the
				// fields themselves are not touched in this method.
				var giftTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
				var coinTournaments = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>();
				for (int i = 0; i < response.Tournaments.Count; i++)
				{
					var tournamentLevel = response.Tournaments[i].DefinitonNode.Definition.TournamentLevel;
					// Copper, Silver and Gold levels count as coin tournaments, the others as gift
					// tournaments.
					if(tournamentLevel == DRAROVO.GoalOn.Frontend.Protocol.TournamentLevel.TournamentLevel_Copper ||
						tournamentLevel == DRAROVO.GoalOn.Frontend.Protocol.TournamentLevel.TournamentLevel_Silver ||
						tournamentLevel == DRAROVO.GoalOn.Frontend.Protocol.TournamentLevel.TournamentLevel_Gold)
					{
						coinTournaments.Add(response.Tournaments[i]);
					}
					else
						giftTournaments.Add(response.Tournaments[i]);
				}

				// On the transaction page both lists are stored whole under the current time, with
				// no date grouping or fee filter. Each reply adds new keys instead of replacing
				// old ones.
				if (isInTransactionPage)
				{	
					myJoinedCoinsTournaments[System.DateTime.Now] = coinTournaments;
					myJoinedGiftTournaments[System.DateTime.Now] = giftTournaments;
				}
				else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
				{
					for (int i = 0; i < coinTournaments.Count; i++)
					{
						// The key is the local calendar date of the match, so tournaments on the
						// same day share one list. Example: with a chosen fee of 50, a tournament
						// with Fee 45 and Cost 5 is appended to the list for its date, while one
						// whose total is 100 is skipped.
						var currentTime = common.LongToDateTime(coinTournaments[i].MatchProfile.MatchTime).ToLocalTime().Date;
						var entryFee = coinTournaments[i].DefinitonNode.Definition.Fee + coinTournaments[i].DefinitonNode.Definition.Cost;
						if (chooseTournamentEntryFee != 0 && chooseTournamentEntryFee == entryFee)
						{
							if (myJoinedCoinsTournaments.ContainsKey(currentTime))
							{
								myJoinedCoinsTournaments[currentTime].Add(coinTournaments[i]);
							}
							else
							{
								var joinedCoinTournamets = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>() { coinTournaments[i] };
								myJoinedCoinsTournaments[currentTime] = joinedCoinTournamets;
							}
						}
					}
				}
				else
				{
					// Gift tournaments are grouped by local match date, with no fee filter.
					for (int i = 0; i < giftTournaments.Count; i++)
					{
						var currentTime = common.LongToDateTime(giftTournaments[i].MatchProfile.MatchTime).ToLocalTime().Date;
						if (myJoinedGiftTournaments.ContainsKey(currentTime))
						{
							myJoinedGiftTournaments[currentTime].Add(giftTournaments[i]);
						}
						else
						{
							var joinedCoinTournamets = new System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.Tournament>() { giftTournaments[i] };
							myJoinedGiftTournaments[currentTime] = joinedCoinTournamets;
						}
					}
				}

				// The loading page is popped only on this non-null path.
				MgrSingleton<PageManager>.instance.PopLoadingPage();
				if (!isInTransactionPage)
				{
					MgrSingleton<PageManager>.instance.CreatePageByPrefab<MyJoinedTournamentPage>("MyJoinedTournamentPage", true);
					MgrSingleton<PageManager>.instance.changePage("MyJoinedTournamentPage", false, true);
				}
				else
				{
					MgrSingleton<PageManager>.instance.refreshPage("AllTransactionPage", "refreshTournamentData");
				}
			}
		}
		/// <summary>
		/// The reply is handled by HandleMatchTournaments, which passes it to the separate
		/// tournament manager singleton.
		/// </summary>
		public void RequestTournamentData(long matchID)
		{
			MgrSingleton<PageManager>.instance.PushLoadingPage(30);
			var request = new DRAROVO.GoalOn.Frontend.Protocol.GetMatchTournamentsRequest()
			{
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				MatchID = matchID,
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID
			};
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleMatchTournaments(string opcode, byte[] buf)
		{
			var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetMatchTournamentsResponse>(buf);
			MgrSingleton<DRAROVOTournamentManager>.instance.HandleGetMatchTournaments(response);
		}
		/// <summary>
		/// Empties the tabs, fee tiers and members cache, so HandleCoinsTournament and
		/// HandleGiftTournament start from nothing. The full list and the participant counts are
		/// kept.
		/// </summary>
		public void ClearData()
		{
			entryFee.Clear();
			firstTabTournaments.Clear();
			secondTabTournaments.Clear();
			thirdTabTournaments.Clear();
			giftTournaments.Clear();
			allTournamentMembersMap.Clear();
		}
		/// <summary>
		/// Clears the members cache and participant counts but leaves the tabs and fee tiers.
		/// </summary>
		public void ClearCoinsTournamentData()
		{
			allTournamentMembersMap.Clear();
			tournamentParticipants.Clear();
		}
		/// <summary>
		/// Needed before a fresh joined-tournament load, because HandleJoinedTournaments only adds
		/// to these dictionaries.
		/// </summary>
		public void ClearJoinedTournamentData()
		{
			myJoinedCoinsTournaments.Clear();
			myJoinedGiftTournaments.Clear();
		}

    }
}
