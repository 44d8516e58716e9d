using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using Ucss;

namespace SuperGoal
{
    /// <summary>
    /// The server's status of each home-page module (open, closed, in development, corner badge),
    /// fetched when the home page resumes; the home page's buttons show it.
    /// </summary>
    public class HomePageIconMgr : Singleton<HomePageIconMgr>
    {
        private const string remindInfosUrl = "/api/notice/remind/infos";

        private Dictionary<AppModule, RemindInfo> remindInfoMap = new Dictionary<AppModule, RemindInfo>();

        public override void Init()
        {
        }

        internal void requirData()
        {
            GetRemindInfosRequest request = new GetRemindInfosRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
            };
            byte[] data = HttpsUtil.PackEvenlope(request);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.MakeUrl(remindInfosUrl), data, HttpsUtil.HEARD_HTTPS, GetRemindInfosCallback, OnHTTPError, OnHTTPTimeOut);
        }

        private void GetRemindInfosCallback(byte[] data, string transactionId)
        {
            GetRemindInfosResponse response = ProtobufConvert.DeserializeObjectByte<GetRemindInfosResponse>(data);
            if (response == null)
            {
                return;
            }
            remindInfoMap.Clear();
            for (int i = 0; i < response.Infos.Count; i++)
            {
                remindInfoMap[response.Infos[i].AppModule] = response.Infos[i];
            }
            MgrSingleton<PageManager>.instance.sendPageMessage("HomePage", "RefreshButtons");
        }

        /// <summary>
        /// The module's status from the last reply, or null (the button then stays as it is).
        /// </summary>
        public RemindInfo GetServerGameInfo(AppModule module)
        {
            RemindInfo info;
            return remindInfoMap.TryGetValue(module, out info) ? info : null;
        }

        // The icons are a hint: a failed request leaves the buttons as they are, without a prompt.
        private void OnHTTPError(string error, HTTPRequest request)
        {
            CustomDebug.DebugLogError("[HomePageIconMgr] [OnHTTPError] error = " + error);
        }

        private void OnHTTPTimeOut(HTTPRequest request)
        {
            CustomDebug.DebugLogError("[HomePageIconMgr] [OnHTTPTimeOut]");
        }
    }
}
