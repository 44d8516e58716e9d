/*
 * Holds the player's mission and activity-degree state and keeps it in step with the server. Each
 * Request method packs a protobuf request with the user ID and language, posts it over HTTPS and
 * returns at once; the matching callback later parses the reply, stores the result in this
 * singleton's fields and sends a message to the page that shows it. Claiming a growth or daily
 * mission chains into a degree request, whose callback refreshes the activity data and asks
 * TaskPage to check for a level-up. The Clear methods reset separate parts of the state, so
 * callers choose which parts to drop.
 */
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using Ucss;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class MissionsManager : Singleton<MissionsManager>
    {
        /// <summary>
        /// Keyed by mission type, so each type holds at most one tournament mission; a newer
        /// mission of the same type replaces the stored one.
        /// </summary>
        private Dictionary<int, Mission> tournamentMissions = new Dictionary<int, Mission>();
        public Dictionary<int, Mission> TournamentMissions { get { return tournamentMissions; } }

        private List<Mission> dailyMissions = new List<Mission>();
        public List<Mission> DailyMissions { get { return dailyMissions; } }
        private List<Mission> growthMissions = new List<Mission>();
        public List<Mission> GrowthMissions
        {
            get
            {
                return growthMissions;
            }
        }

        /// <summary>
        /// Grows with every successful mission claim and is only emptied by ClearClaimedData.
        /// </summary>
        private List<MissionProp> claimedProp = new List<MissionProp>();
        public List<MissionProp> ClaimedProp
        {
            get
            {
                return claimedProp;
            }
        }

        /// <summary>
        /// Unlike claimedProp, this is replaced with the server's list on each degree claim rather
        /// than appended to.
        /// </summary>
        private List<ActivityDegreeProp> claimedDegreeProp = new List<ActivityDegreeProp>();
        public List<ActivityDegreeProp> ClaimedDegreeProp
        {
            get
            {
                return claimedDegreeProp;
            }
        }

        /// <summary>
        /// Starts as an empty Mission, so the claim callback compares against its default MissionID
        /// until SetCurrentMission is called.
        /// </summary>
        private Mission currentMission = new Mission();
        public Mission CurrentMission
        {

            get
            {
                return currentMission;
            }
        }

        private ActivityDegreeAccount activityDegreeAccount = new ActivityDegreeAccount();
        public ActivityDegreeAccount ActivityDegreeAccount
        {
            get
            {
                return activityDegreeAccount;
            }
        }

        /// <summary>
        /// Kept sorted by DegreeStep ascending; degree claims replace entries in place and so keep
        /// that order.
        /// </summary>
        private List<ActivityDegree> activityDegrees = new List<ActivityDegree>();
        public List<ActivityDegree> ActivityDegrees
        {
            get
            {
                return activityDegrees;
            }
        }
        private int currentMissionLevel;
        public int CurrentMissionLevel
        {
            get
            {
                return currentMissionLevel;
            }
        }

        public void SetCurrentMissionLevel(int level)
        {
            currentMissionLevel = level;
        }

        private bool hasCompletedMissions = false;
        public bool HasCompletedMissions
        {
            get { return hasCompletedMissions; }
        }
        public void SetCurrentMission(Mission mission)
        {
            currentMission = mission;
        }

        /// <summary>
        /// Defaults to true until a caller sets it.
        /// </summary>
        private bool isInDailyMission = true;
        public bool IsInDailyMission
        {
            get { return isInDailyMission; }
            set { isInDailyMission = value; }
        }

        /// <summary>
        /// Uses the same endpoint as RequestGetMissions but routes the reply to the tournament
        /// callback, so results land in tournamentMissions instead of the growth and daily lists.
        /// </summary>
        public void RequestGetTournamentMissions(List<int> missionTypes)
        {
            GetUserMissionsRequest request = new GetUserMissionsRequest();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            request.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            request.MissionType.AddRange(missionTypes);

            byte[] sendData = HttpsUtil.PackEvenlope(request);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.GetMissions, sendData, HttpsUtil.HEARD_HTTPS, GetTournamentMissionsCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }

        private void GetTournamentMissionsCallback(byte[] data, string transactionId)
        {
            GetUserMissionsResponse response = ProtobufConvert.DeserializeObjectByte<GetUserMissionsResponse>(data);
            if (response != null)
            {
                // MissionType and Missions are read as parallel lists: MissionType [3, 5] with
                // Missions [a, b] stores a under key 3 and b under key 5, overwriting earlier
                // entries for those keys and leaving other keys untouched.
                for (int i = 0; i < response.MissionType.Count; i++)
                {
                    tournamentMissions[response.MissionType[i]] = response.Missions[i];
                }
                MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "refreshTournamentMissions");
            }
        }

        /// <param name="missionTypes">1:growth 2:daily</param>
        public void RequestGetMissions(List<int> missionTypes)
        {
            // Following the param note, type 1 fills growthMissions and type 2 fills dailyMissions
            // when the reply arrives; other values are sent but ignored by the callback.
            GetUserMissionsRequest request = new GetUserMissionsRequest();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            request.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            request.MissionType.AddRange(missionTypes);

            byte[] sendData = HttpsUtil.PackEvenlope(request);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.GetMissions, sendData, HttpsUtil.HEARD_HTTPS, GetMissionsRequestCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }

        private void GetMissionsRequestCallback(byte[] data, string transactionId)
        {
            GetUserMissionsResponse response = ProtobufConvert.DeserializeObjectByte<GetUserMissionsResponse>(data);
            if (response != null)
            {
                // Each returned type rebuilds its list by filtering all returned missions: for
                // types [1, 2] and missions of types 1, 2, 2, growth gets one and daily gets two.
                // A type absent from the reply keeps its old list, and since a new list is
                // created, references taken earlier through GrowthMissions or DailyMissions still
                // see the old contents.
                for (int i = 0; i < response.MissionType.Count; i++)
                {
                    if (response.MissionType[i] == 1)
                    {
                        growthMissions = new List<Mission>();
                        growthMissions.AddRange(response.Missions.Where(t => t.MissionType == 1));
                    }
                    else if (response.MissionType[i] == 2)
                    {
                        dailyMissions = new List<Mission>();
                        dailyMissions.AddRange(response.Missions.Where(t => t.MissionType == 2));
                    }
                }

                MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "refreshPage");

            }
            // Runs whether or not the reply parsed, so the loading page is dismissed even on a
            // null response.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
        }

        /// <summary>
        /// 任务领奖
        /// </summary>
        public void RequestClaimMission(int missionID)
        {
            ClaimMissionRequest request = new ClaimMissionRequest();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            request.MissionID = missionID;
            request.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            byte[] sendData = HttpsUtil.PackEvenlope(request);

            UCSS.HTTP.PostBytesDetail(HttpsUtil.ClaimMission, sendData, HttpsUtil.HEARD_HTTPS, GetClaimMissionCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
            // The loading page pushed here is popped first thing in GetClaimMissionCallback.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        private void GetClaimMissionCallback(byte[] data, string transactionId)
        {
            // Popped before parsing so the loading page goes away on both the success and the
            // error path.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            ClaimMissionResponse response = ProtobufConvert.DeserializeObjectByte<ClaimMissionResponse>(data);
            if (response.ErrorCode == 0)
            {
                Account result = response.Account;
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(result);

                claimedProp.AddRange(response.ClaimedProps);
                // Tournament missions are matched by type, since that is the dictionary key, while
                // currentMission is matched by ID; only a type already in the dictionary triggers
                // the tournament list refresh and the reopening of TournamentMissionPage.
                if (tournamentMissions.ContainsKey(response.Mission.MissionType))
                {
                    tournamentMissions[response.Mission.MissionType] = response.Mission;
                    if (currentMission.MissionID == response.MissionID)
                    {
                        currentMission = response.Mission;
                    }
                    MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "refreshTournamentMissions");
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<TournamentMissionPage>("TournamentMissionPage", false, true);
                    MgrSingleton<PageManager>.instance.pushPage("TournamentMissionPage");
                }

                // A claimed growth or daily mission replaces the entry with the same MissionID in
                // its list; each match also tells TaskPage the claim succeeded and requests
                // degrees with ID 0, whose callback refreshes the activity data. A mission matched
                // in neither list changes nothing here beyond the account and claimed props.
                if (response.Mission.MissionType == 1)
                {
                    for (int i = 0; i < growthMissions.Count; i++)
                    {
                        if (growthMissions[i].MissionID == response.Mission.MissionID)
                        {
                            growthMissions[i] = response.Mission;
                            MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "receiveSuccess");
                            RequestGetDegrees(0);
                        }
                    }
                }
                else if (response.Mission.MissionType == 2)
                {
                    for (int i = 0; i < dailyMissions.Count; i++)
                    {
                        if (dailyMissions[i].MissionID == response.Mission.MissionID)
                        {
                            dailyMissions[i] = response.Mission;
                            MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "receiveSuccess");
                            RequestGetDegrees(0);
                        }
                    }

                }
            }
            else
            {
                // On failure the tournament mission page is popped and the error code goes to
                // ErrorCodeManager; account and mission state stay as they were.
                MgrSingleton<PageManager>.instance.popPage("TournamentMissionPage");
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode);
            }
        }
        /// <summary>
        /// 活跃度等级数据
        /// </summary>
        public void RequestGetDegrees(int degreeId)
        {
            GetUserActivityDegreeRequest request = new GetUserActivityDegreeRequest();
            request.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            request.DegreeID = degreeId;
            byte[] sendData = HttpsUtil.PackEvenlope(request);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.GetDegrees, sendData, HttpsUtil.HEARD_HTTPS, GetDegreesCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }

        private void GetDegreesCallback(byte[] data, string transactionId)
        {
            GetUserActivityDegreeResponse response = ProtobufConvert.DeserializeObjectByte<GetUserActivityDegreeResponse>(data);
            if (response != null)
            {
                activityDegreeAccount = response.DegreeAccount;
                // Degrees are stored sorted by DegreeStep, so steps 3, 1, 2 from the server become
                // 1, 2, 3.
                activityDegrees = response.Degrees.OrderBy(t => t.DegreeStep).ToList();
                MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "refreshActivity");
            }

            // Sent even when the reply did not parse, so TaskPage checks for a level-up after
            // every degree request.
            MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "checkLevelUp");
        }

        /// <summary>
        /// 领活跃度奖励请求
        /// </summary>
        public void RequestClaimDegree(int degreeID)
        {
            ClaimActivityDegreeRequest request = new ClaimActivityDegreeRequest();
            request.DegreeID = degreeID;
            request.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            byte[] sendData = HttpsUtil.PackEvenlope(request);

            UCSS.HTTP.PostBytesDetail(HttpsUtil.ClaimDegree, sendData, HttpsUtil.HEARD_HTTPS, GetClaimDegreeCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        private void GetClaimDegreeCallback(byte[] data, string transactionId)
        {
            // As with mission claims, the loading page from RequestClaimDegree is removed before
            // the reply is checked.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            ClaimActivityDegreeResponse response = ProtobufConvert.DeserializeObjectByte<ClaimActivityDegreeResponse>(data);
            if (response.ErrorCode == 0)
            {
                Account result = response.Account;
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(result);

                activityDegreeAccount = response.DegreeAccount;
                claimedDegreeProp = response.ClaimedProps;
                // The claimed degree replaces the entry with the same DegreeID in place, so the
                // list keeps its DegreeStep order; if no entry matches, the list is left
                // unchanged.
                for (int i = 0; i < activityDegrees.Count; i++)
                {
                    if (activityDegrees[i].DegreeID == response.DegreeID)
                    {
                        activityDegrees[i] = response.Degree;
                    }
                }
                MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "receiveActivityDegreeSuccess");
            }
            else
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode);
            }
        }


        /// <summary>
        /// Sends two independent requests: a daily mission fetch (type 2) that refreshes TaskPage,
        /// and the completed-mission hint that refreshes HomePage; their callbacks may arrive in
        /// either order.
        /// </summary>
        public void GetMissionsHint()
        {
            List<int> requestList = new List<int>() { 2 };
            RequestGetMissions(requestList);

            GetCompletedMissionHintRequest request = new GetCompletedMissionHintRequest()
            { UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID };

            byte[] sendData = HttpsUtil.PackEvenlope(request);

            UCSS.HTTP.PostBytesDetail(HttpsUtil.GetMissionsHint, sendData, HttpsUtil.HEARD_HTTPS, GetMissionsHintCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);

        }

        private void GetMissionsHintCallback(byte[] data, string transactionId)
        {
            GetCompletedMissionHintResponse response = ProtobufConvert.DeserializeObjectByte<GetCompletedMissionHintResponse>(data);
            if (response != null)
            {
                hasCompletedMissions = response.HasCompletedMissions;
                MgrSingleton<PageManager>.instance.sendPageMessage("HomePage", "refreshMassionHint");
            }
        }

        /// <summary>
        /// The result is the direct cast of num, so any integer maps to a MissionStatus, including
        /// values with no named member.
        /// </summary>
        public MissionStatus GetMissionStatus(int num)
        {
            MissionStatus missionStatus;
            missionStatus = MissionStatus.NotFinished;
            missionStatus = (MissionStatus)num;
            return missionStatus;
        }
        /// <summary>
        /// Converts the same way as GetMissionStatus, by a direct cast to DegreeStatus.
        /// </summary>
        public DegreeStatus GetDegreeStatus(int num)
        {
            DegreeStatus degreeStatus;
            degreeStatus = DegreeStatus.NotFinished;
            degreeStatus = (DegreeStatus)num;
            return degreeStatus;
        }

        /// <summary>
        /// Resets only the current mission and the growth and daily lists; tournament missions and
        /// claimed props have separate Clear methods, and degree data, the mission level and the
        /// hint flag are not reset here.
        /// </summary>
        public void ClearData()
        {
            currentMission = new Mission();
            dailyMissions.Clear();
            growthMissions.Clear();
        }
        public void ClearTournamentData()
        {
            tournamentMissions.Clear();
        }
        /// <summary>
        /// Empties both claimed lists in place; for claimedDegreeProp that is the list object taken
        /// from the last degree claim reply.
        /// </summary>
        public void ClearClaimedData()
        {
            claimedDegreeProp.Clear();
            claimedProp.Clear();
        }
    }

}
