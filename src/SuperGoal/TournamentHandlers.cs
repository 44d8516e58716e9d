/*
 * Connects tournament-related WebSocket messages to TournamentManager. Constructing the class
 * registers thirteen listeners with the shared WebSocketWorker, each keyed by a protocol class
 * name. Callbacks use one of two styles: some pass the opcode and raw bytes for TournamentManager
 * to decode, while others deserialize here with ProtobufConvert and hand over the typed message.
 * The style must match the signature of the TournamentManager method each callback calls.
 */
using UnityEngine;
using UnityEngine.Events;

namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using ProtoBuf;
    using XLua;

    /// <summary>
    /// Marked for XLua hotfix so Lua code can replace these methods at runtime.
    /// </summary>
    [Hotfix]
    public class TournamentHandlers : IHandlers
    {
        /// <summary>
        /// Listeners are added during construction; each new instance adds them again.
        /// </summary>
        public TournamentHandlers() {
            RegisterHandlers();
        }

        /// <summary>
        /// Each entry pairs one message type name with one callback; a message whose class name is
        /// not listed here reaches no tournament handler.
        /// </summary>
        public void RegisterHandlers() {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetTournamentsResponse).Name, GetTournamentsResponsCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetMatchTournamentsResponse).Name, GetMatchTournamentsResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetJoinedTournamentsResponse).Name, GetJoinedTournamentsResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetJoinedTournamentResponse).Name, GetJoinedTournamentResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(JoinTournamentResponse).Name, JoinTournamentResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetTournamentAccountResponse).Name, GetTournamentAccountResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(ClaimTournamentRewardResponse).Name, ClaimTournamentRewardResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(TournamentStateChangedMessage).Name, TournamentStateChangedMessageCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetTournamentRankingResponse).Name, GetTournamentRankingResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetTournamentParticipantsResponse).Name, GetTournmanetParticipantsCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetTournamentRewardResponse).Name, OnReceiveGetTournamentRewardResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetTournamentParticipantsByTypeResponse).Name, OnReceiveGetTournamentParticipantsByTypeResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetTournamentMembersResponse).Name, OnReceiveGetTournamentMembersResponse);
        }

        /// <summary>
        /// Raw-buffer style: TournamentManager decodes the bytes itself.
        /// </summary>
        void GetMatchTournamentsResponseCallback(string opcode, byte[] buf)
        {
            MgrSingleton<TournamentManager>.instance.HandleMatchTournaments(opcode, buf);
        }

        /// <summary>
        /// Typed style: the buffer is deserialized here as GetJoinedTournamentsResponse, so
        /// HandleJoinedTournaments receives an object and never sees the opcode.
        /// </summary>
        void GetJoinedTournamentsResponseCallback(string opcode, byte[] buf)
        {
            var response =
                        ProtobufConvert.DeserializeObjectByte<GetJoinedTournamentsResponse>(buf);
            MgrSingleton<TournamentManager>.instance.HandleJoinedTournaments(response);
        }

        /// <summary>
        /// Singular joined-tournament response, unlike the plural one above, stays in raw-buffer
        /// form.
        /// </summary>
        void GetJoinedTournamentResponseCallback(string opcode, byte[] buf)
        {
            MgrSingleton<TournamentManager>.instance.HandleJoinedTournament(opcode, buf);
        }

        /// <summary>
        /// Deserialized here because HandleJoinTournament takes the typed response.
        /// </summary>
        void JoinTournamentResponseCallback(string opcode, byte[] buf)
        {
            var response =
                        ProtobufConvert.DeserializeObjectByte<JoinTournamentResponse>(buf);
            MgrSingleton<TournamentManager>.instance.HandleJoinTournament(response);
        }
        
        /// <summary>
        /// Raw bytes forwarded; the account payload is decoded inside TournamentManager.
        /// </summary>
        void GetTournamentAccountResponseCallback(string opcode, byte[] buf)
        {
            MgrSingleton<TournamentManager>.instance.HandleTournamentAccount(opcode, buf);
        }

        void ClaimTournamentRewardResponseCallback(string opcode, byte[] buf)
        {
            MgrSingleton<TournamentManager>.instance.HandleClaimTournamentReward(opcode, buf);
        }

        /// <summary>
        /// Handles state changes pushed by the server through the same raw-buffer path as the
        /// request responses.
        /// </summary>
        void TournamentStateChangedMessageCallback(string opcode, byte[] buf)
        {
            MgrSingleton<TournamentManager>.instance.HandleTournamentStateChangedMessage(opcode, buf);
        }

        /// <summary>
        /// Registered under GetTournamentsResponse and decoded here before HandleAllTournaments
        /// receives it.
        /// </summary>
        void GetTournamentsResponsCallback(string opcode, byte[] buf)
        {
            var response =
            ProtobufConvert.DeserializeObjectByte<GetTournamentsResponse>(buf);
            MgrSingleton<TournamentManager>.instance.HandleAllTournaments(response);
        }

        void GetTournamentRankingResponseCallback(string opcode, byte[] buf)
        {
            MgrSingleton<TournamentManager>.instance.HandleTournamentRanking(opcode, buf);
        }
        /// <summary>
        /// Listener for GetTournamentParticipantsResponse; the decoded object goes to
        /// HandleTournamentParticipants.
        /// </summary>
        void GetTournmanetParticipantsCallback(string opcode, byte[] buf)
        {
            var response =
                ProtobufConvert.DeserializeObjectByte<GetTournamentParticipantsResponse>(buf);
            MgrSingleton<TournamentManager>.instance.HandleTournamentParticipants(response);
        }


        /// <summary>
        /// Decodes the reward response here and passes the typed object on; the opcode is unused.
        /// </summary>
        void OnReceiveGetTournamentRewardResponse(string opcode, byte[] buf) {
            var response = ProtobufConvert.DeserializeObjectByte<GetTournamentRewardResponse>(buf);
            MgrSingleton<TournamentManager>.instance.HandleGetTournamentRewardResponse(response);

        }
        /// <summary>
        /// Same typed pattern for participants filtered by type.
        /// </summary>
        void OnReceiveGetTournamentParticipantsByTypeResponse(string opcode, byte[] buf) {
            var response = ProtobufConvert.DeserializeObjectByte<GetTournamentParticipantsByTypeResponse>(buf);
            MgrSingleton<TournamentManager>.instance.HandleGetTournamentParticipantsByType(response);
        }

        /// <summary>
        /// Same typed pattern for tournament members; decoding errors surface in this callback
        /// before TournamentManager is reached.
        /// </summary>
        void OnReceiveGetTournamentMembersResponse(string opcode, byte[] buf) {
            var response = ProtobufConvert.DeserializeObjectByte<GetTournamentMembersResponse>(buf);
            MgrSingleton<TournamentManager>.instance.HandleGetTournamentMembers(response);
        }
    }
}
