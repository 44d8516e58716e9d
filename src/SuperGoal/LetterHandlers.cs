/*
 * Connects four server messages, for language change, device registration, letter lists and new
 * letters, to their singleton managers. Constructing a LetterHandlers registers each listener with
 * the WebSocketWorker singleton under the message type's short class name. Each listener
 * deserializes the protobuf bytes into that type and forwards the result.
 */
namespace SuperGoal
{
    using System;
    using DRAROVO.GoalOn.Frontend.Protocol;

    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class LetterHandlers : IHandlers
    {
        public LetterHandlers()
        {
            // Registration happens here, once for each constructed instance.
            this.RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(ChangeLanguageResponse).Name, new Action<string, byte[]>(this.OnReceieveChangeLanguage));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(RegisterDeviceResponse).Name, new Action<string, byte[]>(this.OnReceieveRegisterDevice));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetLettersResponse).Name, new Action<string, byte[]>(this.OnReceieveLetters));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(NewLetterMessage).Name, new Action<string, byte[]>(this.OnNewLetterMessageCallback));
        }

        private void OnReceieveChangeLanguage(string opcode, byte[] buf)
        {
            ChangeLanguageResponse response = ProtobufConvert.DeserializeObjectByte<ChangeLanguageResponse>(buf);
            // Only Language and Success are passed on, not the whole response, so any other fields
            // of this reply go no further than this method.
            MgrSingleton<LanguageSelectionManager>.instance.HandleChangeLanguage(response.Language, response.Success);
        }

        private void OnReceieveRegisterDevice(string opcode, byte[] buf)
        {
            RegisterDeviceResponse response = ProtobufConvert.DeserializeObjectByte<RegisterDeviceResponse>(buf);
            MgrSingleton<GeneralDataManager>.instance.HandleRegisterDevice(response);
        }

        private void OnReceieveLetters(string opcode, byte[] buf)
        {
            GetLettersResponse msg = ProtobufConvert.DeserializeObjectByte<GetLettersResponse>(buf);
            // GetMessages takes the deserialized letter list as its argument.
            MgrSingleton<InboxPageManager>.instance.GetMessages(msg);
        }

        private void OnNewLetterMessageCallback(string opcode, byte[] buf)
        {
            NewLetterMessage response = ProtobufConvert.DeserializeObjectByte<NewLetterMessage>(buf);
            // New-letter notices go to DRAROVOInboxPageManager, while the letter list above goes
            // to InboxPageManager.
            MgrSingleton<DRAROVOInboxPageManager>.instance.SetNewLetterNotice(response);
        }
    }
}
