/*
 * Keeps the most recently received mini-game leaderboard: the selected game ID and ranking type,
 * the rank entries, the player's own entry and a board version string. UpdateGameData only records
 * the game and ranking type. GetGameBoardRankItems stores the data handed to it and then messages
 * three rank pages to refresh, so those pages should read GameRankItemList and SelfRankItem after
 * that message.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class DRAROVOMiniGameRankManager :MgrSingleton<DRAROVOMiniGameRankManager>
    {
        #region 排行榜
        List<DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem> gameRankItemList = new List<DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem>();

        public List<DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem>  GameRankItemList { get { return gameRankItemList; } }
        DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem selfRankItem;
        public DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem SelfRankItem { get { return selfRankItem; } }

        string boardVersion;

        int currentGameID;
        public int CurrentGameID {  get { return currentGameID; } }
        DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType currentRankingType;
        public DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType CurrentRankingType {get { return currentRankingType; } }
        public void UpdateGameData(int gameID,DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType rankingType)
        {
            currentGameID = gameID;
            currentRankingType = rankingType;
        }

        /// <summary>
        /// Data is pushed in by a caller rather than requested here, and the page refresh messages
        /// go out even when list is null.
        /// </summary>
        public void GetGameBoardRankItems(List<DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem> list, DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem selfItem, String boardVersion)
        {
            // A null list keeps the previous entries, while the self item and version are still
            // replaced.
            if (list != null)
            {
                gameRankItemList.Clear();
                gameRankItemList.AddRange(list);
                // Sorts ascending by Ranking, so rankings 3, 1, 2 end up as 1, 2, 3, with the
                // lowest Ranking value at index 0.
                gameRankItemList.Sort(delegate (DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem a, DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem b)
                {
                    return a.Ranking.CompareTo(b.Ranking);
                });

            }
            selfRankItem = selfItem;
            this.boardVersion = boardVersion;
            MgrSingleton<PageManager>.instance.sendPageMessage("KeepJumpRankPage", "refreshKeepJumpRank");
            MgrSingleton<PageManager>.instance.sendPageMessage("DonotWinkRankPage", "refreshDonotWinkRank");
            MgrSingleton<PageManager>.instance.sendPageMessage("DuneRankPage", "refreshKeepJumpRank");
            
         
        }

        #endregion

    }
}
