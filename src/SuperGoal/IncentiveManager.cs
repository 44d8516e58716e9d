/*
 * Client-side coordinator for incentive traffic: match jackpots, jackpot claims, sharing, weekly
 * winnings, daily login rewards, registration rewards and relief-fund payouts. Each request method
 * builds a protocol message stamped with the current user ID and sends it through WebSocketWorker
 * without waiting for a reply. The Handle methods take the reply types and either cache them here
 * or pass them on to DRAROVOIncentivesManager, DRAROVOHomePopupManager, the account manager or a
 * page refresh. matchJackpotMap, keyed by match ID, is the shared jackpot cache.
 * HandleMatchJackpots and HandleJackpotChangedMessage write it, and other code reads it through
 * MatchJackpotMap.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;
namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class IncentiveManager : MgrSingleton<IncentiveManager>
	{
		/// <summary>
		/// Jackpot cache keyed by MatchID. Later writes replace the whole entry, except that
		/// HandleJackpotChangedMessage carries over the stored BetFlag.
		/// </summary>
		private Dictionary<long, Jackpot> matchJackpotMap = new Dictionary<long, Jackpot>();
		private List<LoginReward> dailyLoginReward = new List<LoginReward>();
		private List<RegistrationReward> registrationReward = new List<RegistrationReward>();

		public Dictionary<long, Jackpot> MatchJackpotMap => matchJackpotMap;
		public List<LoginReward> DailyLoginReward => dailyLoginReward;
		public List<RegistrationReward> RegistrationReward => registrationReward;
		/// <summary>
		/// Changes only Points on the cached Jackpot object. A jackpot whose MatchID is not cached
		/// yet is ignored rather than added.
		/// </summary>
		public void UpdateMatchJackpot(Jackpot jackpot)
		{
			if (matchJackpotMap.ContainsKey(jackpot.MatchID))
			{
				matchJackpotMap[jackpot.MatchID].Points = jackpot.Points;
			}
		}

		/// <summary>
		/// Sends the same request type as RequestGetAllMatchJackpot, with a single match ID.
		/// HandleMatchJackpots consumes the GetMatchJackpotsResponse type.
		/// </summary>
		public void RequstForGettingMatchJackpot(long matchId)
		{
			GetMatchJackpotsRequest request;
			request = new GetMatchJackpotsRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			request.MatchID.Add(matchId);

			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}

		/// <summary>
		/// All IDs go out in one request. An empty list still sends a request that carries no match
		/// IDs.
		/// </summary>
		public void RequestGetAllMatchJackpot(List<long> matchIDList)
		{
			GetMatchJackpotsRequest request;
			request = new GetMatchJackpotsRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			request.MatchID.AddRange(matchIDList);
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void GetUserMatchJackpot(long matchId)
		{
			GetUserMatchJackpotRequest request;
			request = new GetUserMatchJackpotRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			request.MatchID = matchId;
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		/// <summary>
		/// Passes the response fields straight through, so nothing is cached here.
		/// </summary>
		public void HandleUserMatchJackpot(GetUserMatchJackpotResponse response)
		{
			MgrSingleton<DRAROVOIncentivesManager>.instance.UpdateUserMatchJackpotInfo(response.Jackpot, response.IsClaimed, response.RewardType, response.ClaimedPoints);
		}

		/// <summary>
		/// The claimable flag for a match is true only when Status is Jackpot_Claimable and
		/// IsClaimed is false. Outside the match page every jackpot is stored. Inside it, the data
		/// goes to DRAROVOIncentivesManager and matchJackpotMap is left unchanged.
		/// </summary>
		public void HandleMatchJackpots(GetMatchJackpotsResponse response)
		{
			CustomDebug.DebugLog(" **** GetMatchJackpotsResponse jackpot count is " + response.Jackpots.Count);

			//Matching Page is Update claim button in Match List
			if (!MgrSingleton<MatchPageManager>.instance.IsInMatchPage)
			{
				// The dictionary indexer adds or overwrites. If a MatchID repeats in the response,
				// the last entry wins.
				for (int i = 0; i < response.Jackpots.Count; i++)
				{
					matchJackpotMap[response.Jackpots[i].MatchID] = response.Jackpots[i];
					// Both branches store the same claimable value. ContainsKey chooses between an
					// indexer update and Add, because Add would throw on an existing key.
					if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap.ContainsKey(response.Jackpots[i].MatchID))
					{
						MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap[response.Jackpots[i].MatchID] = response.Jackpots[i].Status == JackpotStatus.Jackpot_Claimable && !response.Jackpots[i].IsClaimed;
					}
					else
					{
						MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap.Add(response.Jackpots[i].MatchID, response.Jackpots[i].Status == JackpotStatus.Jackpot_Claimable && !response.Jackpots[i].IsClaimed);
					}

				}
				// The list page is refreshed once after the loop, even when the response held no
				// jackpots.
				MgrSingleton<PageManager>.instance.refreshPage("SoloMatchListPage", "refreshJackpotStatus");
			}
			else
			{
				MgrSingleton<DRAROVOIncentivesManager>.instance.UpdateMatchJackpotsInfo(response.Jackpots);
				// Only the first jackpot is examined, and only when the list page already knows
				// its match. The page is refreshed only if the flag flips. For example, a stored
				// true with that jackpot now claimed gives false, and one refresh.
				if (response.Jackpots != null && response.Jackpots.Count > 0 && MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap.ContainsKey(response.Jackpots[0].MatchID))
				{
					bool jackpotButtonIsShow = response.Jackpots[0].Status == JackpotStatus.Jackpot_Claimable && !response.Jackpots[0].IsClaimed;
					if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap[response.Jackpots[0].MatchID] != jackpotButtonIsShow)
					{
						MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap[response.Jackpots[0].MatchID] = jackpotButtonIsShow;
						MgrSingleton<PageManager>.instance.refreshPage("SoloMatchListPage", "refreshJackpotStatus");
					}
				}
			}
		}

		/// <summary>
		/// Sends without waiting; the ClaimMatchJackpotResponse is read later in
		/// HandleClaimMatchJackpot.
		/// </summary>
		public void ClaimMatchJackpot(long matchId, long jackpotId)
		{
			ClaimMatchJackpotRequest request;
			request = new ClaimMatchJackpotRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			request.MatchID = matchId;
			request.JackpotID = jackpotId;
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleClaimMatchJackpot(ClaimMatchJackpotResponse response)
		{
			if(response == null)
			{
				CustomDebug.DebugLogError("response of claim match jackpot is null");
				return;
			}
			
			// A missing Account is logged but does not stop the handler. The update below still
			// runs and receives the null Account.
			if (response.Account == null)
			{
				CustomDebug.DebugLogError("Account of the response of claim match jackpot is null");
			}
			MgrSingleton<DRAROVOIncentivesManager>.instance.UpdateClaimedJackpotInfo(response.RewardType, response.Jackpot, response.Account, response.CliamedPoints, response.ErrorCode);
		}

		public void CheckUserJackpotClaimed()
		{
			GetUserIncentiveFlagRequest request;
			request = new GetUserIncentiveFlagRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}
		public void HandleUserJackpotClaimedStatus(GetUserIncentiveFlagResponse response)
		{
			if (response == null)
			{
				return;
			}
			CustomDebug.DebugLogFormat("{0} - {1} - Status: {2}", DateTime.Now, response, response.Flag);
			// Any non-zero Flag counts as claimed, so 1 and 2 both pass true.
			MgrSingleton<DRAROVOIncentivesManager>.instance.UpdateJackpotClaimedStatus(response.Flag != 0);
		}

		/// <summary>
		/// Each changed jackpot replaces its cached entry. The match live page is told to refresh
		/// only for the match that MatchPageManager currently holds.
		/// </summary>
		public void HandleJackpotChangedMessage(JackpotsChangedMessage message)
		{

			Jackpot jackpot = new Jackpot();
			for (int i = 0; i < message.Jackpots.Count; i++)
			{
				jackpot = message.Jackpots[i];
				if (matchJackpotMap.ContainsKey(message.Jackpots[i].MatchID))
				{
					// The cached BetFlag is copied onto the incoming jackpot object itself, so
					// that flag survives the replacement.
					jackpot.BetFlag = matchJackpotMap[message.Jackpots[i].MatchID].BetFlag;
				}

				matchJackpotMap[message.Jackpots[i].MatchID] = jackpot;

				if (message.Jackpots[i].MatchID == MgrSingleton<MatchPageManager>.instance.MatchID)
				{
					MgrSingleton<PageManager>.instance.sendPageMessage("MatchLivePageContent", "refreshJackpot");
				}
			}
		}

		public void HandleShareUserTournament(UserSharingResponse response)
		{
			MgrSingleton<DRAROVOIncentivesManager>.instance.UpdateShareUserTournament(response);
		}

		public void RequestShareUserTournament(long matchID, long tournamentID, ShareType shareType)
		{
			UserSharingRequest request;
			request = new UserSharingRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			request.MatchID = matchID;
			request.TournamentID = tournamentID;
			request.ShareType = shareType;
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}


		/// <summary>
		/// Asks for wins since the last stored read time. PlayerPrefs keeps that time per user
		/// under the user ID joined with "_" and Const.lastRequestWonTime.
		/// </summary>
		public void RequestForGetUserWon( ){
			long lastReadTime = 0;
			// A missing or empty value means no earlier request. A stored value that is not a
			// whole number makes long.Parse throw.
			if(string.IsNullOrEmpty(PlayerPrefs.GetString(MgrSingleton<DRAROVOUserManager>.instance.UserID + "_" + Const.lastRequestWonTime)))
			{
				lastReadTime = 0;
			}else{
				lastReadTime = long.Parse(PlayerPrefs.GetString(MgrSingleton<DRAROVOUserManager>.instance.UserID + "_" + Const.lastRequestWonTime));
			}

			// The first request looks back two days from now in UTC and saves that start time.
			if(lastReadTime == 0)
			{
				var utcNow = DateTime.UtcNow;
				lastReadTime = common.DateTimeToLong(utcNow.AddDays(-2));
				PlayerPrefs.SetString(MgrSingleton<DRAROVOUserManager>.instance.UserID + "_" + Const.lastRequestWonTime, lastReadTime.ToString());
			} 

			GetUserWonRequest request;
			request = new GetUserWonRequest();
			request.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			request.LastReadTime = lastReadTime;

			// The loading page is pushed with 30f before the request goes out.
			MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
			// The stored time moves to the current UTC time right after sending, without waiting
			// for the reply. The next call therefore asks only from this moment on.
			lastReadTime = common.DateTimeToLong(DateTime.UtcNow);
			PlayerPrefs.SetString(MgrSingleton<DRAROVOUserManager>.instance.UserID + "_" + Const.lastRequestWonTime, lastReadTime.ToString());
		}

		public void HandleUserWeekyWonAmountResponse(UserWeekyWonAmountResponse response)
		{
			MgrSingleton<DRAROVOIncentivesManager>.instance.UpdateUserWeekyWonAmount(response);
		}

		public void RequestUserWeekyWonAmount()
		{
			UserWeekyWonAmountRequest request;
			request = new UserWeekyWonAmountRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			// Today is the current UTC time in the long form that common.DateTimeToLong produces.
			request.Today = common.DateTimeToLong(DateTime.UtcNow);
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}

		public void RequestGetUserLoginReward()
		{
			GetUserLoginRewardRequest request;
			request = new GetUserLoginRewardRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}

		public void HandleDailyLoginIncentives(GetUserLoginRewardResponse response)
		{
			if (response != null)
			{
				// Rewards already held are kept, and the popup bookkeeping below is skipped too.
				// Only an empty or cleared list gets filled.
				if (dailyLoginReward.Count > 0)
				{
					return;
				}

				dailyLoginReward.Clear();
				// Sorted by LoginDayID so the stored list runs day by day.
				List<LoginReward> loginRewards = response.LoginRewards.OrderBy(t => t.LoginDayID).ToList();
				for (int i = 0; i < loginRewards.Count; i++)
				{
					// The whole sorted list is stored, and the popup queued once, only if at least
					// one day is claimable. With no claimable day the list stays empty, so a later
					// response can still fill it.
					if (loginRewards[i].Claimable == 1)
					{
						MgrSingleton<DRAROVOHomePopupManager>.instance.AddPushPageToMap(1f, "DayRewardPage");
						dailyLoginReward.AddRange(loginRewards);
						MgrSingleton<DRAROVOHomePopupManager>.instance.SetAllowPopup(true);
						break;
					}
				}
			}
			// Also reached for a null response, so the popup manager learns the data step has
			// finished even without rewards.
			MgrSingleton<DRAROVOHomePopupManager>.instance.SetDailyRewardDataReady(true);
			MgrSingleton<DRAROVOHomePopupManager>.instance.CheckPushPage();
		}

		public void RequestClaimLoginReward(long userID, LoginReward loginReward)
		{
			ClaimUserLoginRewardRequest request;
			request = new ClaimUserLoginRewardRequest();
			// ClientID comes from the caller's userID argument, not from DRAROVOUserManager.
			request.ClientID = userID;
			request.LoginDayID = loginReward.LoginDayID;
			request.LoginRewardID = loginReward.LoginRewardID;
			request.LoginRewardType = loginReward.LoginRewardType;
			request.LoginRewardValue = loginReward.LoginRewardValue;
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}

		public void RequestClaimNewUserReward()
		{
			ClaimRegistrationIncentiveRequest request;
			request = new ClaimRegistrationIncentiveRequest();
			request.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}

		public void HandleClaimRegistrationIncentives(ClaimRegistrationIncentiveResponse response)
		{

			if (response != null)
			{
				// Both outcomes close the reward container. Only success updates the account, and
				// only when the response carries one.
				if (response.ErrorCode == IncentiveErrorCode.IncentiveError_None)
				{
					MgrSingleton<PageManager>.instance.sendPageMessage("NewUserGuidePage", "closeNewUserRewardContainer");
					if (response.Account != null)
					{
						MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(response.Account);
					}
				}
				else
				{
					// The error code is pushed with a 2f argument before the container closes.
					MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
					MgrSingleton<PageManager>.instance.sendPageMessage("NewUserGuidePage", "closeNewUserRewardContainer");
				}
			}
		}

		/// <summary>
		/// Relief-fund message waiting to be shown. It is set when one arrives for this user, and
		/// cleared once its page is pushed from the home page or a claim succeeds.
		/// </summary>
		public DRAROVO.GoalOn.Frontend.Protocol.DoleOutReliefFundMessage freeSubsidy;


		public void HandleDoleOutReliefFund(DRAROVO.GoalOn.Frontend.Protocol.DoleOutReliefFundMessage message)
		{
			if (message != null)
			{
				if(message.UserID == MgrSingleton<DRAROVOUserManager>.instance.UserID)
				{
					freeSubsidy = message;
					// Outside the home page the message stays in freeSubsidy for
					// CheckWhetherPushFreeSubsidyPage to show later.
					if (MgrSingleton<DRAROVOHomePopupManager>.instance.IsInHomePage)
					{
						var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<FreeSubsidyPage>("FreeSubsidyPage");
						page.incentiveAmount = freeSubsidy.Amount;
						MgrSingleton<PageManager>.instance.pushPage("FreeSubsidyPage");
						freeSubsidy = null;
					}
				}
			}
		}

		public void HandleClaimDoleOutReilefFund(ClaimReliefFundResponse response)
		{
			// Only success clears the pending message and applies the returned account. After a
			// failure freeSubsidy is kept.
			if (response.ErrorCode == ReliefFundClaimErrorCode.ReliefFund_Success)
			{
				freeSubsidy = null;
				MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(response.Account);
				MgrSingleton<PageManager>.instance.sendPageMessage("FreeSubsidyPage", "ClaimSuccess");
			}
			else
			{
				MgrSingleton<PageManager>.instance.sendPageMessage("FreeSubsidyPage", "ClaimFailed");
			}
		}

		/// <summary>
		/// Pushes the page for a held message but leaves freeSubsidy set. Calling it again before a
		/// successful claim pushes the page again.
		/// </summary>
		public void CheckWhetherPushFreeSubsidyPage()
		{
			if (freeSubsidy != null)
			{
				var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<FreeSubsidyPage>("FreeSubsidyPage");
				page.incentiveAmount = MgrSingleton<IncentiveManager>.instance.freeSubsidy.Amount;
				MgrSingleton<PageManager>.instance.pushPage("FreeSubsidyPage");
			}
		}
		/// <summary>
		/// freeSubsidy is not reset here.
		/// </summary>
		public void ClearData()
		{
			matchJackpotMap.Clear();
			dailyLoginReward.Clear();
			registrationReward.Clear();
		}

	}
}
