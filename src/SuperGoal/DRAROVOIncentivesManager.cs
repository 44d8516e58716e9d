/*
 * Keeps the client-side state for match jackpots, jackpot claims, roulette status and claims,
 * fortune roulettes, share rewards, won history, weekly winnings and daily login rewards. Server
 * response handlers pass data into the Update, Handle and Get methods, which mostly store it in
 * fields and then notify a UI page by name through PageManager. Those pages read the data back
 * through the read-only properties, which is why each handler writes its fields before it sends
 * the page message. Some handlers also change state held by other singletons: the solo match
 * list's claimable map, the roulette, home popup and account managers, and PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal
{
		/// <summary>
		/// DRAROVO incentives manager is used to manager tournament claim awards and roulette info
		/// </summary>
		[Hotfix(HotfixFlag.Stateless)]
		public class DRAROVOIncentivesManager : MgrSingleton<DRAROVOIncentivesManager>
		{
				/// <summary>
				/// Last jackpot passed to either UpdateClaimedJackpotInfo or
				/// UpdateUserMatchJackpotInfo, whichever ran last; it may be null.
				/// </summary>
				private Jackpot currentJackpotInfo;
				/// <summary>
				/// Maps keys 1 to 9 to twelve sprite names each: Num0 to Num9 at indexes 0 to 9,
				/// then two extra entries at indexes 10 and 11 that differ by key. Keys 1, 2, 8 and
				/// 9 all hold the same static NumSequence list instance, so a change made through
				/// one of these keys shows under all four. NumSequence is static, so its
				/// initializer runs before any instance is built, and it is never null here.
				/// </summary>
				public Dictionary<int, List<string>> NumSequenceMap = new Dictionary<int, List<string>>()
				{
						{
								1, NumSequence
						},
						{
								2, NumSequence
						},
						{
								3, new List<string>
								{"Jackpot_Num0",			"Jackpot_Num1",			"Jackpot_Num2",			"Jackpot_Num3",			"Jackpot_Num4",
										"Jackpot_Num5",				"Jackpot_Num6",			"Jackpot_Num7",			"Jackpot_Num8",			"Jackpot_Num9",
										"Jackpot_Slot1",		"Jackpot_Line"}
						},
						{
								4, new List<string>
								{"Jackpot_Num0",			"Jackpot_Num1",			"Jackpot_Num2",			"Jackpot_Num3",			"Jackpot_Num4",
										"Jackpot_Num5",				"Jackpot_Num6",			"Jackpot_Num7",			"Jackpot_Num8",			"Jackpot_Num9",
										"Jackpot_Slot2",		"Jackpot_Face1"}
						},
						{
								5, new List<string>
								{"Jackpot_Num0",			"Jackpot_Num1",			"Jackpot_Num2",			"Jackpot_Num3",			"Jackpot_Num4",
										"Jackpot_Num5",				"Jackpot_Num6",			"Jackpot_Num7",			"Jackpot_Num8",			"Jackpot_Num9",
										"Jackpot_Slot3",		"Jackpot_Face2"}
						},
						{
								6, new List<string>
								{"Jackpot_Num0",			"Jackpot_Num1",			"Jackpot_Num2",			"Jackpot_Num3",			"Jackpot_Num4",
										"Jackpot_Num5",				"Jackpot_Num6",			"Jackpot_Num7",			"Jackpot_Num8",			"Jackpot_Num9",
										"Jackpot_Slot4",		"Jackpot_Face3"}
						},
						{
								7, new List<string>
								{"Jackpot_Num0",			"Jackpot_Num1",			"Jackpot_Num2",			"Jackpot_Num3",			"Jackpot_Num4",
										"Jackpot_Num5",				"Jackpot_Num6",			"Jackpot_Num7",			"Jackpot_Num8",			"Jackpot_Num9",
										"Jackpot_Slot5",		"Jackpot_Line"}
						},
						{
								8, NumSequence
						},
						{
								9, NumSequence
						}
				};
				/// <summary>
				/// The list is only cleared and refilled, never reassigned, so a reference obtained
				/// through Jackpots stays current.
				/// </summary>
				private List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot> jackpots = new List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot>();
				/// <summary>
				/// Written only by UpdateUserMatchJackpotInfo; a claim through
				/// UpdateClaimedJackpotInfo leaves it unchanged.
				/// </summary>
				private bool isClaimed;

				public bool DonotRefreshJackpotPool;

				public Jackpot CurrentJackpotInfo
				{
						get { return currentJackpotInfo; }
				}

				/// <summary>
				/// Reset to 0 on every weekly response, so a null response yields 0 rather than the
				/// previous week's value.
				/// </summary>
				private double userWeekyWonAmount;

				public double UserWeekyWonAmount
				{
						get { return userWeekyWonAmount; }
				}

				private static List<string> NumSequence = new List<string>
				{"Jackpot_Num0",		"Jackpot_Num1",			"Jackpot_Num2",			"Jackpot_Num3",			"Jackpot_Num4",
						"Jackpot_Num5",				"Jackpot_Num6",			"Jackpot_Num7",			"Jackpot_Num8",			"Jackpot_Num9",
						"Jackpot_DotLine",	"Jackpot_Line"};

				public bool HasClaimed
				{
						get { return isClaimed; }
				}

				/// <summary>
				/// Replaced only when the share incentive was credited; otherwise the previous
				/// response is kept.
				/// </summary>
				private UserSharingResponse shareTournamentResponse;

				public UserSharingResponse ShareTournamentResponse
				{
						get { return shareTournamentResponse; }
				}

				private bool hasUnclaimedJackpot;

				public bool HasUnclaimedJackpot
				{
						get { return hasUnclaimedJackpot; }
				}

				public List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot> Jackpots
				{
						get { return jackpots; }
				}

				/// <summary>
				/// Replaces all match jackpots in place; jackpotList must not be null, because
				/// AddRange runs after Clear and would throw with the list already emptied.
				/// </summary>
				public void UpdateMatchJackpotsInfo(List<DRAROVO.GoalOn.Frontend.Protocol.Jackpot> jackpotList)
				{
						jackpots.Clear();
						jackpots.AddRange(jackpotList);
						// Sent after the list is refilled so the live match page initializes from
						// the new jackpots.
						MgrSingleton<PageManager>.instance.sendPageMessage("MatchLivePageContent", "initlializeJackpot");
				}

				private double claimedPoints;

				public double ClaimedPoints
				{
						get { return claimedPoints; }
				}

				private IncentiveRewardType rewardType;

				public IncentiveRewardType RewardType
				{
						get { return rewardType; }
				}

				private IncentiveErrorCode errorCode;

				public IncentiveErrorCode ErrorCode
				{
						get { return errorCode; }
				}

				/// <summary>
				/// Records the outcome of a jackpot claim. AccountInfo is replaced only when an
				/// account is supplied, so a response without one keeps the last known account. A
				/// non-null jackpot is also forwarded to IncentiveManager, and the collect page is
				/// refreshed in every case.
				/// </summary>
				public void UpdateClaimedJackpotInfo(IncentiveRewardType rewardType, Jackpot jackpot,
						Account account, double claimedPoints, IncentiveErrorCode errorCode)
				{
						currentJackpotInfo = jackpot;
						this.rewardType = rewardType;
						this.claimedPoints = claimedPoints;
						this.errorCode = errorCode;
						if (account != null)
						{
								AccountInfo = account;
						}
						if (jackpot != null)
						{
								MgrSingleton<IncentiveManager>.instance.UpdateMatchJackpot(jackpot);
						}
						MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "CollectResult");
				}

				/// <summary>
				/// Syncs the user's jackpot for a match and keeps the solo match list's claimable
				/// flag in step with it. Only match IDs that are already keys in that map are
				/// updated; no new entries are added.
				/// </summary>
				public void UpdateUserMatchJackpotInfo(Jackpot jackpot, bool isClaimed,
						IncentiveRewardType rewardType, double claimedPoints)
				{
						currentJackpotInfo = jackpot;
						this.isClaimed = isClaimed;
						this.rewardType = rewardType;
						this.claimedPoints = claimedPoints;
						if (jackpot != null && MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap.ContainsKey(jackpot.MatchID))
						{
								// Claimable means the status is Jackpot_Claimable and the jackpot
								// is not yet claimed. For example, Jackpot_Claimable with
								// IsClaimed true gives false, so a map entry of true flips to
								// false and the list page refreshes.
								bool status = jackpot.Status == JackpotStatus.Jackpot_Claimable && !jackpot.IsClaimed;
								// The list page is refreshed only when the flag actually changes,
								// not on every sync.
								if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap[jackpot.MatchID] != status)
								{
										MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap[jackpot.MatchID] = status;
										MgrSingleton<PageManager>.instance.refreshPage("SoloMatchListPage", "refreshJackpotStatus");
								}
						}
						// Both pages are notified even when jackpot is null.
						MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "RefreshPage");
						MgrSingleton<PageManager>.instance.sendPageMessage("MatchLivePageContent", "syncJackpot");
				}

				public void UpdateJackpotClaimedStatus(bool status)
				{
						// Logs the new value with a timestamp, then tells the home page to redraw
						// its unclaimed jackpot indicator.
						hasUnclaimedJackpot = status;
						CustomDebug.DebugLogFormat("{0} - If has unclaimed jackpot: {1}", DateTime.Now, status);
						MgrSingleton<PageManager>.instance.sendPageMessage("HomePage", "refreshJackpotClaimedStatus");
				}

				/// <summary>
				/// Is player play money to obtain diamond in roulette
				/// </summary>
				public bool IsPlayDiamondObtain;

				/// <summary>
				/// The account
				/// </summary>
				public Account AccountInfo;

				public long CurrentRouletteNextTime;

				private RouletteClaimableInfo currentRouletteInfo;

				/// <summary>
				/// Get current roulette info
				/// </summary>
				/// <value>The current roulette info.</value>
				public RouletteClaimableInfo CurrentRouletteInfo
				{
						get { return currentRouletteInfo; }
				}

				public int CurrentRouletteID
				{
						// Returns 0 until UpdateRouletteClaimableInfo has run at least once.
						get { return currentRouletteInfo == null ? 0 : currentRouletteInfo.RouletteID; }
				}

				private List<RouletteItem> currentRouletteItems = new List<RouletteItem>();

				/// <summary>
				/// Gets the current roulette items.
				/// </summary>
				/// <value>The current roulette items.</value>
				public List<RouletteItem> CurrentRouletteItems
				{
						get { return currentRouletteItems; }
				}

				private RouletteClaimResult claimedResult;

				/// <summary>
				/// Gets the current claimed result.
				/// </summary>
				/// <value>The current claimed result.</value>
				public RouletteClaimResult CurrentClaimedResult
				{
						get { return claimedResult; }
				}

				/// <summary>
				/// Derived in UpdateRouletteClaimableInfo from the claimable flag and the daily
				/// chances together.
				/// </summary>
				public bool IsRouletteClaimable;

				/// <summary>
				/// Display whether is claimable for roulette
				/// </summary>
				/// <param name="isClaimable">If set to <c>true</c> is claimable.</param>
				public void UpdateRouletteClaimableInfo(int rouletteID, long lastClaimTime, long nextClaimTime,
						int isClaimable, int dailyChances)
				{
						// Created once and then overwritten field by field, so any holder of
						// CurrentRouletteInfo sees later updates.
						if (currentRouletteInfo == null)
						{
								currentRouletteInfo = new RouletteClaimableInfo();
						}
						currentRouletteInfo.RouletteID = rouletteID;
						currentRouletteInfo.LastClaimTime = lastClaimTime;
						currentRouletteInfo.NextClaimTime = nextClaimTime;
						currentRouletteInfo.IsClaimable = isClaimable;
						currentRouletteInfo.DailyChances = dailyChances;
						// Both conditions must hold. isClaimable 1 with dailyChances 0 gives
						// false, isClaimable 0 with dailyChances 3 gives false, and isClaimable 1
						// with dailyChances 3 gives true.
						IsRouletteClaimable = isClaimable != 0 && dailyChances > 0;
						MgrSingleton<PageManager>.instance.sendPageMessage("HomePage", "initializeRouletteStatus");
				}

				/// <summary>
				/// Display information related for roulette
				/// </summary>
				public void UpdateRouletteInfo(List<RouletteItem> rouletteItems)
				{
						// A null or empty list is logged and ignored: the previous items stay, and
						// the roulette manager steps below are skipped.
						if (rouletteItems == null || rouletteItems.Count <= 0)
						{
								CustomDebug.DebugLogErrorFormat("{0} - roulette items are null", DateTime.Now);
								return;
						}
						currentRouletteItems.Clear();
						currentRouletteItems.AddRange(rouletteItems);
						// Wheel prizes are stored only when the roulette manager reports they are
						// not stored yet, so repeated item updates do not store them again.
						if (!MgrSingleton<DRAROVORouletteManager>.instance.CheckWheelPrizeStoredStatus())
						{
								MgrSingleton<DRAROVORouletteManager>.instance.StoreWheelPrizes();
						}
						// Runs after the items are replaced, so the level-up animation sees the
						// new wheel contents.
						if (MgrSingleton<DRAROVORouletteManager>.instance.IsRouletteLevelUp)
						{
								MgrSingleton<DRAROVORouletteManager>.instance.PlayRouletteLevelUpAnim();
						}
				}

				/// <summary>
				/// Get claim fortune roulette result
				/// </summary>
				public void UpdateRouletteClaimedResult(int rouletteId, IncentiveErrorCode errorCode, int propType,
						int itemPosition,
						double propAmount, string propName, long lastTime, long nextTime,
						int claimable,
						int dailyChances, Account account)
				{
						// Created lazily and reused. Every field is overwritten on each result,
						// including ClaimedAccount, which is stored even when account is null.
						if (claimedResult == null)
						{
								claimedResult = new RouletteClaimResult();
						}
						claimedResult.RouletteID = rouletteId;
						claimedResult.errorCode = errorCode;
						claimedResult.ClaimedRewardType = propType;
						claimedResult.ClaimedRewardAmount = propAmount;
						claimedResult.ClaimedItemPosition = itemPosition;
						claimedResult.ClaimedRewardName = propName;
						claimedResult.LastClaimTime = lastTime;
						claimedResult.NextClaimTime = nextTime;
						claimedResult.IsClaimable = claimable;
						claimedResult.ClaimedAccount = account;
						claimedResult.DailyChances = dailyChances;
						MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "RouletteClaimResult");
				}

				/// <summary>
				/// Keyed by RouletteLevel and filled by GetFortuneRoulettes.
				/// </summary>
				private Dictionary<int, FortuneRoulette> fortuneRoulettes = new Dictionary<int, FortuneRoulette>();

				public Dictionary<int, FortuneRoulette> FortuneRoulettes
				{
						get { return fortuneRoulettes; }
				}

				private ClaimFortuneRouletteResponse fortuneRouletteResponse;

				public ClaimFortuneRouletteResponse ClaimFortuneRouletteResponse
				{
						get { return fortuneRouletteResponse; }
				}

				public void GetFortuneRoulettes(List<FortuneRoulette> list)
				{
						if (list != null)
						{
								// The old map is cleared only when a list arrives; a null list is
								// logged and the previous roulettes stay.
								fortuneRoulettes.Clear();
								// Sorts the caller's list in place by ascending level, so the
								// caller sees it reordered.
								list.Sort((a, b) => { return a.RouletteLevel.CompareTo(b.RouletteLevel); });
								foreach (FortuneRoulette item in list)
								{
										// Two entries with the same level make Add throw, leaving
										// the map partly filled and the page not notified.
										fortuneRoulettes.Add(item.RouletteLevel, item);
								}
								MgrSingleton<PageManager>.instance.sendPageMessage("DiamondObtainPage", "updateFortuneRoulettes");
						}
						else
						{
								CustomDebug.DebugLogError("List of FortuneRoulette is null");
						}
				}

				public void GetClaimFortuneResult(ClaimFortuneRouletteResponse response)
				{
						fortuneRouletteResponse = response;
						MgrSingleton<PageManager>.instance.sendPageMessage("DiamondObtainPage", "handleClaimResult");
				}

				public int GetFortuneRouletteIDByLevel(int level)
				{
						// Returns 0 for a level that has no fortune roulette.
						if (fortuneRoulettes.ContainsKey(level))
						{
								return fortuneRoulettes[level].RouletteID;
						}
						return 0;
				}

				/// <summary>
				/// Handles the reply to sharing a tournament, with three outcomes. A credited share
				/// opens the reward page, and an uncredited one shows a success prompt; both add
				/// one to the share counter. A null response shows a failure prompt and leaves the
				/// counter unchanged.
				/// </summary>
				public void UpdateShareUserTournament(UserSharingResponse response)
				{
						if (response != null)
						{
								if (response.IsUserShareIncentiveCredited)
								{
										shareTournamentResponse = response;
										UserRewardPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<UserRewardPage>("UserRewardPage", true);
										// The current balance and the incentive points are cast to
										// int, so any fractional part is dropped before display.
										page.SetRewardValue((int)MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance, (int)shareTournamentResponse.UserShareIncentivePoints, shareTournamentResponse.Account);
										MgrSingleton<PageManager>.instance.pushPage("UserRewardPage");
										// The screenshot share page is popped only after the
										// reward page has been pushed.
										MgrSingleton<PageManager>.instance.popPage("ScreenshotSharePage");
										// The counter's PlayerPrefs key is itself read from
										// PlayerPrefs under "lastShareTournamentData". A count of
										// 2 becomes 3, and a missing key starts from 0, so it
										// becomes 1.
										string key = PlayerPrefs.GetString("lastShareTournamentData");
										int count = PlayerPrefs.GetInt(key, 0);
										PlayerPrefs.SetInt(key, count + 1);
										// The match, history, competition result and ranking pages
										// are told to reload the new share count.
										MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "refreshShareCount");
										MgrSingleton<PageManager>.instance.refreshPage("WonHistoryPage", "refreshShareCount");
										MgrSingleton<PageManager>.instance.sendPageMessage("RankCompetitionResultPage", "refreshShareCount");
										MgrSingleton<PageManager>.instance.refreshPage("RankingPage", "refreshShareCount");
								}
								else
								{
										// The prompt uses a 2-second duration, and the share page
										// is reset so the user can share again.
										MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@shareSuccess", 2f, "@confirm", "@cancel", false, null, null, null, null);
										MgrSingleton<PageManager>.instance.refreshPage("ScreenshotSharePage", "resetPage");
										string key = PlayerPrefs.GetString("lastShareTournamentData");
										int count = PlayerPrefs.GetInt(key, 0);
										PlayerPrefs.SetInt(key, count + 1);
								}
						}
						else
						{
								MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@shareFailed", 2f, "@confirm", "@cancel", false, null, null, null, null);
								MgrSingleton<PageManager>.instance.refreshPage("ScreenshotSharePage", "resetPage");
						}
				}

				/// <summary>
				/// Scratch variable; it is reassigned for every item before being added, so each
				/// list entry is a separate object.
				/// </summary>
				private WonHistoryData emptyData = new WonHistoryData();
				private List<WonHistoryData> wonHistoryDataList = new List<WonHistoryData>();

				public List<WonHistoryData> WonHistoryDataList
				{
						get { return wonHistoryDataList; }
				}

				/// <summary>
				/// Builds the won history list once and queues one WonHistoryPage popup per entry.
				/// The home popup manager is marked ready first, even when the response is null or
				/// both item lists are empty.
				/// </summary>
				public void HandlerUserWonHistory(GetUserWonResponse response)
				{
						float sortIndex = 3f;
						MgrSingleton<DRAROVOHomePopupManager>.instance.SetWonHistoryDataReady(true);
						if (response != null)
						{
								if (response.SinglePlayerItems.Count != 0 || response.TournamentItems.Count != 0)
								{
										// If the list already has entries, later responses are
										// ignored entirely, and no popups are queued again.
										if (wonHistoryDataList.Count > 0)
										{
												return;
										}
										for (int i = 0; i < response.TournamentItems.Count; i++)
										{
												emptyData = new WonHistoryData
												{
														HomeTeamName = response.TournamentItems[i].HomeTeamName,
														AwayTeamName = response.TournamentItems[i].AwayTeamName,
														HomeTeamScore = response.TournamentItems[i].HomeTeamScore,
														AwayTeamScore = response.TournamentItems[i].AwayTeamScore,
														Ranking = response.TournamentItems[i].Ranking,
														WonAmount = (int)response.TournamentItems[i].WonAmount,
														GiftID = response.TournamentItems[i].RewardIConID,
														TotalGiftID = response.TournamentItems[i].RewardTotalIconID,
														MatchID = response.TournamentItems[i].MatchID,
														TournamentID = response.TournamentItems[i].TournamentID,
														RewardType = response.TournamentItems[i].RewardType,
														HomeTeamID = response.TournamentItems[i].HomeTeamID,
														AwayTeamID = response.TournamentItems[i].AwayTeamID,
														MatchTime = response.TournamentItems[i].StartTime,
														TournamentLevel = (TournamentLevel)response.TournamentItems[i].TournamentLevel
												};
												// Tournament levels 1 to 3 are recorded as coin
												// wins; every other level is recorded as a gift.
												if (response.TournamentItems[i].TournamentLevel == 1 || response.TournamentItems[i].TournamentLevel == 2 || response.TournamentItems[i].TournamentLevel == 3)
												{
														emptyData.WonHistoryType = HistoryType.COINS;
												}
												else
												{
														emptyData.WonHistoryType = HistoryType.GIFT;
														// Reward types 4 and 5 show the gift name alone.
														// Other types append the amount, so a gift item with
														// RewardAmount 2 reads as the name followed by "
														// x2".
														if (response.TournamentItems[i].RewardType == 4 || response.TournamentItems[i].RewardType == 5)
														{
																emptyData.GiftDescription = response.TournamentItems[i].GiftItem;
														}
														else
														{
																emptyData.GiftDescription = response.TournamentItems[i].GiftItem + " x" +
																		response.TournamentItems[i].RewardAmount;
														}
												}
												// Tournament entries are added before single-player
												// entries, so they come first in the list.
												wonHistoryDataList.Add(emptyData);
										}

										for (int i = 0; i < response.SinglePlayerItems.Count; i++)
										{
												// Single-player wins have no ranking, gift or
												// tournament, so those fields get fixed empty
												// values.
												emptyData = new WonHistoryData
												{
														HomeTeamName = response.SinglePlayerItems[i].HomeTeamName,
														AwayTeamName = response.SinglePlayerItems[i].AwayTeamName,
														HomeTeamScore = response.SinglePlayerItems[i].HomeTeamScore,
														AwayTeamScore = response.SinglePlayerItems[i].AwayTeamScore,
														WonAmount = (int)response.SinglePlayerItems[i].WonAmount,
														MatchID = response.SinglePlayerItems[i].MatchID,
														Ranking = 0,
														GiftDescription = string.Empty,
														GiftID = "0",
														TournamentID = 0,
														WonHistoryType = HistoryType.SINGLE,
														HomeTeamID = response.SinglePlayerItems[i].HomeTeamID,
														AwayTeamID = response.SinglePlayerItems[i].AwayTeamID
												};
												wonHistoryDataList.Add(emptyData);
										}
										// Each entry gets a rising sort key, starting just above
										// 3: three entries get 3.001, 3.002 and 3.003, which keeps
										// the keys distinct in the popup map.
										for (int i = 0; i < wonHistoryDataList.Count; i++)
										{
												sortIndex += 0.001f;
												MgrSingleton<DRAROVOHomePopupManager>.instance.AddPushPageToMap(sortIndex, "WonHistoryPage");
										}
										// Asks the popup manager to show whatever is queued, now
										// that all entries are added.
										MgrSingleton<DRAROVOHomePopupManager>.instance.CheckPushPage();
								}
						}
				}

				/// <summary>
				/// Stores the weekly winnings, then opens the user info page. A null response
				/// leaves the amount at 0.
				/// </summary>
				public void UpdateUserWeekyWonAmount(UserWeekyWonAmountResponse response)
				{
						userWeekyWonAmount = 0;
						if (response != null)
						{
								userWeekyWonAmount = response.WonAmount;
						}
						MgrSingleton<PageManager>.instance.CreatePageByPrefab<UserInfoPage>("UserInfoPage", false, true);
						BasePage page = MgrSingleton<PageManager>.instance.pushPage("UserInfoPage");
						// The container is refreshed only when pushPage returned a page.
						if (page != null)
						{
								MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "displayContainer");
						}
				}

				private ClaimUserLoginRewardResponse loginRewardResponse;

				public ClaimUserLoginRewardResponse LoginRewardResponse
				{
						get { return loginRewardResponse; }
				}

				/// <summary>
				/// The response is stored even when it is null, but only a non-null response
				/// updates the account or the page.
				/// </summary>
				public void HandleDailyLoginRewardResponse(ClaimUserLoginRewardResponse response)
				{
						loginRewardResponse = response;
						if (loginRewardResponse != null)
						{
								if (loginRewardResponse.ErrorCode == IncentiveErrorCode.IncentiveError_None)
								{
										// On success, the account from the response replaces the
										// current one before the day reward page is refreshed.
										// That page refreshes only for points, slot machine coins
										// and tournament tickets; any other reward type refreshes
										// nothing.
										MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(loginRewardResponse.Account);
										if (loginRewardResponse.LoginRewardType == IncentiveRewardType.Points)
										{
												MgrSingleton<PageManager>.instance.refreshPage("DayRewardPage", "receivedCoins");
										}
										else if (loginRewardResponse.LoginRewardType == IncentiveRewardType.SlotMatchineCoin)
										{
												MgrSingleton<PageManager>.instance.refreshPage("DayRewardPage", "receivedSlotCoins");
										}
										else if (loginRewardResponse.LoginRewardType == IncentiveRewardType.TournamentTicket)
										{
												MgrSingleton<PageManager>.instance.refreshPage("DayRewardPage", "receivedTicket");
										}
								}
								else
								{
										// On an error, the day reward page is closed, and the
										// error code is passed on as an int for ErrorCodeManager
										// to report.
										MgrSingleton<PageManager>.instance.popPage("DayRewardPage");
										MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)loginRewardResponse.ErrorCode);
								}
						}
				}

				/// <summary>
				/// Shows a reward popup for type codes 1 to 6 and 8 to 11. The page is created and
				/// pushed before the type is checked, so an unknown type, 7 included, still opens
				/// the popup and only logs an error. rewardAmount is inserted into the localized
				/// format string for the chosen type, and types 2, 8 and 9 share one string.
				/// </summary>
				public void ShowRewardInfo(int type, int rewardAmount)
				{
						ReceiveSlotCoinsPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ReceiveSlotCoinsPage>("ReceiveSlotCoinsPage", true);
						MgrSingleton<PageManager>.instance.pushPage("ReceiveSlotCoinsPage");
						if (type == 1)
						{
								page.ShowCoinInfo(string.Format(LanguageController.GetString("@obtainCoinAward"), rewardAmount));
						}
						else if (type == 2)
						{
								page.ShowSlotCoinInfo(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), rewardAmount));
						}
						else if (type == 3)
						{
								page.ShowTicketInfo(string.Format(LanguageController.GetString("@obtainTournamentTicket"), rewardAmount));
						}
						else if (type == 4)
						{
								// Type 4 uses the ticket display, but with its own localized
								// string.
								page.ShowTicketInfo(string.Format(LanguageController.GetString("@obtainJdCard"), rewardAmount));
						}
						else if (type == 5)
						{
								page.ShowAmazonCardInfo(string.Format(LanguageController.GetString("@obtainAmazonCard"), rewardAmount));
						}
						else if (type == 6)
						{
								page.ShowDiamondInfo(string.Format(LanguageController.GetString("@obtainDiamond"), rewardAmount));
						}
						else if (type == 8)
						{
								page.ShowSlotCoin100Info(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), rewardAmount));
						}
						else if (type == 9)
						{
								page.ShowSlotCoin1000Info(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), rewardAmount));
						}
						else if (type == 10)
						{
								page.ShowExpPointsInfo(string.Format(LanguageController.GetString("@obtainExperiencePoints"), rewardAmount));
						}
						else if (type == 11)
						{
								// Type 11 uses the experience points display, but with its own
								// localized string.
								page.ShowExpPointsInfo(string.Format(LanguageController.GetString("@obtainVipCredit"), rewardAmount));
						}
						else
						{
								CustomDebug.DebugLogError("wrong type" + type.ToString());
						}
				}
		}
}
