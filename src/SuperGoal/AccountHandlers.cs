/*
 * Routes account-related server messages to the account managers. The constructor calls
 * RegisterHandlers, which subscribes one callback per message type on the WebSocketWorker
 * singleton; after that the class holds no state and its callbacks only forward. Most callbacks
 * pass the opcode and raw bytes on and leave decoding to the receiving manager. The nickname,
 * tickets and tournament-ticket callbacks decode with ProtobufConvert first. Work is split across
 * AccountManager, DRAROVOAccountManager and PositionManager.
 */
namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using XLua;

    [Hotfix(XLua.HotfixFlag.Stateless)]
    public class AccountHandlers : IHandlers
    {
        /// <summary>
        /// Registration happens here, so the listeners exist as soon as an instance is built;
        /// HandlerManager builds one in _initHandlers.
        /// </summary>
        public AccountHandlers()
        {
            RegisterHandlers();
        }

        /// <summary>
        /// Each key is the protobuf type's simple name produced by nameof. For example,
        /// nameof(GetAccountResponse) gives "GetAccountResponse" with no namespace, so renaming a
        /// message class changes the string the worker matches.
        /// </summary>
        public void RegisterHandlers()
        {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetAccountResponse), OnReceieveGetAccountInfoResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetAchievementResponse), OnReceieveGetAchievementResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetPositionsResponse), OnReceieveGetPositionsResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(AccountsChangedMessage), OnReceieveAccountsChangedMessage);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(OrdersChangedMessage), OnReceieveOrdersChangedMessage);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(PositionsChangedMessage), OnReceievePositionsChangedMessage);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(ChangeUserNickNameResponse), OnReceiveChangeUserNickNameResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(UserTransactionSummaryResponse), OnReceieveUserTransactionSummaryResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(TicketsChangedMessage), OnReceieveTicketsChangedMessage);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetTournamentTicketResponse), OnReceiveGetTournamentTicketResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetUserLevelSettingsResponse), this.OnReceiveGetUserLevelSettingsResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(ClaimUserLevelPropsResponse), this.OnReceiveClaimUserLevelPropsResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(TutorialLevelUpgradeResponse), OnReceiveTutorialLevelUpgradeResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetTutorialMissionResponse), OnReceiveGetTutorialMissionResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(CompleteTutorialMissionResponse), OnReceiveCompleteTutorialMissionResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(PropsChangedMessage), OnReceivePropsChangedMessage);
        }

        /// <summary>
        /// Passes the undecoded payload through; no parsing of GetAccountResponse happens in this
        /// class.
        /// </summary>
        public void OnReceieveGetAccountInfoResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.RetrieveAccountInfo(opcode, buf);
        }

        public void OnReceieveGetPositionsResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.RetrievePositions(opcode, buf);
        }

        public void OnReceieveGetAchievementResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.RetrieveAchievement(opcode, buf);
        }

        /// <summary>
        /// Account change pushes go to DRAROVOAccountManager, whereas the Get*Response handlers
        /// above target AccountManager.
        /// </summary>
        public void OnReceieveAccountsChangedMessage(string opcode, byte[] buf)
        {
            MgrSingleton<DRAROVOAccountManager>.instance.OnReceieveAccountsChangedMessage(opcode, buf);
        }
        public void OnReceieveOrdersChangedMessage(string opcode, byte[] buf)
        {
        }

        /// <summary>
        /// Position change pushes go to PositionManager, even though the GetPositionsResponse reply
        /// is handled by AccountManager.
        /// </summary>
        public void OnReceievePositionsChangedMessage(string opcode, byte[] buf)
        {
            MgrSingleton<PositionManager>.instance.OnReceivePositionsChangedMessage(opcode, buf);
        }

        /// <summary>
        /// Private callbacks are reachable only through the delegates registered in
        /// RegisterHandlers.
        /// </summary>
        void OnReceiveChangeUserNickNameResponse(string opcode, byte[] buf)
        {
            // Decoded here, so HandleChangeNickNameResponse receives a typed
            // ChangeUserNickNameResponse instead of the opcode and bytes.
            ChangeUserNickNameResponse msg = ProtobufConvert.DeserializeObjectByte<ChangeUserNickNameResponse>(buf);
            MgrSingleton<DRAROVOAccountManager>.instance.HandleChangeNickNameResponse(msg);
        }

        void OnReceieveUserTransactionSummaryResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.HandleUserTransactionSummaryResponse(opcode, buf);
        }

        void OnReceieveTicketsChangedMessage(string opcode, byte[] buf)
        {
            // Only the Tickets field of the decoded message is used; any other fields it carries
            // are dropped here.
            TicketsChangedMessage res = ProtobufConvert.DeserializeObjectByte<TicketsChangedMessage>(buf);
            MgrSingleton<DRAROVOAccountManager>.instance.SetTotalTickets(res.Tickets);
        }

        void OnReceiveGetTournamentTicketResponse(string opcode, byte[] buf)
        {
            // Decoded here like the nickname response, so AccountManager gets the typed
            // GetTournamentTicketResponse.
            GetTournamentTicketResponse res = ProtobufConvert.DeserializeObjectByte<GetTournamentTicketResponse>(buf);
            MgrSingleton<AccountManager>.instance.HandleGetTournamentTicketResponse(res);
        }

        /// <summary>
        /// This handler and those below it forward the opcode and raw bytes, so any decoding of
        /// level, tutorial and props messages is left to AccountManager.
        /// </summary>
        void OnReceiveGetUserLevelSettingsResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.RetrieveUserLevelSettings(opcode, buf);
        }

        void OnReceiveClaimUserLevelPropsResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.RetrieveClaimedUserLevelProps(opcode, buf);
        }

        void OnReceiveTutorialLevelUpgradeResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.RetrieveTutorialUpgradeInfo(opcode, buf);
        }

        void OnReceiveGetTutorialMissionResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.RetrieveTutorialMission(opcode, buf);
        }

        void OnReceiveCompleteTutorialMissionResponse(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.RetrieveCompletedTutorialMissionInfo(opcode, buf);
        }

        void OnReceivePropsChangedMessage(string opcode, byte[] buf)
        {
            MgrSingleton<AccountManager>.instance.HandlePropsChangedMessage(opcode, buf);
        }
    }
}
