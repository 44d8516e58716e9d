/*
 * Drives the match chat through GameRun's commands and checks the screen and the server log.
 * StartInMatch opens the live match from the home screen and waits until the chat history has been
 * requested. PushMessage plays a chat notification from the server. The tests cover the channel
 * subscription, history order, typed and quick messages, the unread badge while the chat is
 * closed, and the unsubscribe on leaving, and they check that blank input, messages for another
 * match and repeated IDs add nothing.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J34 match chat, in the live match 601 reached from home by a saved session (as J8). Data: data/chat.json
    /// (matches.json with the match channel: two messages of history; each send is echoed, and Maya answers the first).
    /// </summary>
    public class ChatTests
    {
        const string Chat = "ui_changePage/MatchPage(Clone)/TradingParent/ChatPage(Clone)/";
        /// <summary>
        /// Every chat row sits under this prefix, then under "left" for other users' messages and
        /// "right" for the user's own.
        /// </summary>
        const string Rows = Chat + "MyScrollRect/Content/ChatItem(Clone)/";
        /// <summary>
        /// The unread counter on the chat button; it is absent from the screen when there is
        /// nothing unread.
        /// </summary>
        const string Badge = "ui_changePage/MatchPage(Clone)/BottomButtons/OnChat/newChatMsgImage/newChatMsgCount";

        /// <summary>
        /// Reaches the match the same way as the betting tests, but waits for the recent-chats
        /// request, which shows the chat has loaded its history.
        /// </summary>
        static GameRun StartInMatch()
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun("chat.json", folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 3", "click OnSolo");
            Assert.True(run.WaitFor("ws GetMatchProfilesRequest"));
            run.Run("wait 2", "click MatchBar(Clone)");
            Assert.True(run.WaitFor("ws GetRecentChatsRequest"));
            return run;
        }

        /// <summary>
        /// Builds the notification by joining strings, so nick and text must hold no quotes or
        /// backslashes. The sender is user 1003, not the logged-in 1001, so the row lands on the
        /// left.
        /// </summary>
        static void PushMessage(GameRun run, long id, long scopeID, string nick, string text)
        {
            run.Server.Push("ChatMessageRecieved", "{ \"Message\": { \"ID\": " + id + ", \"From\": { \"UserID\": 1003, \"NickName\": \"" + nick +
                "\" }, \"Scope\": \"Match\", \"ScopeID\": " + scopeID + ", \"Text\": \"" + text + "\", \"Time\": 639327630000000000 } }");
        }

        [Fact]
        public void ChatShowsHistorySendsTypedAndQuickMessagesAndCountsMessagesWhileClosed()
        {
            using (GameRun run = StartInMatch())
            {
                // Opening the match subscribes to its chat channel, with the match ID as ScopeID.
                Assert.Contains("<- ws SubscribeChatChannelRequest {\"UserID\":1001,\"Scope\":20,\"ScopeID\":601}", run.ServerLog.ToString());
                string screen = run.Run("wait 1", "click OnChat", "wait 1", "show");
                // The history, oldest first.
                int older = screen.IndexOf(Rows + "left/bg/chatText \"Who else backed the home side?\"");
                // The history is oldest first, so the first message's row must come before the
                // second's in the printed screen.
                Assert.True(older >= 0 && older < screen.IndexOf(Rows + "left/bg/chatText \"Northbridge look sharp today\""));

                run.Run("type ChatMessageInputField hello", "click onSendChat");
                Assert.True(run.WaitFor("ws SendChatMessageRequest"));
                // The send goes to the same scope and match as the subscription.
                Assert.Contains("\"Scope\":20,\"ScopeID\":601,\"Text\":\"hello\"", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                Assert.Contains(Rows + "right/nikeName \"Ann\"", screen);
                Assert.Contains(Rows + "right/bg/chatText \"hello\"", screen);
                Assert.Contains(Rows + "left/bg/chatText \"Nice one, Ann!\"", screen);
                // The input field is cleared after a send.
                Assert.Contains(Chat + "ChatMessageInputField input \"\"", screen);

                screen = run.Run("click OnFastChatMsg", "wait 1", "show");
                Assert.Contains(Chat + "fastMsgBG/fastChatItem2 \"What a goal!\"", screen);
                screen = run.Run("click fastChatItem2", "wait 1", "show");
                Assert.Contains("\"Text\":\"What a goal!\"", run.ServerLog.ToString());
                Assert.Contains(Rows + "right/bg/chatText \"What a goal!\"", screen);
                // Picking a quick message sends it and closes the quick menu.
                Assert.DoesNotContain("fastChatItem2", screen);

                // Back to betting: a message counts on the chat button, and shows when the chat opens again.
                run.Run("click OnBetInMatch", "wait 1");
                PushMessage(run, 510, 601, "Leo", "Second goal soon");
                screen = run.Run("wait 1", "show");
                // With the betting view back, the chat page is not on screen.
                Assert.DoesNotContain(Chat, screen);
                Assert.Contains(Badge + " \"1\"", screen);
                screen = run.Run("click OnChat", "wait 1", "show");
                Assert.Contains(Rows + "left/bg/chatText \"Second goal soon\"", screen);
                // Opening the chat clears the unread badge.
                Assert.DoesNotContain(Badge, screen);

                // The chat's back button leaves the match, which leaves its channel.
                run.Run("click onBackChat");
                Assert.True(run.WaitFor("ws UnSubscribeChatChannelRequest"));
                Assert.Contains("<- ws UnSubscribeChatChannelRequest {\"UserID\":1001,\"Scope\":20,\"ScopeID\":601}", run.ServerLog.ToString());
                Assert.DoesNotContain("MatchPage(Clone)", run.Run("wait 1", "show"));
            }
        }

        [Fact]
        public void BlankInputIsNotSentAndOtherChannelsOrRepeatedMessagesAddNothing()
        {
            using (GameRun run = StartInMatch())
            {
                // The typed text is spaces only, so nothing is sent.
                run.Run("wait 1", "click OnChat", "wait 1", "type ChatMessageInputField    ", "click onSendChat", "wait 1");
                Assert.False(run.Received("ws SendChatMessageRequest"));

                // Closed chat: another match's message and a repeat of a shown one (same ID) do not count.
                run.Run("click OnBetInMatch", "wait 1");
                // ScopeID 777 belongs to another match, so this message must not reach the badge
                // or the list.
                PushMessage(run, 520, 777, "Leo", "Wrong room");
                PushMessage(run, 502, 601, "Maya", "Northbridge look sharp today");
                string screen = run.Run("wait 1", "show");
                Assert.DoesNotContain(Badge, screen);
                screen = run.Run("click OnChat", "wait 1", "show");
                Assert.DoesNotContain("Wrong room", screen);
                // The repeat of a history message by its ID leaves a single copy on screen.
                Assert.Single(Regex.Matches(screen, "Northbridge look sharp today"));
            }
        }
    }
}
