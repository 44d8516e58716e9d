/*
 * Relays order-related server messages to OrderManager and TradingManager. The internal class
 * registers five listeners in its constructor, keyed by message type name. Four of these pass the
 * opcode and raw bytes to OrderManager undecoded. Only the orders-changed message is decoded here,
 * and it is then handed to TradingManager.
 */
using System;

namespace SuperGoal
{
    [XLua.Hotfix]
    internal class OrderHandlers : IHandlers
    {
        public OrderHandlers()
        {
            this.RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            // The method groups are passed without "this." here, which binds them to this instance
            // exactly as in the other handler classes.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.UserSoloOrdersResponse).Name, new Action<string, byte[]>(OnReceieveGetUserSinglePlayerOrders));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.OrdersChangedMessage).Name, new Action<string, byte[]>(OnReceieveOrdersChangedMessage));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.UserUnsettledOrdersResponse).Name, new Action<string, byte[]>(OnReceieveUserUnsettledOrdersResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.GetOrderResponse).Name, new Action<string, byte[]>(OnReceivedGetOrderResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.GetMatchOrdersResponse).Name, new Action<string, byte[]>(OnReceivedGetMatchOrdersResponse));
        }

        private void OnReceieveGetUserSinglePlayerOrders(string opcode, byte[] buf)
        {
            // OrderManager gets the opcode together with the undecoded buffer, so this handler
            // does no protobuf work of its own.
            MgrSingleton<OrderManager>.instance.HandleUserSoloOrdersResponse(opcode, buf);
        }

        /// <summary>
        /// 订单状态:
        /// 订单生成时
        /// 玩家使用金币购入时
        /// 金币转移到便签
        /// 订单完成时
        /// 订单取消时
        /// 订单退款时
        /// </summary>
        private void OnReceieveOrdersChangedMessage(string opcode, byte[] buf)
        {
            // This is the only handler here that decodes before forwarding, and its target is
            // TradingManager rather than OrderManager.
            var rsp = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.OrdersChangedMessage>(buf);
            MgrSingleton<TradingManager>.instance.HandleOrdersChangedMessage(rsp);
        }

        private void OnReceieveUserUnsettledOrdersResponse(string opcode, byte[] buf)
        {
            // Unsettled orders follow the same pass-through path as solo orders.
            MgrSingleton<OrderManager>.instance.HandleUserUnsettledOrdersResponse(opcode, buf);
        }
        private void OnReceivedGetOrderResponse(string opcode, byte[] buf)
        {
            MgrSingleton<OrderManager>.instance.HandleGetOrderResponse(opcode, buf);

        }
        private void OnReceivedGetMatchOrdersResponse(string opcode, byte[] buf)
        {
            // Match orders also reach OrderManager as an opcode and raw bytes.
            MgrSingleton<OrderManager>.instance.HandleGetMatchOrdersResponse(opcode, buf);

        }
    }
}
