/*
 * Fetches home-screen activities over the WebSocket worker and server notices over HTTPS, then
 * hands both to DRAROVOHomePopupManager as queued popup pages. GetHomeActivity sends the activity
 * request and also asks for notices until a non-empty notice list has arrived.
 * ReceiveActivityListResponse keeps the items that have a prefab, sorts them by weight, queues
 * auto-popups, and picks match data for a first-time guide page. Each reply path reports its
 * readiness to the popup manager and then calls CheckPushPage, so whichever reply arrives last can
 * trigger display. GetNoticeByID reuses the same notices list for a single notice that it opens
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using Ucss;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class ActivityManager : MgrSingleton<ActivityManager>
	{
		private List<NewActivityItem> activityItems = new List<NewActivityItem>();

		private Dictionary<int, string> activityMapByTheAB = new Dictionary<int, string>();

		private bool isAutoPopupActivityContent;
		/// <summary>
		/// Base value for auto-popup page keys: HandleAutoPopupActivity adds 0.001 before each
		/// queued page and nothing here resets it, so from 5 the pages get 5.001, 5.002 and so on
		/// across calls.
		/// </summary>
		private float count = 5;
		private NewPlayerGuideData newPlayerGuideData = null;
		/// <summary>
		/// Set true at the end of every ReceiveActivityListResponse, even when the list is missing;
		/// only InitializeDataStatus clears it.
		/// </summary>
		private bool isActivityDataReady = false;
		private bool isShowedNotice;

		public List<NewActivityItem> ActivityItems { get { return activityItems; } }
		public NewPlayerGuideData NewPlayerGuideData { get { return newPlayerGuideData; } }
		public bool IsActivityDataReady { get { return isActivityDataReady; }}
	    
	    public void InitializeDataStatus()
	    {
		    isActivityDataReady = false;
	    }

	    public float ActivityCount { get { return count;} }

		public void GetHomeActivity()
		{
			var request = new GetActivityRequest
			{
				Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID
			};
			request.MerchantType = MerchantType.GooglePlay;
			

			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
			// isShowedNotice turns true only when a notice reply has at least one item, so empty
			// notice replies lead to another request on the next call.
			if (!isShowedNotice) {
				RequestGetNoticeRequest ();
			}
		}

		public void ReceiveActivityListResponse(GetActivityResponse response)
		{
			// Reset on each response so the auto-popup decision reflects only this list.
			isAutoPopupActivityContent = false;
			this.activityItems.Clear();
			if (response.List != null && response.List.Items != null)
			{
				for (int i = 0; i < response.List.Items.Count; i++)
				{
					// Only items with a prefab name are kept for display; the popup check below
					// still runs on every item.
					if (!string.IsNullOrEmpty(response.List.Items[i].PrefabName))
					{
						this.activityItems.Add(response.List.Items[i]);
					}

					// An item with a popup page and activity type 1 sets the flag, but
					// HandleAutoPopupActivity scans only the kept items, so such an item without a
					// prefab name sets the flag yet queues nothing.
					if(response.List.Items[i] != null && !string.IsNullOrEmpty(response.List.Items[i].PopupPageName))
					{
						if(response.List.Items[i].ActivityType == 1)
						{
							isAutoPopupActivityContent = true;
						}
					}
				}
				
				// OrderByDescending is stable, so equal weights keep server order: weights 1, 3a,
				// 3b become 3a, 3b, 1.
				activityItems = activityItems.OrderByDescending(t => t.Weight).ToList();

				// HandleAutoPopupActivity sets this flag to true, so later responses skip queuing
				// while it stays set.
				if (isAutoPopupActivityContent && !MgrSingleton<GeneralDataManager>.instance.IsShowActivityPopupPage)
				{
					HandleAutoPopupActivity();
				}
				CustomDebug.DebugLog("Data processing is completed");
			}
			
			isActivityDataReady = true;
			
			//新手引导
			var guideShowTimes = PlayerPrefs.GetInt("NewPlayerGuidePageShowTimes" + MgrSingleton<DRAROVOUserManager>.instance.UserID, 0);
			// Runs only while the per-user counter is 0, the account level is 3 and a list is
			// present. The first item with a positive MatchID supplies the team names and IDs, and
			// the counter is then set to 1. If no item has a match, the counter stays 0 and the
			// check repeats on the next response.
			if (guideShowTimes == 0 && MgrSingleton<DRAROVOAccountManager>.instance.UserLevel == 3 && response.List != null && response.List.Items != null) //新用户
			{

				for (int i = 0; i < response.List.Items.Count; i++)
				{
					if (response.List.Items[i].MatchID > 0)
					{
						newPlayerGuideData = new NewPlayerGuideData();
						newPlayerGuideData.HomeTeamName = response.List.Items[i].HomeTeamName;
						newPlayerGuideData.AwayTeamName = response.List.Items[i].AwayTeamName;
						newPlayerGuideData.HomeTeamIcon = response.List.Items[i].HomeTeamID;
						newPlayerGuideData.AwayTeamIcon = response.List.Items[i].AwayTeamID;

						PlayerPrefs.SetInt("NewPlayerGuidePageShowTimes" + MgrSingleton<DRAROVOUserManager>.instance.UserID, 1);
						break;
					}
				}
			}
			// Readiness is reported even for an empty or missing list, and CheckPushPage follows
			// it.
			MgrSingleton<DRAROVOHomePopupManager>.instance.SetActivityDataReady(true);
			MgrSingleton<DRAROVOHomePopupManager>.instance.CheckPushPage();
		}

		private void HandleAutoPopupActivity()
		{
			// This per-user flag is 0 until the first call finishes, so on that first call the
			// TournamentActivity popup is skipped. The flag is written as 1 at the end whatever
			// was queued.
			int tutorialStatus = PlayerPrefs.GetInt("newUserWithActivity" + MgrSingleton<DRAROVOUserManager>.instance.UserID, 0);

			for (int i = 0; i < activityItems.Count; i++)
			{
				if (!string.IsNullOrEmpty(activityItems[i].PopupPageName))
				{
					if(activityItems[i].ActivityType == 1)
					{
						if(tutorialStatus == 0 && activityItems[i].PopupPageName == "TournamentActivity") continue;

						count += 0.001f;

						MgrSingleton<DRAROVOHomePopupManager>.instance.AddPushPageToMap(count, activityItems[i].PopupPageName);
					}
				}
			}

			PlayerPrefs.SetInt("newUserWithActivity" + MgrSingleton<DRAROVOUserManager>.instance.UserID, 1);
			MgrSingleton<GeneralDataManager>.instance.SetIsShowActivityPopupPage(true);
		}

		private static string noticeListUrl = "/api/notice/notice/list";

		public void RequestGetNoticeRequest()
		{
			// The loading page is popped in the callback; errors and timeouts go to HttpsUtil's
			// handlers instead.
			MgrSingleton<PageManager>.instance.PushLoadingPage(30);
			LanguageType languageType = MgrSingleton<LanguageController>.instance.GetLanguageType();

			GetNoticeRequest request = new GetNoticeRequest {
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = languageType,				
				ChannelID = Const.ChannelID,
				VersionID = "1.0.0",
				Platform = (int)Const.Platform
			};				
			byte[] data = HttpsUtil.PackEvenlope(request);
			UCSS.HTTP.PostBytesDetail (HttpsUtil.PreUrl + noticeListUrl, data, HttpsUtil.HEARD_HTTPS, GetNoticeRequestCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
		}

		private List<NoticeItem> notices = new List<NoticeItem>();

		public List<NoticeItem> Notices{ get{ return notices; } }

		void GetNoticeRequestCallback(byte[] data, string transactionId)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();

			GetNoticeResponse GetNoticeRes = ProtobufConvert.DeserializeObjectByte<GetNoticeResponse>(data, false);

			// A failed deserialization returns after popping the loading page, which leaves
			// notices and the popup manager's notice status unchanged.
			if (GetNoticeRes == null)
			{
				CustomDebug.DebugLogErrorFormat("{0} - response of GetNoticeRequestCallback is null.", new object[] { DateTime.Now });
				return;
			}

			notices.Clear();
			foreach (NoticeItem notice in GetNoticeRes.Notices) {
				notices.Add (notice);
			}

			// Only a non-empty list marks notices as shown, which stops GetHomeActivity from
			// asking again. It also queues the notice page under the fixed value 6.
			if (notices.Count > 0) {
				isShowedNotice = true;
				MgrSingleton<DRAROVOHomePopupManager>.instance.AddPushPageToMap (6f, "ServerNoticePage");
			}
			// Notice status is reported for empty lists too, and CheckPushPage runs in either
			// case.
			MgrSingleton<DRAROVOHomePopupManager>.instance.SetSetverNoticeData (true);
			MgrSingleton<DRAROVOHomePopupManager>.instance.CheckPushPage ();
		}

		public void GetNoticeByID(int noticeID)
		{
			MgrSingleton<PageManager>.instance.PushLoadingPage(30);
			LanguageType languageType = MgrSingleton<LanguageController>.instance.GetLanguageType();

			GetNoticeByIDRequest request = new GetNoticeByIDRequest {
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Language = languageType,
				NoticeID = noticeID
			};				
			byte[] data = HttpsUtil.PackEvenlope(request);
			UCSS.HTTP.PostBytesDetail (HttpsUtil.GetNoticeByID, data, HttpsUtil.HEARD_HTTPS, GetNoticeByIDCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
		}

		void GetNoticeByIDCallback(byte[] data, string transactionId)
		{
			MgrSingleton<PageManager>.instance.PopLoadingPage();

			GetNoticeByIDResponse GetNoticeRes = ProtobufConvert.DeserializeObjectByte<GetNoticeByIDResponse>(data, false);

			if (GetNoticeRes == null)
			{
				CustomDebug.DebugLogErrorFormat("{0} - response of GetNoticeRequestCallback is null.", new object[] { DateTime.Now });
				return;
			}

			// Replaces the list fetched by RequestGetNoticeRequest with just this notice, so
			// Notices then holds one item. The page is created and pushed at once instead of going
			// through the popup queue.
			notices.Clear();
			notices.Add(GetNoticeRes.Notice);

			if (notices.Count > 0) {
				MgrSingleton<PageManager>.instance.CreatePageByPrefab<ServerNoticePage>("ServerNoticePage", true, false);
				MgrSingleton<PageManager>.instance.pushPage("ServerNoticePage");
			}
		}
	}
}
