/*
 * Connects thirteen incentive, jackpot, relief-fund and login-reward server messages to the
 * singleton managers that handle them. Constructing an IncentiveHandlers registers one listener
 * per message type with the WebSocketWorker singleton, keyed by the type's short class name. Each
 * listener deserializes the protobuf bytes into its type and passes the object to one manager
 * method. Most go to IncentiveManager and two go to DRAROVOIncentivesManager; the won-history
 * listener also pops the loading page first.
 */
namespace SuperGoal
{
    using System;
    using DRAROVO.GoalOn.Frontend.Protocol;

    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class IncentiveHandlers : IHandlers
    {
        public IncentiveHandlers()
        {
            // Registration runs on each construction, after the inherited constructor, which does
            // nothing.
            this.RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            // Each key is typeof(...).Name, the class name without its namespace, and each
            // delegate is bound to this instance's private method.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetUserLoginRewardResponse).Name, new Action<string, byte[]>(this.OnReceiveGetUserLoginRewardResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(JackpotsChangedMessage).Name, new Action<string, byte[]>(this.OnReceiveJackpotsChangedMessage));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetMatchJackpotsResponse).Name, new Action<string, byte[]>(this.OnReceiveGetMatchJackpotsResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(ClaimMatchJackpotResponse).Name, new Action<string, byte[]>(this.OnReceiveClaimMatchJackpotResponse));
            // The listener name drops the Get prefix of GetUserMatchJackpotResponse; only this
            // registration line ties the type to its method.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetUserMatchJackpotResponse).Name, new Action<string, byte[]>(this.OnReceiveUserMatchJackpotResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(UserSharingResponse).Name, new Action<string, byte[]>(this.OnReceiveUserSharingResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetUserWonResponse).Name, new Action<string, byte[]>(this.OnReceiveGetUserWonResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(UserWeekyWonAmountResponse).Name, new Action<string, byte[]>(this.OnReceiveUserWeekyWonAmountResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(ClaimUserLoginRewardResponse).Name, new Action<string, byte[]>(this.OnReceiveClaimUserLoginRewardResponse));
            // GetUserIncentiveFlagResponse is routed to a handler named for jackpot claimed status
            // rather than for incentive flags, so search by that handler and not by the type name
            // when changing this reply.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetUserIncentiveFlagResponse).Name, new Action<string, byte[]>(this.OnReceiveGetUserIncentiveFlagResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DoleOutReliefFundMessage).Name, new Action<string, byte[]>(this.OnReceiveDoleOutReliefFundMessage));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(ClaimReliefFundResponse).Name, new Action<string, byte[]>(this.OnReceiveClaimReliefFundResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(ClaimRegistrationIncentiveResponse).Name, new Action<string, byte[]>(this.OnReceiveClaimRegistrationIncentiveResponse));
        }

        /// <summary>
        /// The whole login reward reply goes to IncentiveManager, while claiming that reward is
        /// handled by a different manager further down.
        /// </summary>
        private void OnReceiveGetUserLoginRewardResponse(string opcode, byte[] buf)
        {
            GetUserLoginRewardResponse response = ProtobufConvert.DeserializeObjectByte<GetUserLoginRewardResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleDailyLoginIncentives(response);
        }

        /// <summary>
        /// Jackpot changes, and the match jackpot list, claim and per-user replies below, each go
        /// to a separate IncentiveManager method.
        /// </summary>
        private void OnReceiveJackpotsChangedMessage(string opcode, byte[] buf)
        {
            JackpotsChangedMessage msg = ProtobufConvert.DeserializeObjectByte<JackpotsChangedMessage>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleJackpotChangedMessage(msg);
        }

        private void OnReceiveGetMatchJackpotsResponse(string opcode, byte[] buf)
        {
            GetMatchJackpotsResponse msg = ProtobufConvert.DeserializeObjectByte<GetMatchJackpotsResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleMatchJackpots(msg);
        }

        private void OnReceiveClaimMatchJackpotResponse(string opcode, byte[] buf)
        {
            ClaimMatchJackpotResponse msg = ProtobufConvert.DeserializeObjectByte<ClaimMatchJackpotResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleClaimMatchJackpot(msg);
        }

        private void OnReceiveUserMatchJackpotResponse(string opcode, byte[] buf)
        {
            GetUserMatchJackpotResponse msg = ProtobufConvert.DeserializeObjectByte<GetUserMatchJackpotResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleUserMatchJackpot(msg);
        }

        private void OnReceiveUserSharingResponse(string opcode, byte[] buf)
        {
            UserSharingResponse msg = ProtobufConvert.DeserializeObjectByte<UserSharingResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleShareUserTournament(msg);
        }

        /// <summary>
        /// This is the only listener here that touches PageManager as well as a data manager.
        /// </summary>
        private void OnReceiveGetUserWonResponse(string opcode, byte[] buf)
        {
            GetUserWonResponse msg = ProtobufConvert.DeserializeObjectByte<GetUserWonResponse>(buf);
            // The loading page is popped before the history reaches DRAROVOIncentivesManager. If
            // deserialization above throws, the page is not popped, but if the handler below
            // throws, it already has been.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            MgrSingleton<DRAROVOIncentivesManager>.instance.HandlerUserWonHistory(msg);
        }

        /// <summary>
        /// The weekly won amount goes to IncentiveManager, while the won history above goes to
        /// DRAROVOIncentivesManager.
        /// </summary>
        private void OnReceiveUserWeekyWonAmountResponse(string opcode, byte[] buf)
        {
            UserWeekyWonAmountResponse msg = ProtobufConvert.DeserializeObjectByte<UserWeekyWonAmountResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleUserWeekyWonAmountResponse(msg);
        }

        /// <summary>
        /// Claiming the daily login reward is handled by DRAROVOIncentivesManager, not by
        /// IncentiveManager, which receives the earlier login reward reply.
        /// </summary>
        private void OnReceiveClaimUserLoginRewardResponse(string opcode, byte[] buf)
        {
            ClaimUserLoginRewardResponse response = ProtobufConvert.DeserializeObjectByte<ClaimUserLoginRewardResponse>(buf);
            MgrSingleton<DRAROVOIncentivesManager>.instance.HandleDailyLoginRewardResponse(response);
        }

        private void OnReceiveGetUserIncentiveFlagResponse(string opcode, byte[] buf)
        {
            GetUserIncentiveFlagResponse msg = ProtobufConvert.DeserializeObjectByte<GetUserIncentiveFlagResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleUserJackpotClaimedStatus(msg);
        }

        /// <summary>
        /// The dole-out message and the claim reply are separate types, and each has its own
        /// IncentiveManager handler.
        /// </summary>
        private void OnReceiveDoleOutReliefFundMessage(string opcode, byte[] buf)
        {
            DoleOutReliefFundMessage msg = ProtobufConvert.DeserializeObjectByte<DoleOutReliefFundMessage>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleDoleOutReliefFund(msg);
        }

        private void OnReceiveClaimReliefFundResponse(string opcode, byte[] buf)
        {
            ClaimReliefFundResponse msg = ProtobufConvert.DeserializeObjectByte<ClaimReliefFundResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleClaimDoleOutReilefFund(msg);
        }

        /// <summary>
        /// This is the last of the thirteen registered listeners; adding a message type needs both
        /// a listener method and a line in RegisterHandlers.
        /// </summary>
        private void OnReceiveClaimRegistrationIncentiveResponse(string opcode, byte[] buf)
        {
            ClaimRegistrationIncentiveResponse msg = ProtobufConvert.DeserializeObjectByte<ClaimRegistrationIncentiveResponse>(buf);
            MgrSingleton<IncentiveManager>.instance.HandleClaimRegistrationIncentives(msg);
        }
    }
}
