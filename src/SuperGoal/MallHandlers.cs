/*
 * Decodes coupon-related replies and hands them to MallManager. RegisterHandlers adds no
 * WebSocketWorker listeners. The three callbacks take the buffer first and a transaction id
 * second, which does not fit the Action<string, byte[]> shape used elsewhere, so they cannot be
 * passed to addProtListener as they stand.
 */
namespace SuperGoal
{
    [XLua.Hotfix]
    public class MallHandlers : IHandlers
    {
        public MallHandlers()
        {
            this.RegisterHandlers();
        }

        public void RegisterHandlers()
        {
        }

        public void RedeemCouponResponseCallback(byte[] buf, string transactionId)
        {
            // Each callback decodes buf into its own protobuf type and forwards the object to
            // MallManager without checking it.
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.ObtainCouponResponse>(buf);
            MgrSingleton<MallManager>.instance.HandleRedeemCouponMessage(response);
        }

        public void GetUserCouponsResponseCallback(byte[] buf, string transactionId)
        {
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetUserRedeemedCouponsResponse>(buf);
            MgrSingleton<MallManager>.instance.HandleGetUserCouponsTransactionMessage(response);
        }

        public void GetCouponsResponseCallback(byte[] buf, string transactionId)
        {
            var response = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetCouponTemplatesResponse>(buf);
            MgrSingleton<MallManager>.instance.HandleGetCouponsMessage(response);
        }

    }
}
