/*
 * Connects match-list and game-market messages from WebSocketWorker to the managers that hold that
 * state. The constructor registers six listeners keyed by message type name. Profile responses,
 * participant responses and profile-change notifications go to SoloMatchListManager, while the
 * game-market subscribe reply goes to MatchPageManager. Every handler that forwards something
 * decodes the payload with ProtobufConvert first and passes the typed object on unchecked.
 */
namespace SuperGoal
{
    using System;

    [XLua.Hotfix]
    public class MatchHandlers : IHandlers
    {
        public MatchHandlers()
        {
            // Because the listeners are added in the constructor, each new instance registers the
            // full set again.
            this.RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            //Binding
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.GetMatchProfilesResponse).Name, new Action<string, byte[]>(this.OnReceieveGetMatchProfilesResponse));
            // Every key is the short type name from typeof(...).Name, so each message type maps to
            // exactly one handler method in this class.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.GetMatchParticipantsResponse).Name, new Action<string, byte[]>(this.OnReceieveGetMatchParticipantsResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.MatchChangedNotification).Name, new Action<string, byte[]>(this.OnReceieveMatchChangedNotification));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.MatchProfileChangedNotification).Name, new Action<string, byte[]>(this.OnReceieveMatchProfileChangedNotification));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.SubscribeGameMarketResponse).Name, new Action<string, byte[]>(this.OnReceieveSubscribeGameMarketResponse));
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(DRAROVO.GoalOn.Frontend.Protocol.UnSubscribeGameMarketResponse).Name, new Action<string, byte[]>(this.OnReceieveUnSubscribeGameMarketResponse));
        }

        #region Response callback



        public void OnReceieveGetMatchProfilesResponse(string opcode, byte[] buf)
        {
            // A full profile list goes to SoloMatchListManager, the same manager that later
            // receives incremental profile changes.
            var rsp = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetMatchProfilesResponse>(buf);
            MgrSingleton<SoloMatchListManager>.instance.HandleMatchProfilesResponse(rsp);
        }

        public void OnReceieveGetMatchParticipantsResponse(string opcode, byte[] buf)
        {
            // The participants reply is decoded here and handed as a whole object to the same list
            // manager as the profiles.
            var rsp = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetMatchParticipantsResponse>(buf);
            MgrSingleton<SoloMatchListManager>.instance.HandleMatchParticipantsResponse(rsp);
        }

        public void OnReceieveMatchChangedNotification(string opcode, byte[] buf)
        {
            var nty = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.MatchChangedNotification>(buf);
        }

        public void OnReceieveMatchProfileChangedNotification(string opcode, byte[] buf)
        {
            var nty = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.MatchProfileChangedNotification>(buf);
            // The change notification is passed to UpdateMatchProfiles, which is separate from
            // HandleMatchProfilesResponse, the method used for the full profile reply.
            MgrSingleton<SoloMatchListManager>.instance.UpdateMatchProfiles(nty);
        }

        private void OnReceieveSubscribeGameMarketResponse(string opcode, byte[] buf)
        {
            var rsp = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.SubscribeGameMarketResponse>(buf);
            // Unlike the other handlers in this class, the subscribe reply goes to
            // MatchPageManager rather than SoloMatchListManager.
            MgrSingleton<MatchPageManager>.instance.HandleSubscribeGameMarketResponse(rsp);
        }

        private void OnReceieveUnSubscribeGameMarketResponse(string opcode, byte[] buf)
        {

        }

        #endregion
    }
}
