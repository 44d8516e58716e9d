/*
 * Handles the server's game-machine endpoints: it fetches the user's machines into a map keyed by
 * machine type, starts a game with a bet, and completes it with a grade. Each request pushes a
 * loading page and posts a packed envelope. Each success callback pops that page, deserializes the
 * protobuf response, and logs and returns early when the result is null. Start and complete each
 * keep the caller's callback in a single field, so a second call made before the first response
 * arrives replaces the callback that the first response will invoke.
 */
using System;
using System.Collections.Generic;
using Ucss;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class MiniGameMgr : Singleton<MiniGameMgr>
    {

        #region GetMiniGameData

        string getMiniGameUrl = "/api/gamemachine/game/games";
        /// <summary>
        /// Keyed by the integer value of GameMachineType, so it holds at most one account per type.
        /// It is rebuilt by GetUserGameMachinesRequestCallback and has entries replaced by
        /// CompleteGameRequestCallback.
        /// </summary>
        Dictionary<int,DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount> GameMachineAccountMap = new  Dictionary<int, DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount>();

        public override void Init()
        {
        }
        /// <summary>
        /// Just forwards to GetUserGameMachinesRequestRequest and takes no callback, so callers
        /// learn nothing of when the map is filled.
        /// </summary>
        internal void requirData() {

            GetUserGameMachinesRequestRequest(); //获取游戏列表

        }
        /// <summary>
        /// Returns null until the machine list response has arrived, and also when that response
        /// held no account for the given type.
        /// </summary>
        public DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount GetServerGameInfo(DRAROVO.GoalOn.Frontend.Protocol.GameMachineType type) {
           
            if (GameMachineAccountMap.ContainsKey((int)type))
            {
                return GameMachineAccountMap [(int)type];
            }
            else
            {
                return null;
            }
               

        }
        public void GetUserGameMachinesRequestRequest() {

            // The matching PopLoadingPage call is in the success callback.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
            var language= MgrSingleton<LanguageController>.instance.GetLanguageType();
            DRAROVO.GoalOn.Frontend.Protocol.GetUserGameMachinesRequest requestBody = new DRAROVO.GoalOn.Frontend.Protocol.GetUserGameMachinesRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                GameMachineType= DRAROVO.GoalOn.Frontend.Protocol.GameMachineType.GameMachine_Type_Unkown,//写死
                    GameMachineID=0, //写死
                Language= language,
            };

            var data = HttpsUtil.PackEvenlope(requestBody);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl+ getMiniGameUrl, data, HttpsUtil.HEARD_HTTPS, GetUserGameMachinesRequestCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }
        private void GetUserGameMachinesRequestCallback(byte[] data, string transactionId)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            DRAROVO.GoalOn.Frontend.Protocol.GetUserGameMachinesResponse respond = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetUserGameMachinesResponse>(data);
            if (respond == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of GetUserGameMachinesRequest is null.", DateTime.Now);
                return;
            }
            // Clearing first makes the map reflect only the latest response. Add throws if two
            // accounts share a machine type, leaving the map partly filled.
            GameMachineAccountMap.Clear();
            foreach (var item in respond.GameMachineAccount)
            {
                GameMachineAccountMap.Add((int)item.GameMachine.GameMachineType, item);
            }

        }



        #endregion
        string gameStartUrl = "/api/gamemachine/game/start";
        /// <summary>
        /// Replaced by each PostStartGameRequest call and invoked only on a non-null response.
        /// </summary>
        Action<DRAROVO.GoalOn.Frontend.Protocol.StartGameResponse> startGameCallback;
        /// <summary>
        /// gameId is sent as GameMachineID, and callBack receives the parsed StartGameResponse.
        /// </summary>
        public void PostStartGameRequest(int gameId,double betAmount,Action<DRAROVO.GoalOn.Frontend.Protocol.StartGameResponse> callBack)
        {
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
           
            var requestBody = new DRAROVO.GoalOn.Frontend.Protocol.StartGameRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                GameMachineID = gameId,
                BetAmount = betAmount,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
            };
            var data = HttpsUtil.PackEvenlope(requestBody);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl+ gameStartUrl, data, HttpsUtil.HEARD_HTTPS, StartGameResponseCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
            startGameCallback = callBack;
        }
        private void StartGameResponseCallback(byte[] data, string transactionId)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
           
            DRAROVO.GoalOn.Frontend.Protocol.StartGameResponse respond = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.StartGameResponse>(data);
            if (respond == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of CompleteGameRequest is null.", DateTime.Now);
                return;
            }

            // The account is set before startGameCallback runs, so the callback already sees the
            // new account.
            MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(respond.Account);//复制account变成TCMAccountManager里面的account

            if (startGameCallback != null)
                startGameCallback(respond);
        }

        string getMiniGameCompleteUrl = "/api/gamemachine/game/complete";
        Action<DRAROVO.GoalOn.Frontend.Protocol.CompleteGameResponse> CompleteCallBack;
        /// <summary>
        /// The long transactionId is sent as TransactionID and is distinct from the string
        /// transactionId that the HTTP layer passes to CompleteGameRequestCallback.
        /// </summary>
        public void PostCompleteGameRequest(int gameId,double betAmount,double grade,long transactionId, Action<DRAROVO.GoalOn.Frontend.Protocol.CompleteGameResponse> _callBack)
        {
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
            var language = MgrSingleton<LanguageController>.instance.GetLanguageType();

            var requestBody = new DRAROVO.GoalOn.Frontend.Protocol.CompleteGameRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                GameMachineID = gameId,
                BetAmount = betAmount,
                Grade = grade,
                Language = language,
                TransactionID= transactionId,
            };
            var data = HttpsUtil.PackEvenlope(requestBody);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + getMiniGameCompleteUrl, data, HttpsUtil.HEARD_HTTPS, CompleteGameRequestCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
            CompleteCallBack = _callBack;
        }
        private void CompleteGameRequestCallback(byte[] data, string transactionId)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            DRAROVO.GoalOn.Frontend.Protocol.CompleteGameResponse respond = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.CompleteGameResponse>(data);
            if (respond == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of CompleteGameRequest is null.", DateTime.Now);
                return;
            }
            MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(respond.Account);//复制account变成TCMAccountManager里面的account
            var type=(int)respond.GameMachineAccount.GameMachine.GameMachineType;
            // Only a type already in the map is replaced; a type missing from the last machine
            // list is not added.
            if (GameMachineAccountMap.ContainsKey(type))
            {
                GameMachineAccountMap[type] = respond.GameMachineAccount;
            }

            // Runs after both the account and the map are updated, so GetServerGameInfo returns
            // the fresh entry from inside the callback.
            if (CompleteCallBack != null) CompleteCallBack(respond);
            CustomDebug.DebugLogFormat("Account:{0}  GameMachineID:{1}   Grade{2},    PropsCount:{3}", respond.Account, respond.GameMachineID, respond.Grade, respond.Props.Count);
        }
    }
}
