/*
 * Shows a server shutdown notice and quits the application when it is closed. The static ShowPage
 * creates the page from its prefab, stores the title and content with SetContentText, and then
 * pushes it. onEnter only copies those stored strings into the two Text components, so the text
 * must be set before the page is entered. Closing pops the page, calls Application.Quit, and
 * schedules the onComplete callback.
 */
using System.Collections.Generic;
using UnityEngine;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// 服务器关服公告
    /// </summary>
    [XLua.Hotfix]
    public class ServerShutDowniNoticePage : BasePage
    {

        private Text contentText;
        private Text titleText;
        private string strContent;
        private string strTitle;
        public static LinkedList<NoticeItem> noticesList = new LinkedList<NoticeItem>();
        NoticeItem curNoticeItem;

        public ServerShutDowniNoticePage()
        {

        }

        public override void onInit()
        {
        }

        public override void onEnter()
        {
            RegClickEvent("OnClose", OnClose);

            contentText = getVar<Text>("contentText");
            titleText = getVar<Text>("titleText");
            contentText.text = strContent;
            titleText.text = strTitle;
        }


        /// <summary>
        /// The strings are only stored here; they reach the UI in onEnter, so a call made after the
        /// page has been entered does not change the visible text.
        /// </summary>
        public void SetContentText(string title,string content)
        {
            strContent = content;
            strTitle = title;
        }



        void OnClose()
        {
            // The page is popped before quitting. Application.Quit is ignored inside the Unity
            // editor, so there the app keeps running without the page.
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            // 退出游戏
            Application.Quit();
            MgrSingleton<PageManager>.instance.DelayCall(onComplete);
        }

        void onComplete()
        {

        }

        
        public static void ShowPage(string title, string maintenanceNotice)
        {
            ServerShutDowniNoticePage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ServerShutDowniNoticePage>("ServerShutDowniNoticePage");
            page.SetContentText(title, maintenanceNotice);
            MgrSingleton<PageManager>.instance.pushPage("ServerShutDowniNoticePage");
        }

    }
}
