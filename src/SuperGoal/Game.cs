using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// The game's connection to its server. Once the resource check is done it connects the
    /// WebSocket; when connected it logs in (the saved session, else the login pages), or after a
    /// lost connection verifies the session again (DRAROVOLoginManager.Reconnect). A connection lost
    /// while playing is retried every few seconds.
    /// </summary>
    public class Game : MgrSingleton<Game>
    {
        private const float ReconnectDelay = 5f;

        public static eGameStatus status = eGameStatus.GS_CHECKNEWCLIENT;

        /// <summary>True while a lost connection is being restored.</summary>
        public bool isReconnect = false;

        private bool isInit = false;

        public override void Init()
        {
            if (isInit)
            {
                return;
            }
            isInit = true;
            MgrSingleton<EventMgr>.instance.AddListener(GameEvent.NET_Thread_CONNECTED, OnNetConnected);
        }

        /// <summary>
        /// Connects the WebSocket (ResChecker calls this when its check is done).
        /// </summary>
        public void ConnectServer()
        {
            if (status != eGameStatus.GS_GAME)
            {
                status = eGameStatus.GS_LOGIN;
            }
            MgrSingleton<WebSocketWorker>.instance.Connect();
        }

        private void OnNetConnected(GameEvent ge, EventParameter parameter)
        {
            if (parameter != null && parameter.intParameter == 1)
            {
                if (isReconnect)
                {
                    MgrSingleton<DRAROVOLoginManager>.instance.Reconnect();
                }
                else
                {
                    MgrSingleton<DRAROVOLoginManager>.instance.CheckLastLogin();
                }
                return;
            }

            // A version re-check drops the connection on purpose and connects again afterwards.
            if (status == eGameStatus.GS_UPDATINGRESOURCE)
            {
                return;
            }
            // Only a session that was playing is restored; before that the next connect logs in anew.
            if (status == eGameStatus.GS_GAME)
            {
                isReconnect = true;
            }
            CustomDebug.DebugLogWarning("[Game] connection lost, retrying in " + ReconnectDelay + " s");
            DelayCall(RetryConnect, ReconnectDelay);
        }

        private void RetryConnect()
        {
            if (status == eGameStatus.GS_UPDATINGRESOURCE)
            {
                return;
            }
            MgrSingleton<WebSocketWorker>.instance.Connect();
        }
    }
}
