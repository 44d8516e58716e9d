/*
 * Sends match requests through the shared WebSocket worker: match profiles in the current
 * language, participants for the current user, and subscribe or unsubscribe calls for one match's
 * game market.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;
using SuperGoal;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class MatchRequest : MgrSingleton<MatchRequest>
    {
        public void RequestGetMatchProfiles()
        {
            var requestChannel = new GetMatchProfilesRequest()
            {
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(requestChannel);
        }

        public void RequestGetMatchParticipants()
        {
            var request = new GetMatchParticipantsRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
            // In this class only the participants request pushes a loading page, with 30 passed
            // unchanged to PageManager.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        public void RequestSubscribeGameMarket(long matchID)
        {
            // Subscribe and unsubscribe send only the match ID, and nothing here tracks which
            // matches are subscribed, so duplicate or unpaired calls reach the server as made.
            var request = new SubscribeGameMarketRequest()
            {
                MatchID = matchID,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        public void RequestUnSubscribeGameMarket(long matchID)
        {
            var request = new UnSubscribeGameMarketRequest()
            {
                MatchID = matchID,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }
    }
}
