/*
 * Sends user feedback over the WebSocket worker and relays the server's success or failure to
 * ContactUsPage as a page message.
 */
using UnityEngine;
using XLua;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class FeedbackManager : MgrSingleton<FeedbackManager>
    {
        public void RequestFeedback(FeedbackMessage message)
        {
            SendUserFeedbackMessageRequest request = new SendUserFeedbackMessageRequest()
            {
                Feedback = message
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
        }

        public void HandleFeedbackResponse(SendUserFeedbackMessageResponse response)
        {
            // A null response is ignored, so ContactUsPage receives neither message in that case.
            if(response != null)
            {
                if(response.IsSuccess)
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("ContactUsPage" , "ContactUsSuccess");
                }else
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("ContactUsPage" , "ContactUsFailed");
                }
            }
        }
    }
}
