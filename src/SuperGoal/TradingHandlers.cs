/*
 * Wires four trading-related WebSocket messages to the shared WebSocketWorker when constructed,
 * keyed by message class name. Each callback deserializes the buffer with ProtobufConvert into its
 * protocol type and passes the typed message to TradingManager.
 */
using UnityEngine;
using UnityEngine.Events;

namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using ProtoBuf;
    using XLua;

    [Hotfix]
    public class TradingHandlers : IHandlers
    {
        public TradingHandlers() {
            RegisterHandlers();
        }

        /// <summary>
        /// One listener per message class name; constructing another instance registers these four
        /// again.
        /// </summary>
        public void RegisterHandlers() {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetGameRunnerResponse).Name, OnReceieveGetGameRunnerResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetGameRunnersResponse).Name, OnReceieveGetGameRunnersResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(MatchMarketChangedNotification).Name, OnReceieveMatchMarketChangedNotification);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(PlaceOrderResponse).Name, OnReceievePlaceOrderResponse);
        }

        /// <summary>
        /// Decoded here, so TradingManager works with a GetGameRunnerResponse object rather than
        /// bytes.
        /// </summary>
        void OnReceieveGetGameRunnerResponse(string opcode, byte[] buf) {
            var response = ProtobufConvert.DeserializeObjectByte<GetGameRunnerResponse>(buf);
            MgrSingleton<TradingManager>.instance.OnReceiveGetGameRunnerRespons(response);
        }

        void OnReceieveGetGameRunnersResponse(string opcode, byte[] buf) {
            var response = ProtobufConvert.DeserializeObjectByte<GetGameRunnersResponse>(buf);
        }

        /// <summary>
        /// Order results are decoded and handed to HandlePlaceOrderResponse; the opcode is not
        /// used.
        /// </summary>
        void OnReceievePlaceOrderResponse(string opcode, byte[] buf) {
            var response = ProtobufConvert.DeserializeObjectByte<PlaceOrderResponse>(buf);
            MgrSingleton<TradingManager>.instance.HandlePlaceOrderResponse(response);
        }

        /// <summary>
        /// Market change notifications from the server take the same typed path into
        /// HandleMarketChangedMessage.
        /// </summary>
        void OnReceieveMatchMarketChangedNotification(string opcode, byte[] buf) {
            var response = ProtobufConvert.DeserializeObjectByte<MatchMarketChangedNotification>(buf);
            MgrSingleton<TradingManager>.instance.HandleMarketChangedMessage(response);
        }
    }
}
