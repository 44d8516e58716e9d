/*
 * Chat page that lists messages, sends typed or quick-pick messages, and reacts to refresh
 * requests. onEnter registers the UMSG_PAGE_REFRESH handler, looks up the input field, table view
 * and quick-chat panel, and schedules a scroll to the bottom. onExit removes the handler and hides
 * the chat through ChatPageManager. Button clicks arrive by name in onFunction. Sending builds a
 * ChatMessage and a SendChatMessageRequest from the current user and ChatPageManager's scope, then
 * hands them to WebSocketWorker. Each refresh message picks how the table view updates, then the
 * empty-state placeholder is shown or hidden by message count.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Object = UnityEngine.Object;
namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ChatPage : BasePage
    {
        public User _user;

        public InputField _messageInputField;

        private ChatMessage _myChatMessage;

        private ChatMessage _otherChatMessage;

        private int chatContentCount;

        public TableViewItemsAdapter tableView;
        private GameObject fastMsgBG;
        /// <summary>
        /// Created on the first empty state and reused afterwards; onExit drops the reference.
        /// </summary>
        private GameObject emptyDataContentObj;

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            _messageInputField = getVar<InputField>("ChatMessageInputField");
            tableView = this.getVarNode("MyScrollRect")
                .GetComponent<TableViewItemsAdapter>();
            fastMsgBG = getVarNode("fastMsgBG");
            // The scroll to the bottom is scheduled through ChatPageManager.DelayCall rather than
            // run during onEnter itself.
            ChatPageManager.instance.DelayCall(ScrollToBotton, 1);
        }
        /// <summary>
        /// call when leave this page
        /// </summary>
        public override void onExit()
        {
            ChatPageManager.instance.HideChatPage();
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            EventMgr.instance.RemoveListener(GameEvent.OnInPlayCaseEvent, OnInPlayCaseEvent);
            emptyDataContentObj = null;
        }
        /// <summary>
        /// The first call instantiates the placeholder prefab under the table view and runs
        /// language text replacement on it; later calls only reactivate it.
        /// </summary>
        public void showEmptyDataUI()
        {
            if (emptyDataContentObj != null)
            {
                emptyDataContentObj.SetActive(true);
                return;
            }

            String resPath = "ui/common/emptyDataContent";
            emptyDataContentObj = GameObject.Instantiate(DRAROVOResourceManager.loadResource<GameObject>(resPath));
            LanguageTextReplace(emptyDataContentObj);
            // Setting Transform.parent keeps the world transform, so scale and position are reset
            // to local defaults afterwards.
            emptyDataContentObj.transform.parent = tableView.transform;
            emptyDataContentObj.transform.localScale = Vector3.one;
            emptyDataContentObj.transform.localPosition = Vector3.zero;
            emptyDataContentObj.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
            emptyDataContentObj.SetActive(true);
        }
        public void hideEmptyDataUI()
        {
            if (emptyDataContentObj != null)
            {
                emptyDataContentObj.SetActive(false);
            }
        }
        void ScrollToBotton()
        {
            tableView.ScrollToBotton();
        }
        private void OnInPlayCaseEvent(GameEvent ge, EventParameter parameter)
        {

        }

        private void showFastChatPanel(bool bShow)
        {
            fastMsgBG.gameObject.SetActive(bShow);
        }

        public override void onFunction(string name)
        {
            if (name == "onClose")
            {
            }
            else if (name == "refreshChatItems")
            {
                tableView.UpdateItems();
            }
            else if (name == "OnFastChatMsg")
            {
                showFastChatPanel(true);
            }
            else if (name == "OnCloseFastMsg")
            {
                showFastChatPanel(false);
            }
            else if (name == "onSendChat")
            {
                var chatText = _messageInputField.text;
                // Whitespace-only input is ignored and left in the field; otherwise the untrimmed
                // text is sent and the field is cleared.
                if (!string.IsNullOrEmpty(chatText.TrimStart().TrimEnd()))
                {
                    SendChatMessage(chatText);
                    _messageInputField.text = string.Empty;
                }
            }
            else if (name == "onBackChat")
            {
                // Asks the page named "MatchPage" to exit; onReceiveMessage only honours this when
                // mPageName matches that name.
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "exitPage");
            }
            else if (name.StartsWith("fastChatItem"))
            {
                // The button name itself, prefixed with "@", is the localization key:
                // "fastChatItem3" looks up "@fastChatItem3".
                showFastChatPanel(false);
                var text = LanguageController.GetString("@" + string.Format("{0}", name));
                SendChatMessage(text);
            }
        }

        /// <summary>
        /// Send chat message
        /// </summary>
        /// <param name="chatText"></param>
        private void SendChatMessage(string chatText)
        {
            /// Chat message object.
            /// Add chat user
            var chatUser = new ChatUser()
            {
                AvatarCustomization = DRAROVOUserManager.instance.UserInfo.AvatarCustomization,
                AvatarID = DRAROVOUserManager.instance.UserInfo.AvatarID,
                UserID = DRAROVOUserManager.instance.UserID,
                NickName = DRAROVOUserManager.instance.NickName
            };

            // Scope and ScopeID come from ChatPageManager and are set on both the message and the
            // request, and Time is the current UTC time converted by common.DateTimeToLong.
            ChatMessage chatMessage = new ChatMessage()
            {
                From = chatUser,
                Scope = ChatPageManager.instance.mScope,
                ScopeID = ChatPageManager.instance.mScopeID,
                Text = chatText,
                Time = common.DateTimeToLong(DateTime.UtcNow)
            };

            SendChatMessageRequest chatMessageRequest = new SendChatMessageRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                Scope = ChatPageManager.instance.mScope,
                ScopeID = ChatPageManager.instance.mScopeID,
                Message = chatMessage,
            };

            // Nothing is added to the local message list here.
            WebSocketWorker.instance.SendRequestAsync(chatMessageRequest, "authorization", false);
        }
        private void refreshChatItems_scrollTo()
        {
            // The result of UpdateAndSmoothScrollToBotton is ignored.
            if (tableView.UpdateAndSmoothScrollToBotton()) { }
        }
        private void checkContent()
        {
            if (ChatPageManager.instance.chatMessageList.Count > 0)
            {
                hideEmptyDataUI();
            }
            else
            {
                showEmptyDataUI();
            }
        }
        public void onReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            switch (msg)
            {
                case eUIMessage.UMSG_PAGE_REFRESH:
                    // Expects [0] to be a page name and [1] an action string; with fewer than two
                    // entries nothing happens, and entries that are not strings become null
                    // through "as".
                    if (msgParams == null || msgParams.Length <= 1)
                        break;
                    var curPageName = msgParams[0] as string;
                    var willDone = msgParams[1] as string;
                    if (willDone == "refreshChatItems")
                    {
                        tableView.UpdateItems();
                        checkContent();
                    }
                    else if (willDone == "refreshChatItems_scrollTo")
                    {
                        refreshChatItems_scrollTo();
                        checkContent();
                    }
                    else if (willDone == "UpdateAndScrollToCurPos")
                    {
                        // Passes ChatPageManager.lastResponseCount to the table view along with
                        // the update request.
                        tableView.UpdateAndScrollToCurPos(ChatPageManager.instance.lastResponseCount);
                        checkContent();
                    }
                    else if (willDone == "ScrollToBotton")
                    {
                        tableView.ScrollToBotton();
                        checkContent();
                    }
                    else if (!string.IsNullOrEmpty(curPageName) && curPageName == mPageName && willDone == "exitPage")
                    {
                        PageManager.instance.popPage(mPageName);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
