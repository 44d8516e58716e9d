/*
 * Registers one listener in the constructor for SendUserFeedbackMessageResponse. The callback
 * decodes the payload with ProtobufConvert and hands the typed response to
 * FeedbackManager.HandleFeedbackResponse.
 */
namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using XLua;

    /// <summary>
    /// 这个类主要用于负责处理与用户反馈相关的消息
    /// </summary>
    [Hotfix(XLua.HotfixFlag.Stateless)]
    public class FeedbackHandlers : IHandlers
    {
        public FeedbackHandlers()
        {
            RegisterHandlers();
        }

        public void RegisterHandlers()
        {
             MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(SendUserFeedbackMessageResponse), this.OnRecieveFeedbackMessageResponse);
        }

        /// <summary>
        /// Public as well as registered as a delegate, so it can also be invoked directly with a
        /// raw payload.
        /// </summary>
        public void OnRecieveFeedbackMessageResponse(string opcode, byte[] buf)
        {
            SendUserFeedbackMessageResponse res = ProtobufConvert.DeserializeObjectByte<SendUserFeedbackMessageResponse>(buf);
            MgrSingleton<FeedbackManager>.instance.HandleFeedbackResponse(res);
        }
    }

}
