using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using Ucss;
using Umeng;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// GeneralData Manager Service
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class GeneralDataManager : MgrSingleton<GeneralDataManager>
    {
        #region general data
        /// <summary>
        /// Is Slot Open
        /// </summary>
        public bool IsSlotAvailable
        {
            get { return isSlotAvailable; }
        }

        /// <summary>
        /// Is Mall Open
        /// </summary>
        public bool IsMallAvailable
        {
            get { return isMallAvailable; }
        }

        /// <summary>
        /// Is Review Open
        /// </summary>
        public bool IsReviewAvailable
        {
            get { return isReviewAvailable; }
        }

        /// <summary>
        /// Is Player Tutorial Open
        /// </summary>
        public bool IsNewPlayerTutorialAvailable
        {
            get { return isNewPlayerTutorialAvailable; }
        }

        /// <summary>
        /// withTimeSpanOfTheServer
        /// </summary>
        public TimeSpan WithTimeSpanOfTheServer
        {
            get { return withTimeSpanOfTheServer; }
        }

        /// <summary>
        /// 获取MetaData数据是否就绪
        /// </summary>
        public bool IsGeneralDataReady
        {
            get { return isGeneralDataReady; }
        }

        // Record Last Login Time
        private DateTime lastLoginTime = DateTime.UtcNow.AddHours(-1);

        // Record Last Login Time
        public DateTime LastLoginTime
        {
            get
            {
                // The key is the current UserID plus "LastLoginTime", so players on one device
                // keep separate values. The stored text is the long from DateTimeToLong.
                string timeString = PlayerPrefs.GetString(
                    MgrSingleton<DRAROVOUserManager>.instance.UserID + "LastLoginTime", string.Empty);
                if (string.IsNullOrEmpty(timeString))
                {
                    // With nothing saved, this falls back to one hour before now, like the field
                    // initializer. It is recomputed on every read, so the fallback moves with the
                    // clock.
                    this.lastLoginTime = DateTime.UtcNow.AddHours(-1);
                }
                else
                {
                    // long.Parse throws if the stored text is not a whole number within long
                    // range. In this code only SetLastLoginTime writes this key.
                    lastLoginTime = common.LongToDateTime(long.Parse(timeString));
                }

                return lastLoginTime;
            }
        }

        // Record Last Get Data Time
        private DateTime lastGetDataTime = DateTime.UtcNow.AddHours(-1);

        // Record Last Get Data Time
        public DateTime LastGetDataTime
        {
            get { return lastGetDataTime; }
        }

        // Activity Popup Page State
        private bool isShowActivityPopupPage = false;

        // Is Activity Popup Page Already Show
        public bool IsShowActivityPopupPage
        {
            get { return isShowActivityPopupPage; }
        }

        // GeneralDataState
        private bool isGeneralDataReady = false;

        // Is The View State of Slot open
        private bool isSlotAvailable = false;

        // Is The View State of Mall open
        private bool isMallAvailable = false;

        // Is The View State of Review open
        private bool isReviewAvailable = false;

        // Is The View State of New Player Tutorial
        private bool isNewPlayerTutorialAvailable = false;

        // Is The View State of Christmas Activity
        private bool isInChristmasActivity = false;

        // Is The View State of Promotion Activity
        private bool isAutoPopupPromotionPage = false;

        /// <summary>
        /// Is In Christmas Activity
        /// </summary>
        public bool IsInChristmasActivity
        {
            get { return isInChristmasActivity; }
        }

        /// <summary>
        /// Is Auto Popup Promotion Page
        /// </summary>
        public bool IsAutoPopupPromotionPage
        {
            get { return isAutoPopupPromotionPage; }
        }

        // Time Got From the Server
        private DateTime serverTime;

        // Time With Time Span
        private TimeSpan withTimeSpanOfTheServer = TimeSpan.Zero;
        #endregion

        #region Connection

        /// <summary>
        /// Initial Data Status
        /// </summary>
        public void InitializeDataStatus()
        {
            // This clears only the ready flag. The switches and the server offset keep their old
            // values until the next HandleMetaData.
            isGeneralDataReady = false;
        }

        /// <summary>
        /// Set Activity Page State
        /// </summary>
        /// <param name="value">Value State</param>
        public void SetIsShowActivityPopupPage(bool value)
        {
            this.isShowActivityPopupPage = value;
        }

        /// <summary>
        /// Set Last Login Time
        /// </summary>
        /// <param name="time">Last Login Time</param>
        public void SetLastLoginTime(DateTime time)
        {
            lastLoginTime = time;
            // This must round-trip with common.LongToDateTime in the LastLoginTime getter, or the
            // saved time reads back wrong.
            long timeAmount = common.DateTimeToLong(time);

            // The value is saved under the current UserID. Call this only after the user ID is
            // known, or the value lands under another key.
            PlayerPrefs.SetString(
                MgrSingleton<DRAROVOUserManager>.instance.UserID + "LastLoginTime", timeAmount.ToString());
        }

        /// <summary>
        /// Set Last Get Data Time
        /// </summary>
        /// <param name="time">Last Get Data Time</param>
        public void SetLastGetDataTime(DateTime time)
        {
            lastGetDataTime = time;
        }

        /// <summary>
        /// Request For MetaData
        /// </summary>
        public void RequestForMetaData()
        {
            GetMetaDataMessageRequest request = new GetMetaDataMessageRequest();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            request.VersionID = "1.0.0";

            // The reply comes back asynchronously, and HandleMetaData fills the switches and the
            // offset.
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
        }

        /// <summary>
        /// Handle MetaData
        /// </summary>
        /// <param name="response">MetaData Reponse</param>
        public void HandleMetaData(GetMetaDataMessageResponse response)
        {
            // response.MetaData is used without a null check. A response without MetaData throws
            // here, before any field changes.
            isSlotAvailable = response.MetaData.SlotMachineAvailable;
            isMallAvailable = response.MetaData.MallAvailable;
            isReviewAvailable = response.MetaData.ReviewAvailable;
            isNewPlayerTutorialAvailable = response.MetaData.NewPlayerTutorialAvailable;
            isInChristmasActivity = response.MetaData.ChristmasAvailable;
            isAutoPopupPromotionPage = response.MetaData.PromotionAvailable;

            serverTime = common.LongToDateTime(response.MetaData.ServerDateTime);
            // Offset is device UTC minus server time, so it is positive when the device clock runs
            // ahead. Example: device 12:00:05, server 12:00:00 gives +5 s, and DateTime.UtcNow
            // minus the offset gives an estimate of server time.
            withTimeSpanOfTheServer = DateTime.UtcNow - serverTime;

            // The ready flag is set last, so a reader that sees it true also sees every switch and
            // the offset already updated from this response.
            isGeneralDataReady = true;
        }

        /// <summary>
        /// Register Device
        /// </summary>
        public void RegisterDevice()
        {
            RegisterDeviceRequest request = new RegisterDeviceRequest();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            // Every runtime other than iPhone, including the editor, reports the Google platform.
            var platform = ClientPlatform.ClientPlatform_Google;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                platform = ClientPlatform.ClientPlatform_Apple;
            }
            request.Platform = platform;
            string deviceToken = GetDeviceToken();
            CustomDebug.DebugLogFormat("{0} - Send Device Token: UserId: {1} - Platform: {2} - Device Token: {3}",
                DateTime.Now, MgrSingleton<DRAROVOUserManager>.instance.UserID, platform, deviceToken);
            // The request is sent only when a token exists. Otherwise only the analytics event
            // records the failure and the server gets nothing.
            if (!string.IsNullOrEmpty(deviceToken))
            {
                request.DeviceToken = deviceToken;
                MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
            }
            else
            {
                Umeng.Analytics.Event("DeviceTokenFail");
            }

        }

        /// <summary>
        /// Handle Register Device
        /// </summary>
        /// <param name="response">Register Device Reponse</param>
        public void HandleRegisterDevice(RegisterDeviceResponse response)
        {
            var res = response.Success;
            if (!res)
            {
                CustomDebug.DebugLogErrorFormat("{0} === register device toke failed, {1}", DateTime.Now, response.DeviceToken);
            }
            else
            {
                CustomDebug.DebugLogFormat("{0} === register device token success, {1}", DateTime.Now, response.DeviceToken);
            }
        }

        /// <summary>
        /// Get Device Token
        /// </summary>
        private string GetDeviceToken()
        {
            var deviceToken = string.Empty;
            try
            {
                CustomDebug.DebugLogFormat("{0} === device token {1}", DateTime.Now, deviceToken);
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.ToString());
            }
            return deviceToken;
        }

        /// <summary>
        /// OnHttpError
        /// </summary>
        private void OnHttpError(string error, string transactionId)
        {
            // An HTTP failure marks general data not ready, so code waiting on IsGeneralDataReady
            // does not go on.
            isGeneralDataReady = false;
            CustomDebug.DebugLogErrorFormat("[DRAROVOLoginManager] [OnHTTPError] error = {0} (transaction [{1}])", error, transactionId);
        }

        /// <summary>
        /// OnHttpTimeOut
        /// </summary>
        private void OnHttpTimeout(string transactionId)
        {
            // A timeout also marks data not ready. Unlike the error handler, it removes the
            // transaction from UCSS.HTTP.
            isGeneralDataReady = false;
            CustomDebug.DebugLogErrorFormat("[DRAROVOLoginManager] [OnHTTPTimeOut] transactionId = {0}", transactionId);
            UCSS.HTTP.RemoveTransaction(transactionId);
        }
        #endregion
    }
}
