/*
 * Subscribing fixes the channel in mScope and mScopeID, empties the list and zeroes the badge,
 * then the subscribe reply triggers a request for up to RecentChatsCount older messages. History
 * replies are inserted at the front, while pushed messages and confirmed sends are appended
 * through _addMessage. Every incoming batch or message is dropped unless its scope and ID match
 * the current channel, and messages with a known nonzero ID are dropped as duplicates.
 * ShowChatPage and HideChatPage switch new messages between redrawing ChatPage and raising the
 * unread count.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// The match page's chat: subscribes to the channel of the match (or of the tournament, in
    /// tournament chat), keeps its messages oldest first, and tells the chat page to redraw. While
    /// the chat page is hidden, new messages count up on the match page's badge.
    /// </summary>
    public class ChatPageManager : MgrSingleton<ChatPageManager>
    {
        /// <summary>
        /// Size of the history request sent once the subscription is confirmed.
        /// </summary>
        private const int RecentChatsCount = 30;

        /// <summary>
        /// The channel last subscribed. Replies and messages are matched against it, and
        /// unsubscribe sends it, so it must stay unchanged until unsubscribing.
        /// </summary>
        public ChatMessageScope mScope = ChatMessageScope.Match;
        public long mScopeID = 0;

        /// <summary>The channel's messages, oldest first (the chat table's rows).</summary>
        public List<ChatMessage> chatMessageList = new List<ChatMessage>();

        /// <summary>How many messages the last history reply added at the top.</summary>
        public int lastResponseCount = 0;

        /// <summary>
        /// Decides whether a new message redraws ChatPage or counts as unread.
        /// </summary>
        private bool isInChatPage = false;
        private int unreadCount = 0;

        public bool IsInChatPage
        {
            get { return isInChatPage; }
        }

        public void RequestSubscribeChatChannel()
        {
            MatchPageManager matchPage = MgrSingleton<MatchPageManager>.instance;
            if (matchPage.mPageChatType == MatchPageManager.MatchPageChatType.TournamentChat)
            {
                mScope = ChatMessageScope.Tournament;
                mScopeID = matchPage.getCurTournamentId();
            }
            else
            {
                mScope = ChatMessageScope.Match;
                mScopeID = matchPage.MatchID;
            }
            // The list starts empty so the first history reply alone fills it; the badge reset
            // also fires the count event with 0.
            chatMessageList.Clear();
            lastResponseCount = 0;
            _setUnread(0);

            SubscribeChatChannelRequest request = new SubscribeChatChannelRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Scope = mScope,
                ScopeID = mScopeID,
            };
            // The reply arrives later in HandleSubscribeChatChannelResponse, which then asks for
            // history.
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        public void RequestUnSubscribeChatChannel()
        {
            UnSubscribeChatChannelRequest request = new UnSubscribeChatChannelRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Scope = mScope,
                ScopeID = mScopeID,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
            // Local state is cleared without waiting for the reply; mScope and mScopeID are kept,
            // so late replies for that channel still pass the channel check.
            chatMessageList.Clear();
            lastResponseCount = 0;
            _setUnread(0);
        }

        /// <summary>
        /// Once subscribed, the channel's recent messages are asked for.
        /// </summary>
        public void HandleSubscribeChatChannelResponse(SubscribeChatChannelResponse response)
        {
            if (response == null)
            {
                return;
            }
            if (response.ErrorCode != 0)
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode(response.ErrorCode, 2f);
                return;
            }
            GetRecentChatsRequest request = new GetRecentChatsRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Scope = mScope,
                ScopeID = mScopeID,
                Direction = ChatMessageQueryDirection.Before,
                MessageID = 0,
                Count = RecentChatsCount,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        public void HandleUnSubscribeChatChannelResponse(UnSubscribeChatChannelResponse response)
        {
            if (response != null && response.ErrorCode != 0)
            {
                CustomDebug.DebugLogWarning("[ChatPageManager] unsubscribe failed: " + response.ErrorCode);
            }
        }

        /// <summary>
        /// History is added before the messages already shown, oldest first.
        /// </summary>
        public void HandleGetRecentChatsResponse(GetRecentChatsResponse response)
        {
            // Drops replies for a channel that is no longer current, such as a match channel after
            // switching to tournament chat.
            if (response == null || !_isCurrentChannel(response.Scope, response.ScopeID))
            {
                return;
            }
            List<ChatMessage> older = new List<ChatMessage>();
            // Skips messages already held, so a repeated history reply adds nothing.
            for (int i = 0; i < response.Messages.Count; i++)
            {
                if (!_contains(response.Messages[i]))
                {
                    older.Add(response.Messages[i]);
                }
            }
            // Sorting by ascending Time before inserting at index 0 keeps the list oldest first
            // when the history is older than what is shown. For example, times 30, 10, 20 go in as
            // 10, 20, 30.
            older.Sort((a, b) => a.Time.CompareTo(b.Time));
            chatMessageList.InsertRange(0, older);
            // Counts only the messages actually added: 30 returned with 2 already held gives 28.
            lastResponseCount = older.Count;
            MgrSingleton<PageManager>.instance.refreshPage("ChatPage", "UpdateAndScrollToCurPos");
        }

        public void HandleChatMessageReceived(ChatMessageRecieved response)
        {
            if (response == null || response.Message == null)
            {
                return;
            }
            _addMessage(response.Message);
        }

        /// <summary>
        /// A refused message is told to the user; a sent one shows as soon as the server confirms it.
        /// </summary>
        public void HandleSendChatMessageResponse(SendChatMessageResponse response)
        {
            if (response == null)
            {
                return;
            }
            if (response.ErrorCode != 0)
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode(response.ErrorCode, 2f);
                return;
            }
            if (response.Message != null)
            {
                _addMessage(response.Message);
            }
        }

        public void ShowChatPage()
        {
            isInChatPage = true;
            _setUnread(0);
        }

        public void HideChatPage()
        {
            isInChatPage = false;
        }

        private void _addMessage(ChatMessage message)
        {
            // The message is not checked for null here; both callers check it first.
            if (!_isCurrentChannel(message.Scope, message.ScopeID) || _contains(message))
            {
                return;
            }
            // Appended in arrival order without sorting.
            chatMessageList.Add(message);
            if (isInChatPage)
            {
                MgrSingleton<PageManager>.instance.refreshPage("ChatPage", "refreshChatItems_scrollTo");
            }
            else
            {
                // Each message that arrives while ChatPage is hidden raises the badge by one,
                // until ShowChatPage resets it.
                _setUnread(unreadCount + 1);
            }
        }

        private bool _isCurrentChannel(ChatMessageScope scope, long scopeID)
        {
            return scope == mScope && scopeID == mScopeID;
        }

        /// <summary>
        /// A message the server numbered is kept once, though both the send reply and the channel
        /// push carry it.
        /// </summary>
        private bool _contains(ChatMessage message)
        {
            // Unnumbered messages are never treated as duplicates, so each of them is kept.
            if (message.ID == 0)
            {
                return false;
            }
            // A linear scan over the whole list for each message checked.
            for (int i = 0; i < chatMessageList.Count; i++)
            {
                if (chatMessageList[i].ID == message.ID)
                {
                    return true;
                }
            }
            return false;
        }

        private void _setUnread(int count)
        {
            unreadCount = count;
            // Every change, including a reset to 0, fires UI_MatchPage_chatMsgCount carrying the
            // new count.
            MgrSingleton<EventMgr>.instance.TriggerEvent(GameEvent.UI_MatchPage_chatMsgCount, new EventParameter(count));
        }
    }
}
