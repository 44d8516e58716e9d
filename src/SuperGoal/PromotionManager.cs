/*
 * Fetches promotion data from the server and keeps it in three cached lists, grouped by promotion
 * property: daily, time-limited and notice. Each request is packed with HttpsUtil.PackEvenlope and
 * posted through UCSS.HTTP, and its callback deserializes a protobuf response and updates the
 * caches or the UI. GetAllPromotions rebuilds every list through SortPromotionInfo.
 * GetOnePromotion either patches single entries in place or replaces one whole list. Most
 * successful claims or exchanges request the affected promotion again through GetOnePromotion, so
 * the cache and open pages refresh. Two flags allow the home popup queue to receive promotion and
 * gift pages automatically once, and ExchangeItemCallback relies on SetPromotionProp having been
 * called first.
 */
using Ucss;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using System;
using System.Linq;
using SuperGoal;
using XLua;

namespace SuperGoal
{
	/// <summary>
	/// A singleton that holds the cached promotion lists and the current selection, and issues
	/// every promotion request and claim. All state lives in instance fields shared between the
	/// request methods and their callbacks.
	/// </summary>
	[Hotfix(HotfixFlag.Stateless)]
	public class PromotionManager : MgrSingleton<PromotionManager>
	{
		// 优惠类型
		private PromotionProperty tabType = PromotionProperty.Promotion_Property_Daliy;

		// 全部活动数据
		private List<PromotionInfo> allPromotionInfo = new List<PromotionInfo>();

		// 每日优惠
		private List<PromotionInfo> dailyPromotionInfo = new List<PromotionInfo>();

		// 限时优惠
		private List<PromotionInfo> limitPromotionInfo = new List<PromotionInfo>();

		// 公告优惠
		private List<PromotionInfo> noticePromotionInfo = new List<PromotionInfo>();

		// 当前选择的优惠信息
		private PromotionInfo currentPromotionInfo;

		// 圣诞礼包信息
		private PromotionInfo christmasGiftPackageInfo;

		/// <summary>
		/// Both this flag and isCanAutoShowPromotionPage must be true for GetAllPromotionsCallback
		/// to take the automatic popup path. That pass clears the flag, and Initialize sets it back
		/// to true.
		/// </summary>
		private bool isShowChristmasGiftPackage = true;
		/// <summary>
		/// The field initializer is the only place in this class that sets this to true. Initialize
		/// and the automatic popup pass both clear it, so after either one GetAllPromotionsCallback
		/// opens the page directly instead of queueing popups.
		/// </summary>
		private bool isCanAutoShowPromotionPage = true;
		/// <summary>
		/// Stored by SetCurrentPromotionID for callers to read. None of the requests in this class
		/// read it.
		/// </summary>
		private long currentPromotionID;

		// 当前选择领取的兑换道具
		private PromotionProp targetSourceProp;

		/// <summary>
		/// These getters return the live list instances. The category lists are only cleared and
		/// refilled, never reassigned, so a reference a caller holds stays current after a reload
		/// or an in-place patch.
		/// </summary>
		public List<PromotionInfo> DailyPromotionInfo
		{
			get
			{
				return dailyPromotionInfo;
			}
		}

		public List<PromotionInfo> LimitPromotionInfo
		{
			get
			{
				return limitPromotionInfo;
			}
		}

		public List<PromotionInfo> NoticePromotionInfo
		{
			get
			{
				return noticePromotionInfo;
			}
		}

		/// <summary>
		/// Set either by SetCurrentPromotionInfo or by GetOnePromotionCallback, which then copies
		/// it into the matching cached entries.
		/// </summary>
		public PromotionInfo CurrentPromotionInfo
		{
			get
			{
				return currentPromotionInfo;
			}
		}

		/// <summary>
		/// Filled only during the automatic popup pass. When several time-limited entries qualify,
		/// the last one scanned wins.
		/// </summary>
		public PromotionInfo ChristmasGiftPackageInfo
		{
			get
			{
				return christmasGiftPackageInfo;
			}
		}

		/// <summary>
		/// Only stored and returned. No request in this class reads it.
		/// </summary>
		public PromotionProperty TabType
		{
			get
			{
				return tabType;
			}
		}

		public long CurrentPromotionID
		{
			get
			{
				return currentPromotionID;
			}
		}

		public void SetCurrentPromotionID(long id)
		{
			currentPromotionID = id;
		}

		public bool IsCanAutoShowPromotionPage
		{
			get
			{
				return isCanAutoShowPromotionPage;
			}
		}

		/// <summary>
		/// Resets the popup flags. After this call the automatic popup path stays off until
		/// isCanAutoShowPromotionPage becomes true again.
		/// </summary>
		public void Initialize()
		{
			isShowChristmasGiftPackage = true;
			isCanAutoShowPromotionPage = false;
		}

		#region set data
		public void SetTabType(PromotionProperty type)
		{
			tabType = type;
		}

		public void SetCurrentPromotionInfo(PromotionInfo info)
		{
			currentPromotionInfo = info;
		}

		/// <summary>
		/// ExchangeItemCallback reads this prop's name and type in its insufficient-amount branch,
		/// so set it before calling ExchangeItem.
		/// </summary>
		public void SetPromotionProp(PromotionProp prop)
		{
			targetSourceProp = prop;
		}
		#endregion

		#region 请求数据
		// 请求所有活动优惠数据
		public void GetAllPromotions()
		{
			// Sends a zero ID and Unkown property and type. The callback treats whatever comes
			// back as the complete set and rebuilds every category list from it.
			GetPromotionsRequest req = new GetPromotionsRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				PromotionID = 0,
				PromotionProperty = PromotionProperty.Promotion_Property_Unkown,
				PromotionType = PromotionType.Promotion_Type_Unkown,
			};

			// The request is serialized into an envelope byte array; every request in this class
			// follows the same pattern.
			byte[] data = HttpsUtil.PackEvenlope(req);

			// No loading page is pushed here, although the callback pops one. Success goes to
			// GetAllPromotionsCallback, and errors and timeouts go to the shared HttpsUtil
			// handlers.
			UCSS.HTTP.PostBytesDetail(HttpsUtil.GetPromotions, data, HttpsUtil.HEARD_HTTPS, GetAllPromotionsCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
		}
		public void GetAllPromotionsCallback(byte[] data, string transactionId)
		{
			// Base delay for the gift popups. Each qualifying gift adds 0.001, so with
			// ActivityCount 3 two matches queue at 3.001 and 3.002, giving each push a distinct,
			// increasing value.
			float timer = MgrSingleton<ActivityManager>.instance.ActivityCount;

			MgrSingleton<PageManager>.instance.PopLoadingPage();

			// If deserialization yields null, the caches stay as they were and no page opens. The
			// loading page has already been popped.
			GetPromotionsResponse response = ProtobufConvert.DeserializeObjectByte<GetPromotionsResponse>(data, false);

			if (response != null)
			{
				// The full list is replaced with a new one, then SortPromotionInfo clears and
				// refills the three category lists from it.
				allPromotionInfo = new List<PromotionInfo>();
				allPromotionInfo.AddRange(response.Promotions);

				SortPromotionInfo();

				// Automatic path: popups are queued into the home popup manager instead of opening
				// the page at once. Both flags are cleared at the end, so later calls take the
				// direct path below.
				if (isShowChristmasGiftPackage && isCanAutoShowPromotionPage)
				{
					if (dailyPromotionInfo.Count > 0 || limitPromotionInfo.Count > 0 || noticePromotionInfo.Count > 0)
					{
						// The promotion page is queued at 7 only when at least one category has
						// entries.
						MgrSingleton<DRAROVOHomePopupManager>.instance.AddPushPageToMap(7f, "PromotionPage");
					}

					for (int i = 0; i < limitPromotionInfo.Count; i++)
					{
						// A time-limited entry qualifies only as a fixed recharge marked as a
						// banner, with at least one item whose first item has at least one
						// mission. The Count checks make the FirstOrDefault calls below return
						// real elements.
						if (limitPromotionInfo[i].PromotionType == PromotionType.Promotion_Type_Recharge_Fixed &&
							limitPromotionInfo[i].RechargePromotion.PromotionCommonInfo.IsBanner && limitPromotionInfo[i].RechargePromotion.Items.Count > 0 &&
							limitPromotionInfo[i].RechargePromotion.Items.FirstOrDefault().Missions.Count > 0)
						{
							// Only an unperformed or performed first mission queues the gift page.
							// Any other status leaves the entry out.
							switch (limitPromotionInfo[i].RechargePromotion.Items.FirstOrDefault().Missions.FirstOrDefault().Status)
							{
								case PromotionMissionStatus.Promotion_MissionStatus_UnPerformed:
								case PromotionMissionStatus.Promotion_MissionStatus_Performed:
									timer += 0.001f;
									christmasGiftPackageInfo = limitPromotionInfo[i];
									MgrSingleton<DRAROVOHomePopupManager>.instance.AddPushPageToMap(timer, "ChristmasGiftPackage");
									break;
							}
						}
					}

					// The flags are cleared and the popup manager is marked ready and checked
					// whether or not anything was queued.
					isShowChristmasGiftPackage = false;
					isCanAutoShowPromotionPage = false;
					MgrSingleton<DRAROVOHomePopupManager>.instance.SetPromotionDataReady(true);
					MgrSingleton<DRAROVOHomePopupManager>.instance.CheckPushPage();
				}
				else
				{
					// Direct path: the promotion page opens if any category has entries, otherwise
					// a prompt shows the "@noSpecial" text.
					if (dailyPromotionInfo.Count > 0 || limitPromotionInfo.Count > 0 || noticePromotionInfo.Count > 0)
					{
						MgrSingleton<PageManager>.instance.CreatePageByPrefab<PromotionPage>("PromotionPage", true, false);
						MgrSingleton<PageManager>.instance.pushPage("PromotionPage");
					}
					else
					{
						MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@noSpecial", 0);
					}
				}
			}
		}

		// 请求单个活动优惠数据
		public void GetOnePromotion(PromotionProperty property, PromotionType type = PromotionType.Promotion_Type_Unkown, long promotionID = 0)
		{
			// A 30-second loading page covers the request and is popped in
			// GetOnePromotionCallback.
			MgrSingleton<PageManager>.instance.PushLoadingPage(30f);

			// The promotionID, property and type given here are what the server echoes back. The
			// callback uses them to decide whether to patch single entries or replace a whole
			// category.
			GetPromotionsRequest req = new GetPromotionsRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				PromotionID = promotionID,
				PromotionProperty = property,
				PromotionType = type,
			};

			byte[] data = HttpsUtil.PackEvenlope(req);

			UCSS.HTTP.PostBytesDetail(HttpsUtil.GetPromotions, data, HttpsUtil.HEARD_HTTPS, GetOnePromotionCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
		}
		public void GetOnePromotionCallback(byte[] data, string transactionId)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();

			GetPromotionsResponse response = ProtobufConvert.DeserializeObjectByte<GetPromotionsResponse>(data, false);

			if (response != null)
			{
				// An empty result shows the "@haveNoData" prompt and leaves every cache untouched.
				if (response.Promotions.Count == 0)
				{
					MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, "", LanguageController.GetString("@haveNoData"), 0);
				}
				else
				{
					// A nonzero ID or a first-recharge type is treated as a single-promotion
					// answer. Its first entry becomes currentPromotionInfo and replaces cached
					// entries with the same ID. Any other response is treated as a whole category.
					if (response.PromotionID != 0 || response.PromotionType == PromotionType.Promotion_Type_Recharge_First)
					{
						// Count is already above zero here; this check keeps a null first element
						// from overwriting currentPromotionInfo.
						if (response.Promotions.FirstOrDefault() != null)
						{
							currentPromotionInfo = response.Promotions.FirstOrDefault();
						}

						// 每次请求到活动优惠数据后，需要与已经请求到的优惠数据进行替换
						switch (response.PromotionProperty)
						{
							// Each promotion type keeps its PromotionCommonInfo in a different
							// sub-message, so the loop checks the one that matches the response
							// type. Every entry with a matching ID is replaced, with no early
							// exit. For example, a Consume_Accumulated response with ID 42
							// overwrites each daily entry whose ConsumePromotion ID is 42.
							case PromotionProperty.Promotion_Property_Daliy:
								switch (response.PromotionType)
								{
									case PromotionType.Promotion_Type_SignIn_Fixed:
									case PromotionType.Promotion_Type_SignIn_Continuous:
									case PromotionType.Promotion_Type_SignIn_Accumulated:
										for (int i = 0; i < dailyPromotionInfo.Count; i++)
										{
											if (dailyPromotionInfo[i].SignInPromotion != null &&
											dailyPromotionInfo[i].SignInPromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												dailyPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Recharge_Fixed:
									case PromotionType.Promotion_Type_Recharge_Single:
									case PromotionType.Promotion_Type_Recharge_Accumulated:
										for (int i = 0; i < dailyPromotionInfo.Count; i++)
										{
											if (dailyPromotionInfo[i].RechargePromotion != null &&
											dailyPromotionInfo[i].RechargePromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												dailyPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Consume_Accumulated:
										for (int i = 0; i < dailyPromotionInfo.Count; i++)
										{
											if (dailyPromotionInfo[i].ConsumePromotion != null &&
											dailyPromotionInfo[i].ConsumePromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												dailyPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Exchange_Coin:
									case PromotionType.Promotion_Type_Exchange_Prop:
										for (int i = 0; i < dailyPromotionInfo.Count; i++)
										{
											if (dailyPromotionInfo[i].ExchangePromotion != null &&
											dailyPromotionInfo[i].ExchangePromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												dailyPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Match_Recommend:
										for (int i = 0; i < dailyPromotionInfo.Count; i++)
										{
											if (dailyPromotionInfo[i].MatchPromotion != null &&
											dailyPromotionInfo[i].MatchPromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												dailyPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Recharge_First:
										for (int i = 0; i < dailyPromotionInfo.Count; i++)
										{
											if (dailyPromotionInfo[i].RechargeFirstPromotion != null &&
											dailyPromotionInfo[i].RechargeFirstPromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												dailyPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
								}
								break;

							// The same per-type matching as the daily branch, applied to the
							// time-limited list.
							case PromotionProperty.Promotion_Property_TimeLimit:
								switch (response.PromotionType)
								{
									case PromotionType.Promotion_Type_SignIn_Fixed:
									case PromotionType.Promotion_Type_SignIn_Continuous:
									case PromotionType.Promotion_Type_SignIn_Accumulated:
										for (int i = 0; i < limitPromotionInfo.Count; i++)
										{
											if (limitPromotionInfo[i].SignInPromotion != null &&
											limitPromotionInfo[i].SignInPromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												limitPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Recharge_Fixed:
									case PromotionType.Promotion_Type_Recharge_Single:
									case PromotionType.Promotion_Type_Recharge_Accumulated:
										for (int i = 0; i < limitPromotionInfo.Count; i++)
										{
											if (limitPromotionInfo[i].RechargePromotion != null &&
											limitPromotionInfo[i].RechargePromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												limitPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Consume_Accumulated:
										for (int i = 0; i < limitPromotionInfo.Count; i++)
										{
											if (limitPromotionInfo[i].ConsumePromotion != null &&
											limitPromotionInfo[i].ConsumePromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												limitPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Exchange_Coin:
									case PromotionType.Promotion_Type_Exchange_Prop:
										for (int i = 0; i < limitPromotionInfo.Count; i++)
										{
											if (limitPromotionInfo[i].ExchangePromotion != null &&
											limitPromotionInfo[i].ExchangePromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												limitPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Match_Recommend:
										for (int i = 0; i < limitPromotionInfo.Count; i++)
										{
											if (limitPromotionInfo[i].MatchPromotion != null &&
											limitPromotionInfo[i].MatchPromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												limitPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
									case PromotionType.Promotion_Type_Recharge_First:
										for (int i = 0; i < limitPromotionInfo.Count; i++)
										{
											if (limitPromotionInfo[i].RechargeFirstPromotion != null &&
											limitPromotionInfo[i].RechargeFirstPromotion.PromotionCommonInfo.PromotionID == response.PromotionID)
											{
												limitPromotionInfo[i] = currentPromotionInfo;
											}
										}
										break;
								}
								break;
						}

						// 刷新display data
						MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "RefreshPromotionData");

						MgrSingleton<PageManager>.instance.refreshPage("PromotionItem", "refreshRedPoint");
					}
					else
					{
						// The whole-category path replaces one list and sends a different message,
						// "RefreshDisplayData".
						SortOnePromotionInfo(response);

						MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "RefreshDisplayData");
					}
				}
			}
		}

		// 请求领取signin活动数据
		public void ClaimPromotions(long promotionID, long signInItemID)
		{
			// Sign-in claim request that carries the promotion and the sign-in item to claim.
			ClaimPromotionSignInItemRequest req = new ClaimPromotionSignInItemRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				PromotionID = promotionID,
				SignInItemID = signInItemID,
			};

			byte[] data = HttpsUtil.PackEvenlope(req);

			UCSS.HTTP.PostBytesDetail(HttpsUtil.ClaimSignInReward, data, HttpsUtil.HEARD_HTTPS, ClaimPromotionsCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);

			// The loading page is pushed after the post is issued, and ClaimPromotionsCallback
			// pops it.
			MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
		}
		private void ClaimPromotionsCallback(byte[] data, string transactionId)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();

			ClaimPromotionSignInItemResponse response = ProtobufConvert.DeserializeObjectByte<ClaimPromotionSignInItemResponse>(data, false);

			if (response != null)
			{
				// On success the claimed props are shown on a prize page. Its confirm action asks
				// for this promotion again by ID, which goes through the single-promotion branch
				// of GetOnePromotionCallback.
				if (response.ErrorCode == 0)
				{
					MultiplePrizeConfirmPage multiplePrizeConfirmPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage", true, true);
					MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
					multiplePrizeConfirmPage.ShowItemsInfo(response.ClaimedItem.Props);
					multiplePrizeConfirmPage.SetConfirmAction(() =>
					{
						GetOnePromotion(PromotionProperty.Promotion_Property_Unkown, PromotionType.Promotion_Type_Unkown, response.PromotionID);
					}, "@confirm");
				}
				else
				{
					// A nonzero error code is shown through ErrorCodeManager for 2 seconds, and
					// the cache is left unchanged.
					MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
				}
			}
		}

		// 请求领取比赛活动数据
		public void ClaimRecommendedMatchMission(long missionID, long promotionID)
		{
			// Match-mission claim, built the same way as the sign-in claim but with a mission ID.
			ClaimPromotionMatchMissionRequest req = new ClaimPromotionMatchMissionRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				MissionID = missionID,
				PromotionID = promotionID,
			};

			byte[] data = HttpsUtil.PackEvenlope(req);

			UCSS.HTTP.PostBytesDetail(HttpsUtil.ClaimRecommendedReward, data, HttpsUtil.HEARD_HTTPS, ClaimRecommendedMatchMissionCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);

			MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
		}
		private void ClaimRecommendedMatchMissionCallback(byte[] data, string transactionId)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();

			ClaimPromotionMatchMissionResponse response = ProtobufConvert.DeserializeObjectByte<ClaimPromotionMatchMissionResponse>(data, false);

			if (response != null)
			{
				// Success mirrors the sign-in claim: a prize page whose confirm action reloads the
				// promotion by ID.
				if (response.ErrorCode == 0)
				{
					MultiplePrizeConfirmPage multiplePrizeConfirmPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage", true, true);
					MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
					multiplePrizeConfirmPage.ShowItemsInfo(response.ClaimedMission.Props);
					multiplePrizeConfirmPage.SetConfirmAction(() =>
					{
						GetOnePromotion(PromotionProperty.Promotion_Property_Unkown, PromotionType.Promotion_Type_Unkown, response.PromotionID);
					}, "@confirm");
				}
				else
				{
					MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
				}
			}
		}

		// 请求领取圣诞礼包数据
		public void ClaimChristmasGift(long rechargeItemID, long missionID, long promotionID)
		{
			// The loading page is pushed before the post here, and ClaimChristmasGiftCallback pops
			// it.
			MgrSingleton<PageManager>.instance.PushLoadingPage(30f);

			ClaimPromotionRechargeItemMissionRequest req = new ClaimPromotionRechargeItemMissionRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				RechargeItemID = rechargeItemID,
				MissionID = missionID,
				PromotionID = promotionID,
			};

			byte[] data = HttpsUtil.PackEvenlope(req);

			UCSS.HTTP.PostBytesDetail(HttpsUtil.ClaimChristmasGift, data, HttpsUtil.HEARD_HTTPS, ClaimChristmasGiftCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
		}
		private void ClaimChristmasGiftCallback(byte[] data, string transactionId)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();

			ClaimPromotionRechargeItemMissionResponse response = ProtobufConvert.DeserializeObjectByte<ClaimPromotionRechargeItemMissionResponse>(data, false);

			if (response != null)
			{
				// On success the promotion is reloaded at once, without waiting for a confirm, and
				// the gift page is told to exit. On failure it receives "receiveFailed" before the
				// error code is shown.
				if (response.ErrorCode == 0)
				{
					GetOnePromotion(PromotionProperty.Promotion_Property_Unkown, PromotionType.Promotion_Type_Unkown, response.PromotionID);
					MgrSingleton<PageManager>.instance.sendPageMessage("ChristmasGiftPackage", "ExitPage");
				}
				else
				{
					MgrSingleton<PageManager>.instance.sendPageMessage("ChristmasGiftPackage", "receiveFailed");
					MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
				}
			}
		}

		// 请求兑换类活动数据
		public void ExchangeItem(long exchangeItemID, long promotionID)
		{
			// Exchange request. Its callback needs targetSourceProp, set through SetPromotionProp,
			// in case the balance is too low.
			MgrSingleton<PageManager>.instance.PushLoadingPage(30f);

			ClaimPromotionExchangeItemRequest req = new ClaimPromotionExchangeItemRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				ExchangeItemID = exchangeItemID,
				PromotionID = promotionID,
			};

			byte[] data = HttpsUtil.PackEvenlope(req);

			UCSS.HTTP.PostBytesDetail(HttpsUtil.ExchangeItem, data, HttpsUtil.HEARD_HTTPS, ExchangeItemCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
		}
		private void ExchangeItemCallback(byte[] data, string transactionId)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();

			ClaimPromotionExchangeItemResponse response = ProtobufConvert.DeserializeObjectByte<ClaimPromotionExchangeItemResponse>(data, false);

			if (response != null)
			{
				string contentStr = string.Empty;
				// On success the promotion is reloaded at once. A prompt appears only when the
				// response includes the claimed item and its target prop.
				if (response.ErrorCode == 0)
				{
					GetOnePromotion(PromotionProperty.Promotion_Property_Unkown, PromotionType.Promotion_Type_Unkown, response.PromotionID);

					if (response.ClaimedItem != null && response.ClaimedItem.TargetProp != null)
					{
						// Private exchange mode uses the "@buySuccessText" format and any other
						// mode uses "@exchangeSuccessText". Both receive the target prop's name
						// and amount as arguments.
						if (response.ClaimedItem.ExchangeMode == PromotionExchangeMode.Promotion_Exchange_Mode_Private)
						{
							contentStr = string.Format(LanguageController.GetString("@buySuccessText"), response.ClaimedItem.TargetProp.PropName, response.ClaimedItem.TargetProp.PropAmount);
						}
						else
						{
							contentStr = string.Format(LanguageController.GetString("@exchangeSuccessText"), response.ClaimedItem.TargetProp.PropName, response.ClaimedItem.TargetProp.PropAmount);
						}
						MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, contentStr, 0);
					}
				}
				else if (response.ErrorCode == PromotionClaimExchangeErrorCode.Promotion_Claim_Exchange_InsufficientPropAmount)
				{
					Action confirmCallback = null;
					string goBuyContent = string.Format(LanguageController.GetString("@accountNotEnough"), targetSourceProp.PropName);

					switch ((PropType)targetSourceProp.PropType)
					{
						// Points: confirm opens the store by requesting its discount list.
						case PropType.Points:
							confirmCallback = () =>
							{
								MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
							};
							MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, goBuyContent, 0, "@goStore", "@cancel", true, null, confirmCallback);
							break;

						// Jewels: confirm switches the match type to the gift tournament and
						// requests the tournament list.
						case PropType.Jewels:
							confirmCallback = () =>
							{
								MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
								MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
							};
							MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, goBuyContent, 0, "@goGetDiamond", "@cancel", true, null, confirmCallback);
							break;

						// Ticket: same as Points, but StorePage.isCoinPanel is set to false first.
						case PropType.Ticket:
							confirmCallback = () =>
							{
                                StorePage.isCoinPanel = false;
								MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
							};
							MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, goBuyContent, 0, "@goStore", "@cancel", true, null, confirmCallback);
							break;

						// Other prop types show only the message, with no confirm action.
						default:
							MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, goBuyContent, 0);
							break;
					}
				}
				else
				{
					MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
				}
			}
		}

		// 请求领取消费累计数据
		public void ClaimConsumeReward(long promotionID, long consumeItemID, long missionID)
		{
			// No loading page is pushed here, although ClaimConsumeRewardCallback pops one.
			ClaimPromotionConsumeItemMissionRequest req = new ClaimPromotionConsumeItemMissionRequest
			{
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				PromotionID = promotionID,
				ConsumeItemID = consumeItemID,
				MissionID = missionID,
			};

			byte[] data = HttpsUtil.PackEvenlope(req);

			UCSS.HTTP.PostBytesDetail(HttpsUtil.ClaimConsume, data, HttpsUtil.HEARD_HTTPS, ClaimConsumeRewardCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
		}
		private void ClaimConsumeRewardCallback(byte[] data, string transactionId)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();

			ClaimPromotionConsumeItemMissionResponse response = ProtobufConvert.DeserializeObjectByte<ClaimPromotionConsumeItemMissionResponse>(data, false);

			if (response != null)
			{
				if (response.ErrorCode == 0)
				{
					// A successful claim with no props shows nothing and does not reload the
					// promotion. The reload happens only through the prize page's confirm action.
					if (response.ClaimedMission != null && response.ClaimedMission.Props != null && response.ClaimedMission.Props.Count > 0)
					{
						MultiplePrizeConfirmPage multiplePrizeConfirmPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage", true, true);
						MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
						multiplePrizeConfirmPage.ShowItemsInfo(response.ClaimedMission.Props);
						multiplePrizeConfirmPage.SetConfirmAction(() =>
						{
							GetOnePromotion(PromotionProperty.Promotion_Property_Unkown, PromotionType.Promotion_Type_Unkown, response.PromotionID);
						}, "@confirm");
					}
				}
				else
				{
					MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
				}
			}
		}
		#endregion

		/// <summary>
		/// Rebuilds the three category lists from allPromotionInfo in two passes. First it keeps
		/// only the listed types, then it buckets the kept entries by each entry's own property.
		/// For example, a TimeLimit Recharge_Fixed entry goes to the time-limited list, while a
		/// Daliy Recharge_Single entry or an entry with Unkown property is dropped.
		/// </summary>
		private void SortPromotionInfo()
		{
			// Clearing instead of reassigning keeps the same list instances that the public
			// getters hand out.
			dailyPromotionInfo.Clear();
			limitPromotionInfo.Clear();
			noticePromotionInfo.Clear();

			List<PromotionInfo> list = new List<PromotionInfo>();
			for (int i = 0; i < allPromotionInfo.Count; i++)
			{
				switch (allPromotionInfo[i].PromotionType)
				{
					// These types are dropped, and so is any enum value not named in either case
					// group.
					case PromotionType.Promotion_Type_Unkown:
					case PromotionType.Promotion_Type_Recharge_Single:
					case PromotionType.Promotion_Type_Recharge_Accumulated:
					case PromotionType.Promotion_Type_Consume_Single:
						break;

					case PromotionType.Promotion_Type_SignIn_Fixed:
					case PromotionType.Promotion_Type_SignIn_Continuous:
					case PromotionType.Promotion_Type_SignIn_Accumulated:
					case PromotionType.Promotion_Type_Recharge_Fixed:
					case PromotionType.Promotion_Type_Recharge_First:
					case PromotionType.Promotion_Type_Consume_Accumulated:
					case PromotionType.Promotion_Type_Exchange_Coin:
					case PromotionType.Promotion_Type_Exchange_Prop:
					case PromotionType.Promotion_Type_Match_Recommend:
					case PromotionType.Promotion_Type_Notice:
						list.Add(allPromotionInfo[i]);
						break;
				}
			}

			// Properties other than Daliy, TimeLimit and Notice fall through without being added
			// anywhere.
			for (int i = 0; i < list.Count; i++)
			{
				switch (list[i].PromotionProperty)
				{
					case PromotionProperty.Promotion_Property_Daliy:
						dailyPromotionInfo.Add(list[i]);
						break;
					case PromotionProperty.Promotion_Property_TimeLimit:
						limitPromotionInfo.Add(list[i]);
						break;
					case PromotionProperty.Promotion_Property_Notice:
						noticePromotionInfo.Add(list[i]);
						break;
				}
			}
		}

		/// 单个批量请求数据
		private void SortOnePromotionInfo(GetPromotionsResponse response)
		{
			// Uses the same type filter as SortPromotionInfo, but every kept entry goes into the
			// single list chosen by response.PromotionProperty, whatever property each entry has.
			List<PromotionInfo> tempList = new List<PromotionInfo>();
			for (int i = 0; i < response.Promotions.Count(); i++)
			{
				switch (response.Promotions[i].PromotionType)
				{
					case PromotionType.Promotion_Type_Unkown:
					case PromotionType.Promotion_Type_Recharge_Single:
					case PromotionType.Promotion_Type_Recharge_Accumulated:
					case PromotionType.Promotion_Type_Consume_Single:
						break;

					case PromotionType.Promotion_Type_SignIn_Fixed:
					case PromotionType.Promotion_Type_SignIn_Continuous:
					case PromotionType.Promotion_Type_SignIn_Accumulated:
					case PromotionType.Promotion_Type_Recharge_Fixed:
					case PromotionType.Promotion_Type_Recharge_First:
					case PromotionType.Promotion_Type_Consume_Accumulated:
					case PromotionType.Promotion_Type_Exchange_Coin:
					case PromotionType.Promotion_Type_Exchange_Prop:
					case PromotionType.Promotion_Type_Match_Recommend:
					case PromotionType.Promotion_Type_Notice:
						tempList.Add(response.Promotions[i]);
						break;
				}
			}

			// Only the matching list is cleared and refilled; the other two are left as they were.
			// For example, a Daliy response with three kept entries replaces dailyPromotionInfo
			// with exactly those three. An Unkown property changes no list.
			switch (response.PromotionProperty)
			{
				case PromotionProperty.Promotion_Property_Daliy:
					dailyPromotionInfo.Clear();
					dailyPromotionInfo.AddRange(tempList);
					break;
				case PromotionProperty.Promotion_Property_TimeLimit:
					limitPromotionInfo.Clear();
					limitPromotionInfo.AddRange(tempList);
					break;
				case PromotionProperty.Promotion_Property_Notice:
					noticePromotionInfo.Clear();
					noticePromotionInfo.AddRange(tempList);
					break;
			}
		}
	}
}
