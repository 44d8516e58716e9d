/*
 * Tracks one keep-jump mini-game session and turns its state into start and completion requests to
 * MiniGameMgr. InitGameStart loads the server's keep-jump machine info, takes the daily free
 * chances and the per-play coin cost from it, and resets status and move time. The Update methods
 * are plain setters fed from outside. HandleGameStart and HandleGameOver both use the same rule to
 * pick the bet: zero while free chances remain, otherwise the coin cost. InitGameStart must run
 * first, or GameID stays 0.
 */
namespace SuperGoal
{
    using System;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    public class DRAROVOKeepJumpManager : MgrSingleton<DRAROVOKeepJumpManager>
    {
        /// <summary>
        /// Remaining daily free plays; while above zero, both requests send a bet of 0, and neither
        /// request changes this count.
        /// </summary>
        private int freeCount;
        /// <summary>
        /// Coin price of a paid play, truncated to int from the server's cost, or 100 when no
        /// machine data is available.
        /// </summary>
        private int coinPlayCount;
        /// <summary>
        /// Replaced, not added to, by UpdateMoveTime, and sent as-is with the completion request.
        /// </summary>
        private float totalMoveTime;
        private KeepJumpStatus gameStatus;
        private GameMachineAccount gameInfo;
        private long gameTransID;
        private string boardVersion;
        public GameObject keepJumpGameContainer;

        public int FreeCount
        {
            get
            {
                return this.freeCount;
            }
        }

        public int CoinPlayCount
        {
            get
            {
                return this.coinPlayCount;
            }
        }

        public KeepJumpStatus GameStatus
        {
            get
            {
                return this.gameStatus;
            }
        }

        public bool IsKeepJumpPlaying
        {
            get
            {
                return (this.gameStatus == KeepJumpStatus.GamePlaying);
            }
        }

        public float TotalMoveTime
        {
            get
            {
                return this.totalMoveTime;
            }
        }

        public int GameID
        {
            get
            {
                // Stays 0 until InitGameStart has obtained server info.
                return ((this.gameInfo != null) ? this.gameInfo.GameMachineID : 0);
            }
        }

        public long GameTransactionID
        {
            get
            {
                return this.gameTransID;
            }
        }

        public string BoardVersion
        {
            get
            {
                return this.boardVersion;
            }
        }

        public void Initialization()
        {
            this.InitGameStart();
        }

        public void InitGameStart()
        {
            // When this returns null, freeCount keeps its previous value and only the cost falls
            // back to 100.
            this.gameInfo = Singleton<MiniGameMgr>.instance.GetServerGameInfo(GameMachineType.GameMachine_Type_KeepJump);
            if (this.gameInfo != null)
            {
                this.freeCount = this.gameInfo.DailyChances;
            }
            if ((this.gameInfo != null) && (this.gameInfo.GameMachine != null))
            {
                CustomDebug.DebugLogFormat("cost: {0}", new object[] { this.gameInfo.GameMachine.Cost });
                // The cast truncates, so a cost of 99.9 gives 99.
                this.coinPlayCount = (int) this.gameInfo.GameMachine.Cost;
            }
            else
            {
                this.coinPlayCount = 100;
            }
            // Transaction ID and board version are not reset here and carry over from an earlier
            // round.
            this.gameStatus = KeepJumpStatus.Initial;
            this.totalMoveTime = 0f;
        }

        public void GetBoardRankItems(string version)
        {
            this.boardVersion = version;
        }

        public void UpdateGameStatus(KeepJumpStatus status)
        {
            this.gameStatus = status;
        }

        public void UpdateMoveTime(float moveTime)
        {
            this.totalMoveTime = moveTime;
        }

        public void UpdateTransactionID(long transactionId)
        {
            this.gameTransID = transactionId;
        }

        public void UpdateBetInfo(int dailyFree, double bet)
        {
            this.freeCount = dailyFree;
            // Truncates like InitGameStart: a bet of 250.7 stores 250.
            this.coinPlayCount = (int) bet;
        }

        public void HandleGameStart(Action<StartGameResponse> action)
        {
            // Example: freeCount 0 and cost 100 sends a bet of 100; freeCount 2 sends 0.
            Singleton<MiniGameMgr>.instance.PostStartGameRequest(this.GameID, (this.freeCount <= 0) ? this.coinPlayCount : 0, action);
        }

        public void HandleGameOver(Action<CompleteGameResponse> callBack)
        {
            int gameMachineID = 0;
            // Same rule as HandleGameStart, so start and completion report the same bet unless
            // UpdateBetInfo runs in between.
            double bet = (this.freeCount <= 0) ? this.coinPlayCount : 0;
            if (this.gameInfo != null)
            {
                gameMachineID = this.gameInfo.GameMachineID;
            }
            Singleton<MiniGameMgr>.instance.PostCompleteGameRequest(gameMachineID, bet, this.totalMoveTime, this.gameTransID, callBack);
        }
    }
}
