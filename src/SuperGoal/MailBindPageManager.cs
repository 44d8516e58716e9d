using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Binding an e-mail address to the account (needed to receive real prizes): asks the server
    /// for the binding state, sends the address to bind (the server mails an activation link) and
    /// tells the mail pages. The state is NotBinded (no address), Sended (link sent, not yet
    /// confirmed) or Binded (confirmed).
    /// </summary>
    public class MailBindPageManager : MgrSingleton<MailBindPageManager>
    {
        public enum BindState
        {
            NotBinded,
            Sended,
            Binded,
        }

        /// <summary>Normal from the user page; Reward when a prize needs the address.</summary>
        public enum OpenType
        {
            Normal,
            Reward,
        }

        private BindState emailState = BindState.NotBinded;
        private OpenType openType = OpenType.Normal;
        private EmailBindingInfoResponse emailInfo = new EmailBindingInfoResponse() { Email = string.Empty };

        /// <summary>Seconds left before the link may be sent again (kept by the mail pages).</summary>
        public float CurrentCountTime = 0f;

        /// <summary>Time.realtimeSinceStartup of the last send; far in the past before any.</summary>
        public float lastSendMailTime = -100000f;

        public BindState GetEmailState()
        {
            return emailState;
        }

        public EmailBindingInfoResponse GetEmailInfo()
        {
            return emailInfo;
        }

        public OpenType GetOpenType()
        {
            return openType;
        }

        public void SetOpenType(OpenType type)
        {
            openType = type;
        }

        public void RequestEmailBindingInfo()
        {
            EmailBindingInfoRequest request = new EmailBindingInfoRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        public void HandleEmailBindingInfoResponse(EmailBindingInfoResponse response)
        {
            if (response == null)
            {
                return;
            }
            emailInfo = response;
            if (response.EmailConfirmed)
            {
                emailState = BindState.Binded;
            }
            else if (!string.IsNullOrEmpty(response.Email))
            {
                emailState = BindState.Sended;
            }
            else
            {
                emailState = BindState.NotBinded;
            }

            User user = MgrSingleton<DRAROVOUserManager>.instance.UserInfo;
            if (user != null && response.UserID == user.UserID)
            {
                user.Email = response.Email;
                user.EmailConfirmed = response.EmailConfirmed;
            }
            MgrSingleton<PageManager>.instance.refreshPage("BindingPage", "showPage");
            MgrSingleton<PageManager>.instance.refreshPage("RedeemMailPage", "refreshEmailBindingState");
        }

        /// <summary>
        /// Sends the address to bind; the server mails the activation link to it.
        /// </summary>
        public void SendEmailToServer(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return;
            }
            EmailBindingRequest request = new EmailBindingRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Email = email.Trim(),
                Token = MgrSingleton<DRAROVOUserManager>.instance.AccessToken,
            };
            lastSendMailTime = Time.realtimeSinceStartup;
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        public void HandleEmailBindResponse(EmailBindingResponse response)
        {
            if (response == null)
            {
                return;
            }
            if (response.ErrorCode != LoginErrorCode.None)
            {
                // The link was not sent, so it may be asked for again at once.
                lastSendMailTime = -100000f;
                CurrentCountTime = 0f;
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
                return;
            }
            // The page reads the state it had before this send to pick its next panel.
            MgrSingleton<PageManager>.instance.refreshPage("BindingPage", "linkSended");
            emailInfo.Email = response.Email;
            emailInfo.EmailConfirmed = false;
            emailState = BindState.Sended;
            MgrSingleton<DRAROVOUserManager>.instance.SetEmail(response.Email);
            MgrSingleton<PageManager>.instance.refreshPage("RedeemPage", "sendEmailSuccess");
        }
    }
}
