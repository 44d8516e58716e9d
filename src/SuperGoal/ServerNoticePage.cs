/*
 * Shows server notices one at a time in a popup, taking them from a queue filled with
 * ActivityManager.Notices when the page is entered. Each close plays a shrink and a reverse colour
 * tween, then after a short delay shows the next notice or pops the page. When the queue is empty
 * at that point, the page pops itself and asks the home popup manager to check for further pages.
 */
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine.UI;


namespace SuperGoal
{
    using UnityEngine;
    using System.Collections.Generic;


    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class ServerNoticePage : BasePage
    {
        private Text contentText;
        private Text titileText;
        private NoticeItem curNoticeItem;
        GameObject OutBound;
        /// <summary>
        /// Static, so every instance shares this queue and it keeps its contents between page
        /// visits; notices from each onEnter are appended behind any that remain.
        /// </summary>
        public static LinkedList<NoticeItem> noticesList = new LinkedList<NoticeItem>();

        public DOTweenAnimation openScale;
        DOTweenAnimation openColor;

        public override void onInit()
        {

        }

        public override void onEnter()
        {
            RegClickEvent("OnClose", OnClose,0.8f);
            // The queue is filled before the text and tween fields are looked up, and DelayReOpen,
            // which needs all of them, runs last.
            SetContentList(MgrSingleton<ActivityManager>.instance.Notices);
            titileText = getVar<Text>("titileText");
            contentText = getVar<Text>("contentText");
            OutBound = getVarNode("OutBound");
            openScale = OutBound.GetComponent<DOTweenAnimation>();
            openColor = getVarNode("ServerShotDowniNoticePage").GetComponent<DOTweenAnimation>();
            DelayReOpen();
        }

        void SetContentText(string content)
        {
            contentText.text = content;
        }
        void SetContentList(List<NoticeItem> _noticesList)
        {
            for (int i = 0;i< _noticesList.Count; i++)
            {
                noticesList.AddLast(_noticesList[i]);
            }
        }
        void OnClose()
        {
            onComplete();
        }
        /// <summary>
        /// Shows the head of the queue and removes it, then replays the open tweens; with an empty
        /// queue it changes nothing.
        /// </summary>
        void DelayReOpen()
        {

            if (noticesList.Count > 0)
            {
                curNoticeItem = noticesList.First.Value;
                contentText.text = curNoticeItem.Content;
                titileText.text = curNoticeItem.Title;
                noticesList.RemoveFirst();
                openScale.DORestart();
                openColor.DOPlayForward();
            }
        }
        /// <summary>
        /// The 0.35 s delay is slightly longer than the 0.3 s shrink, so the next notice or the
        /// page close happens only after the popup has visibly closed.
        /// </summary>
        void onComplete()
        {
            if (noticesList.Count > 0)
            {
                OutBound.transform.localScale = Vector3.one;
                OutBound.transform.DOScale(0, 0.3f).SetEase(Ease.InQuad);
                MgrSingleton<PageManager>.instance.DelayCall(DelayReOpen, 0.35f);
                openColor.DOPlayBackwards();
            }
            else
            {

                OutBound.transform.localScale = Vector3.one;
                OutBound.transform.DOScale(0, 0.3f).SetEase(Ease.InQuad);
                openColor.DOPlayBackwards();
                MgrSingleton<PageManager>.instance.DelayCall(CloseThisPage, 0.35f);
            }
        }
        /// <summary>
        /// Pops this page by its own name and then asks the home popup manager to continue its
        /// popup count check.
        /// </summary>
        void CloseThisPage()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
        }
    }
}
