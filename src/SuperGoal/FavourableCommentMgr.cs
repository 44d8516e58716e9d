/*
 * Decides whether to show a rate-the-app prompt and keeps the outcome in PlayerPrefs.
 * RecordFirstLuncherTime stores a first-launch stamp once. ShowCommentDialog reads the stored
 * count and last prompt time, then either opens CommentPage with cached confirm and decline
 * delegates or reports false through the caller's callback at once. Confirming raises the count
 * and calls openAppMarket on UnityActivity.current with the app identifier.
 */
using System;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    /**
     * 好评控制器类
     */
    [Hotfix(HotfixFlag.Stateless)]
    public class FavourableCommentMgr
    {
        private static bool isComment = false;
        //第一次打开时间
        private static long firstLauncheTime = 0;
        //最后一次好评时间
        private static long lastCommentTime = 0;
        //是否进行过好评
        private static int isCommented = 0;
        /// <summary>
        /// Overwritten on every ShowCommentDialog call, so only the latest caller is reported to.
        /// </summary>
        private static Action<bool> mCommentCallback;

        //可以好评的时间间隙
        private static long CAN_COMMENTI_LOST_TIME = 7 * 24 * 60 * 60 * 1000;
        //最多好评次数
        private static int MAX_COMMENT_TIMES = 1;


        /// <summary>
        /// 第一次运行时记录第一次时间
        /// </summary>
        public static void RecordFirstLuncherTime()
        {
            string firstLunchTime = PlayerPrefs.GetString("strFirstLaunchTime");
            // A new stamp is written only when the key is absent or empty, so later launches keep
            // the first value.
            if (string.IsNullOrEmpty(firstLunchTime))
            {
                firstLauncheTime = common.DateTimeToLong(DateTime.UtcNow);
                PlayerPrefs.SetString("strFirstLaunchTime", firstLauncheTime.ToString());
            }
            else
            {
                // Int64.Parse throws a FormatException if the stored text is not a whole number.
                firstLauncheTime = Int64.Parse(firstLunchTime);
            }
        }

        private static Action bcp;
        private static Action bcq;

        /// <summary>
        /// 弹出好评窗口
        /// </summary>
        public static void ShowCommentDialog(Action<bool> succ)
        {
            mCommentCallback = succ;
            CustomDebug.DebugLog("---FavourableCommentMgr Comment");
            int commentedTimes = PlayerPrefs.GetInt("isCommented", 0);
            string lastTime = PlayerPrefs.GetString("lastCommentTime", "0");
            // The default "0" means a never-prompted player's gap equals the current timestamp
            // itself.
            lastCommentTime = Int64.Parse(lastTime);
            if (!MgrSingleton<GeneralDataManager>.instance.IsReviewAvailable)
            {
                notComment();
                return;
            }
            long currentTime = common.DateTimeToLong(DateTime.UtcNow);
            // All three must hold, e.g. count 0 (below 1), last prompt more than 604,800,000 units
            // ago, and user level 3 or higher; any failure goes to notComment.
            if (commentedTimes < MAX_COMMENT_TIMES && ((currentTime - lastCommentTime) > CAN_COMMENTI_LOST_TIME) && MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.UserLevel >= 3)
            {
                // The timestamp is saved before the page opens, so declining also restarts the
                // waiting period.
                lastCommentTime = common.DateTimeToLong(DateTime.UtcNow);
                PlayerPrefs.SetString("lastCommentTime", lastCommentTime.ToString());
                // Both delegates are created once and reused on later calls.
                if (bcp == null)
                    bcp = confirmComment;
                Action confirm = bcp;
                if (bcq == null)
                    bcq = notComment;
                CommentPage.Show(confirm, bcq);
            }
            else
            {
                notComment();
            }
        }



        /// <summary>
        /// 确定好评，弹出应用商店
        /// </summary>
        private static void confirmComment()
        {
            // Raises the in-memory field, which starts at 0, and writes it to the same key
            // ShowCommentDialog reads as the count.
            isCommented++;
            PlayerPrefs.SetInt("isCommented", isCommented);
            platformGotoStore();
        }

        /// <summary>
        /// 不评论
        /// </summary>
        private static void notComment()
        {
            // Callers only ever receive false here; confirmComment does not invoke the callback.
            if (mCommentCallback != null)
            {
                mCommentCallback(false);
            }
        }

        /// <summary>
        /// 跳转应用商场
        /// </summary>
        private static void platformGotoStore()
        {
            // Any exception from the platform call is logged and swallowed, so the caller carries
            // on.
            try
            {
                UnityActivity.current.Call("openAppMarket", new object[] { UnityEngine.Application.identifier });
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }
        }
    }
}
