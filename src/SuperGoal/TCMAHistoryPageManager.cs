/*
 * Holds the latest message and notification lists plus a last-read time for the history page, and
 * asks that page to refresh whenever the lists are replaced.
 */
using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class TCMAHistoryPageManager : MgrSingleton<TCMAHistoryPageManager>
    {
        public DateTime LastReadTime
        {
            get { return lastReadTime; }
        }
        public List<UserTransaction> MyMessages
        {
            get { return myMessages; }
        }
        public List<UserTransaction> Notifications
        {
            get { return notifications; }
        }

        //保存上次阅读时间
        DateTime lastReadTime;
        //保存我的消息列表
        List<UserTransaction> myMessages;
        //保存通知列表
        List<UserTransaction> notifications;

        /// <summary>
        /// 更新消息
        /// </summary>
        /// <param name="myMessages">我的消息列表.</param>
        /// <param name="notifications">通知列表.</param>
        public void UpdateMessage(List<UserTransaction> myMessages, List<UserTransaction> notifications)
        {
            // The list references are stored as given, so later changes by the caller show through
            // MyMessages and Notifications.
            this.myMessages = myMessages;
            this.notifications = notifications;
            // The refresh runs after both fields are set, so the page sees the new lists.
            MgrSingleton<PageManager>.instance.refreshPage("AHistoryPage", "RefreshMessages");
        }

        /// <summary>
        /// 更新最新阅读时间
        /// </summary>
        /// <param name="readTime">Read time.</param>
        public void UpdateReadtime(DateTime readTime)
        {
            // Kept only in memory; it holds DateTime's default until first set.
            this.lastReadTime = readTime;
        }
    }
}
