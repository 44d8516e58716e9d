using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The inbox (HomePage "OnInbox"): the letters stored by DRAROVOInboxPageManager in two tabs,
    /// "my messages" (private letters) and "notifications" (public letters), newest first, one
    /// InboxContentBar row each in the InboxContainer list; a row opens InboxItemDetailedPage. The
    /// rows share their InboxItemContent with the letter page, and the read and claim states the user
    /// changes are saved back to the inbox file when the page closes.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class InboxPage : BasePage
    {
        private InboxSVController inboxSVController;
        private GameObject container;

        private List<InboxItemContent> myMessageItems = new List<InboxItemContent>();
        private List<InboxItemContent> notificationItems = new List<InboxItemContent>();
        /// <summary>
        /// True while the "my messages" tab is shown.
        /// </summary>
        private bool isShowingMyMessages = true;

        private Dictionary<string, Action> _refreshActions = new Dictionary<string, Action>();

        public InboxPage()
        {
        }

        void _addRefreshAction(string tag, Action funcCallback)
        {
            if (_refreshActions.ContainsKey(tag))
            {
                return;
            }
            _refreshActions.Add(tag, funcCallback);
        }

        public override void onInit()
        {
            RegClickEvent("onClose", OnClose, 2f);
            RegClickEvent("onMyMessages", OnMyMessages, 0f);
            RegClickEvent("onNotifications", OnNotifications, 0f);

            RegPageEvent("refreshShownInbox", RefreshShownInbox);

            _addRefreshAction("RefreshMessages", RefreshMessages);
            _addRefreshAction("refreshReadMsg", RefreshReadFlags);
            _addRefreshAction("deleteSpecifiedMsg", RefreshMessages);
            _addRefreshAction("showInboxPage", ShowInboxPage);
            _addRefreshAction("hideInboxPage", HideInboxPage);
            _addRefreshAction("closePage", OnClose);
        }

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            // A letter's "go to match" asks for the match list, which opens while the inbox is open.
            MgrSingleton<SoloMatchListManager>.instance.IsInInboxPage = true;
            container = getVarNode("Container");
            inboxSVController = getVarNode("InboxContainer").GetComponent<InboxSVController>();
            container.SetActive(true);
            isShowingMyMessages = true;
            RefreshMessages();
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            MgrSingleton<SoloMatchListManager>.instance.IsInInboxPage = false;
            SaveLetterStates();
            UnRegClickAllEvent();
            UnRegPageAllEvent();
            _refreshActions.Clear();
            base.onExit();
        }

        public void onReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg != eUIMessage.UMSG_PAGE_REFRESH || msgParams == null || msgParams.Length <= 1)
            {
                return;
            }
            // Refreshes are sent to every page; only those named "InboxPage" are taken.
            var pageName = msgParams[0] as string;
            var action = msgParams[1] as string;
            if (pageName != mPageName || string.IsNullOrEmpty(action))
            {
                return;
            }
            Action refreshAction;
            if (_refreshActions.TryGetValue(action, out refreshAction))
            {
                refreshAction();
            }
        }

        /// <summary>
        /// Rebuilds both tabs from the stored letters and shows the current tab.
        /// </summary>
        private void RefreshMessages()
        {
            var manager = MgrSingleton<DRAROVOInboxPageManager>.instance;
            myMessageItems = BuildItems(manager.MyMessages);
            notificationItems = BuildItems(manager.Notifications);
            ShowCurrentTab();
            RefreshReadFlags();
        }

        private List<InboxItemContent> BuildItems(List<InboxItem> letters)
        {
            var items = new List<InboxItemContent>();
            if (letters != null)
            {
                for (int i = 0; i < letters.Count; i++)
                {
                    items.Add(new InboxItemContent(letters[i]));
                }
            }
            // Newest first, e.g. letters of the 3rd, 5th and 4th show as 5th, 4th, 3rd.
            items.Sort((a, b) => b.CreatedTime.CompareTo(a.CreatedTime));
            return items;
        }

        private void ShowCurrentTab()
        {
            var items = isShowingMyMessages ? myMessageItems : notificationItems;
            common.setNodesVisible(this, new Dictionary<string, bool>()
            {
                {"MyMessagesSelected", isShowingMyMessages},
                {"NotificationsSelected", !isShowingMyMessages},
                {"EmptyDataContent", items.Count == 0},
            });
            inboxSVController.clearData();
            inboxSVController.PushData(items);
            inboxSVController.refresh();
        }

        /// <summary>
        /// The tabs' red points follow the manager's unread flags of each letter type.
        /// </summary>
        private void RefreshReadFlags()
        {
            var manager = MgrSingleton<DRAROVOInboxPageManager>.instance;
            common.setNodesVisible(this, new Dictionary<string, bool>()
            {
                {"MyMessagesRedPoint", manager.HasUnreadPrivate},
                {"NotificationsRedPoint", manager.HasUnreadPublic},
            });
        }

        /// <summary>
        /// From InboxItemDetailedPage: the letter shown was read or its reward claimed; its row
        /// shows the new state.
        /// </summary>
        private void RefreshShownInbox(params object[] mParams)
        {
            if (mParams == null || mParams.Length == 0)
            {
                return;
            }
            var item = mParams[0] as InboxItemContent;
            if (item == null)
            {
                return;
            }
            inboxSVController.RefreshInboxContent(item);
            var manager = MgrSingleton<DRAROVOInboxPageManager>.instance;
            // The stored letter keeps the claim too, so the tab shows it when the inbox reopens.
            var letters = item.MsgType == InboxMessageType.Private ? manager.MyMessages : manager.Notifications;
            for (int i = 0; i < letters.Count; i++)
            {
                if (letters[i].MsgID == item.MsgId)
                {
                    letters[i].HasRead = item.HasRead;
                    letters[i].RewardClaimStatus = item.RewardClaimStatus;
                }
            }
            manager.SetMsgRead(item.MsgId, item.MsgType);
        }

        /// <summary>
        /// Writes the tabs' letters (with their read and claim states) back to the inbox file.
        /// </summary>
        private void SaveLetterStates()
        {
            if (myMessageItems.Count == 0 && notificationItems.Count == 0)
            {
                return;
            }
            MgrSingleton<DRAROVOInboxPageManager>.instance.UpdateSavedData(myMessageItems, notificationItems);
        }

        private void OnMyMessages()
        {
            if (isShowingMyMessages)
            {
                return;
            }
            isShowingMyMessages = true;
            ShowCurrentTab();
        }

        private void OnNotifications()
        {
            if (!isShowingMyMessages)
            {
                return;
            }
            isShowingMyMessages = false;
            ShowCurrentTab();
        }

        /// <summary>
        /// A letter's "go to match" opens the match or tournament list over the inbox, which hides
        /// the inbox until that list closes.
        /// </summary>
        private void ShowInboxPage()
        {
            container.SetActive(true);
        }

        private void HideInboxPage()
        {
            container.SetActive(false);
        }

        private void OnClose()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
