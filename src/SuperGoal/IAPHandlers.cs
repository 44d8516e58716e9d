/*
 * Connects three store-related server replies to the StorePageManager singleton. Constructing an
 * IAPHandlers registers one listener per reply type with the WebSocketWorker singleton, keyed by
 * the type's short class name. When the worker calls a listener with the raw bytes, the listener
 * deserializes them as protobuf into that type and passes the object on unchanged.
 */
namespace SuperGoal
{
    using System;
    using DRAROVO.GoalOn.Frontend.Protocol;

    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class IAPHandlers : IHandlers
    {
        public IAPHandlers()
        {
            // The base constructor is empty, so this call is where registration happens, once for
            // each constructed instance.
            this.RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            // typeof(...).Name gives the class name without its namespace, and that is the key
            // each listener is registered under.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DeliverMerchantTransactionResponse).Name, new Action<string, byte[]>(this.OnReceiveDeliverMerchantTransactionResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetDiscounResponse).Name, new Action<string, byte[]>(this.OnReceiveGetDiscounResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetMerchantInventoryResponse).Name, new Action<string, byte[]>(this.OnReceiveGetMerchantInventoryResponse));
        }

        private void OnReceiveDeliverMerchantTransactionResponse(string opcode, byte[] buf)
        {
            DeliverMerchantTransactionResponse response = ProtobufConvert.DeserializeObjectByte<DeliverMerchantTransactionResponse>(buf);
            MgrSingleton<StorePageManager>.instance.OnReceieveDeliverMerchantTransactionResponse(response);
        }

        private void OnReceiveGetDiscounResponse(string opcode, byte[] buf)
        {
            GetDiscounResponse msg = ProtobufConvert.DeserializeObjectByte<GetDiscounResponse>(buf);
            MgrSingleton<StorePageManager>.instance.HandleGetDiscounResponse(msg);
        }

        private void OnReceiveGetMerchantInventoryResponse(string opcode, byte[] buf)
        {
            GetMerchantInventoryResponse msg = ProtobufConvert.DeserializeObjectByte<GetMerchantInventoryResponse>(buf);
            MgrSingleton<StorePageManager>.instance.HandleGetMerchantInventoryResponse(msg);
        }
    }
}
