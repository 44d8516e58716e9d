/*
 * Routes login-related server messages from WebSocketWorker to the login and page managers. The
 * constructor registers one listener per protocol message, keyed by the message type's Name, and
 * each listener receives the payload as a byte array. Most handlers deserialize that payload with
 * ProtobufConvert and pass the result, or one field of it, to DRAROVOLoginManager or LoginManager.
 * The logout handler passes the bytes on undecoded, and the unauthorized handler never reads them.
 * The OAuth and visitor handlers also pop the loading page, and the unauthorized and
 * device-changed paths call ClearDataAndRelogin before showing a prompt.
 */
using System;

namespace SuperGoal
{
    [XLua.Hotfix]
    public class LoginHandlers : IHandlers
    {
        public LoginHandlers()
        {
            // Registration runs in the constructor, so every new instance calls addProtListener
            // again on the shared WebSocketWorker singleton.
            this.RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            // Each key comes from typeof(...).Name, which is the short class name, for example
            // "LoginUserResponse", without its namespace.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.LoginUserResponse).Name, new Action<string, byte[]>(this.OnReceieveLoginUserResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.VerifyUserAccessTokenResponse).Name, new Action<string, byte[]>(this.OnReceieveVerifyUserAccessTokenResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.LoginOAuthResponse).Name, new Action<string, byte[]>(this.OnReceievePlatformLoginResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.UnauthorizedMessage).Name, new Action<string, byte[]>(this.OnReceieveUnauthorizedMessage));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.LogoutUserResponse).Name, new Action<string, byte[]>(this.OnReceieveLogoutUserResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.LoginDeviceChangedMessage).Name, new Action<string, byte[]>(this.OnReceieveLoginDeviceChangedMessage));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.RegisterVisitorResponse).Name, new Action<string, byte[]>(this.OnReceieveRegisterVisitorResponse));
            // MailBindHandlers registers these same two type names with its own handlers, while
            // here they point to OnReceiveBindEmailResponse and OnReceiveBindEmailInfoResponse.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.EmailBindingResponse).Name, new Action<string, byte[]>(this.OnReceiveBindEmailResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.EmailBindingInfoResponse).Name, new Action<string, byte[]>(this.OnReceiveBindEmailInfoResponse));
            // The handler for this location notification forwards only its IsRegionAvailable flag.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.UserLocationUnAvailableNotification).Name, new Action<string, byte[]>(this.OnReceiveUserLocationAvailableResponse));
        }

        #region Responses

        /// <summary>
        /// 登录（用户名+）密码
        /// </summary>
        public void OnReceieveLoginUserResponse(string opcode, byte[] buf)
        {
        }

        /// <summary>
        /// 用token登录
        /// </summary>
        public void OnReceieveVerifyUserAccessTokenResponse(string opcode, byte[] buf)
        {
            // Token login and visitor registration both end in HandleLoginResult on
            // DRAROVOLoginManager, so their results are handled the same way.
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.VerifyUserAccessTokenResponse>(buf);
            MgrSingleton<DRAROVOLoginManager>.instance.HandleLoginResult(response.LoginResult);
        }

        /// <summary>
        /// 平台OpenId登录
        /// </summary>
        public void OnReceievePlatformLoginResponse(string opcode, byte[] buf)
        {
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.LoginOAuthResponse>(buf);
            // The OAuth result goes to LoginManager, whereas the token and visitor results go to
            // DRAROVOLoginManager.HandleLoginResult.
            MgrSingleton<LoginManager>.instance.HandleLoginOAuthResponse(response);
            CustomDebug.DebugLog.Invoke("-----------------------------------OnReceievePlatformLoginResponse");
            // The loading page is popped only after HandleLoginOAuthResponse and the log call
            // return, so it stays up while the result is handled.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
        }

        public void OnReceieveUnauthorizedMessage(string opcode, byte[] buf)
        {
            // The payload is never decoded, because the arrival of the message is what triggers
            // this handler, and ClearDataAndRelogin runs before the prompt is pushed.
            MgrSingleton<LoginManager>.instance.ClearDataAndRelogin();
            // The prompt is plain text with an empty title and uses 2f, where the device-change
            // prompt uses 3f.
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty,
                    "@UnauthorizedMessage", 2f, "@confirm", "@cancel", false, null, null, null, null);
        }

        public void OnReceieveLogoutUserResponse(string opcode, byte[] buf)
        {
            // The opcode and raw bytes are passed through to LoginManager without being decoded
            // here.
            MgrSingleton<LoginManager>.instance.HandleUserLogOut(opcode, buf);
        }

        public void OnReceieveLoginDeviceChangedMessage(string opcode, byte[] buf)
        {
            // The three stored keys are deleted before ClearDataAndRelogin runs, so any later
            // PlayerPrefs read for UserID or either token finds no value.
            UnityEngine.PlayerPrefs.DeleteKey("UserID");
            UnityEngine.PlayerPrefs.DeleteKey("AccessToken");
            UnityEngine.PlayerPrefs.DeleteKey("RefreshToken");
            MgrSingleton<LoginManager>.instance.ClearDataAndRelogin();

            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.LoginDeviceChangedMessage>(buf);
            // This uses the same prompt form as the unauthorized case, with a different text key
            // and 3f instead of 2f.
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty,
                    "@UserNameLoggedInOtherwhere", 3f, "@confirm", "@cancel", false, null, null, null, null);
        }

        public void OnReceieveRegisterVisitorResponse(string opcode, byte[] buf)
        {
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.RegisterVisitorResponse>(buf);
            // This result is handled the same way as a token login, and the loading page is popped
            // only after HandleLoginResult returns.
            MgrSingleton<DRAROVOLoginManager>.instance.HandleLoginResult(response.LoginResult);
            MgrSingleton<PageManager>.instance.PopLoadingPage();
        }

        private void OnReceiveBindEmailResponse(string opcode, byte[] buf)
        {
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.EmailBindingResponse>(buf);
            // Email binding results handled here go to DRAROVOLoginManager, while MailBindHandlers
            // sends the same message type to MailBindPageManager.
            MgrSingleton<DRAROVOLoginManager>.instance.HandleBindEmail(response);
        }

        private void OnReceiveBindEmailInfoResponse(string opcode, byte[] buf)
        {
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.EmailBindingInfoResponse>(buf);
            // A null result is logged as an error and the method returns early.
            if (response == null)
            {
                CustomDebug.DebugLogError.Invoke("binding email info is null");
                return;
            }
        }

        private void OnReceiveUserLocationAvailableResponse(string opcode, byte[] buf)
        {
            var rsp = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.UserLocationUnAvailableNotification>(buf);
            // A null result is skipped without any log, unlike the email-info handler.
            if (rsp != null)
            {
                MgrSingleton<DRAROVOLoginManager>.instance.HandleUserLocationAvailable(rsp.IsRegionAvailable);
            }
        }
        #endregion
    }
}
