/*
 * Passes slot-machine replies from WebSocketWorker to SlotMachineManager. The constructor calls a
 * private InitializeHandlers rather than a public RegisterHandlers and registers three listeners
 * keyed by message type name. Each listener decodes its payload and calls the matching manager
 * callback.
 */
using System;

namespace SuperGoal
{
    [XLua.Hotfix]
    public class SlotMachineHandlers : IHandlers
    {
        public SlotMachineHandlers()
        {
            // InitializeHandlers is private, so registration can run only from this constructor,
            // once per instance.
            this.InitializeHandlers();
        }

        private void InitializeHandlers()
        {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.GetSlotMachineResponse).Name, new Action<string, byte[]>(this.OnReceieveSlotMachineStatus));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.GetSlotCoinResponse).Name, new Action<string, byte[]>(this.OnReceieveSlotCoin));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.SpinSlotMachineResponse).Name, new Action<string, byte[]>(this.OnReceieveSpinSlotMachine));


        }

        private void OnReceieveSlotMachineStatus(string opcode, byte[] buf)
        {
            var rsp = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetSlotMachineResponse>(buf);
            // The machine-status reply is decoded and handed to GetSlotMachineCallback without a
            // null check.
            MgrSingleton<SlotMachineManager>.instance.GetSlotMachineCallback(rsp);
        }

        private void OnReceieveSlotCoin(string opcode, byte[] buf)
        {
            var rsp = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetSlotCoinResponse>(buf);
            MgrSingleton<SlotMachineManager>.instance.GetSlotMachineCoinsCallback(rsp);
        }

        private void OnReceieveSpinSlotMachine(string opcode, byte[] buf)
        {
            var rsp = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.SpinSlotMachineResponse>(buf);
            // A spin result is forwarded the same way, decoded into SpinSlotMachineResponse and
            // passed whole to SpinSlotMachineCallback.
            MgrSingleton<SlotMachineManager>.instance.SpinSlotMachineCallback(rsp);
        }
    }
}
