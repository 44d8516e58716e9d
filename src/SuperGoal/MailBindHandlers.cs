/*
 * Forwards email-binding replies from WebSocketWorker to MailBindPageManager. The constructor
 * registers two listeners keyed by message type name, and each listener decodes its payload and
 * passes the whole typed object on.
 */
using System;


namespace SuperGoal
{
    [XLua.Hotfix]
    public class MailBindHandlers : IHandlers
    {
        public MailBindHandlers()
        {
            this.RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            // LoginHandlers also registers these two names and routes them to its own handlers
            // instead.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.EmailBindingResponse).Name, new Action<string, byte[]>(this.onReceieveEmailBindResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.EmailBindingInfoResponse).Name, new Action<string, byte[]>(this.onReceieveEmailBindInfoResponse));
        }

        #region Responses

        /// <summary>
        /// 绑定邮箱返回
        /// </summary>
        public void onReceieveEmailBindResponse(string opcode, byte[] buf)
        {
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.EmailBindingResponse>(buf);
            // The response is passed on without a null check, so HandleEmailBindResponse receives
            // whatever the deserializer returns.
            MgrSingleton<MailBindPageManager>.instance.HandleEmailBindResponse(response);
        }

        /// <summary>
        /// 绑定邮箱返回绑定信息
        /// </summary>
        public void onReceieveEmailBindInfoResponse(string opcode, byte[] buf)
        {
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.EmailBindingInfoResponse>(buf);
            // This follows the same steps as the bind result: decode the payload, then hand the
            // whole object to the page manager.
            MgrSingleton<MailBindPageManager>.instance.HandleEmailBindingInfoResponse(response);
        }
        #endregion
    }
}
