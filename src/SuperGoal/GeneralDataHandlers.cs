/*
 * Subscribes to GetMetaDataMessageResponse when constructed. Each payload is decoded here with
 * ProtobufConvert and passed as a typed object to GeneralDataManager.HandleMetaData.
 */
namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using XLua;

    [Hotfix(XLua.HotfixFlag.Stateless)]
    public class GeneralDataHandlers : IHandlers
    {
        public GeneralDataHandlers()
        {
            RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetMetaDataMessageResponse), OnReceieveMetaData);
        }

        /// <summary>
        /// Private; reached only through the delegate registered above.
        /// </summary>
        void OnReceieveMetaData(string opcode, byte[] buf)
        {
            GetMetaDataMessageResponse metaData = ProtobufConvert.DeserializeObjectByte<GetMetaDataMessageResponse>(buf);
            MgrSingleton<GeneralDataManager>.instance.HandleMetaData(metaData);
        }
    }

}
