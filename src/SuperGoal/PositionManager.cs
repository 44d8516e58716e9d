/*
 * Keeps the player's betting positions in memory, grouped by match and tournament, and tells the
 * open market pages to redraw when one of them changes. SetPositionData loads a full server
 * snapshot and marks the data ready, while OnReceivePositionsChangedMessage merges pushed changes
 * into the same store. Both paths pass every position through AddOrUpdatePosition, which files it
 * under a key built by GetPositionKey. The public GetPositionKey overloads build that same key
 * from market and selection objects, so callers can look a position up with GetPosition.
 */
using System.Collections.Generic;
using System.Text;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{

    [Hotfix]
    class PositionManager : MgrSingleton<PositionManager>
    {
        /// <summary>
        /// Outer key is "MatchID:TournamentID". The inner key is the string built by
        /// GetPositionKey, so each market, selection and line value has one slot.
        /// </summary>
        Dictionary<string, Dictionary<string, Position>> matchPositions = new Dictionary<string, Dictionary<string, Position>>();

        /// <summary>
        /// Reassigned to a fresh dictionary each time a new match group is created, so no two
        /// groups share an inner dictionary.
        /// </summary>
        Dictionary<string, Position> emptyPosition;

        StringBuilder builder;

        public PositionManager() { }

        public Dictionary<string, Dictionary<string, Position>> MatchPositions
        {
            get
            {
                return matchPositions;
            }
        }
        /// <summary>
        /// Overwritten by every AddOrUpdatePosition and GetPosition call, so they only hold the
        /// most recent key.
        /// </summary>
        string key1;
        string key2;

        #region 操作相关
        /// <summary>
        /// Set only once SetPositionData has finished its loop and reset by InitializeDataStatus.
        /// ClearData does not change it.
        /// </summary>
        bool isPositionDataReady;
        public bool IsPositionDataReady
        {
            get
            {
                return isPositionDataReady;
            }
        }

        public void InitializeDataStatus()
        {
            this.isPositionDataReady = false;
        }

        public void SetPositionData(GetPositionsResponse data)
        {

            // Clearing first drops any position that is missing from the new snapshot instead of
            // leaving it behind.
            matchPositions.Clear();

            for (int i = 0; i < data.Positions.Count; i++)
            {
                AddOrUpdatePosition(data.Positions[i]);
            }

            this.isPositionDataReady = true;

        }

        public void AddOrUpdatePosition(Position position)
        {
            // For MatchID 100 and TournamentID 7 this gives "100:7", the same format GetPosition,
            // HasPosition and GetMatchPosition rebuild.
            key1 = position.MatchID + ":" + position.TournamentID;
            if (matchPositions.ContainsKey(key1))
            {
                // A position whose inner key already exists replaces the earlier one, so a
                // repeated push updates it rather than adding a second entry.
                matchPositions[key1][GetPositionKey(position)] = position;
            }
            else
            {
                emptyPosition = new Dictionary<string, Position>();

                emptyPosition[GetPositionKey(position)] = position;

                matchPositions[key1] = emptyPosition;
            }

            // Pages are refreshed only when a match page has data loaded and this position belongs
            // to the match and tournament it shows. Other positions are stored without any redraw.
            if (MatchPageManager.instance.CurrentMatchData != null && position.MatchID == MatchPageManager.instance.MatchID &&
                position.TournamentID == MatchPageManager.instance.getCurTournamentId())
            {
                PageManager.instance.refreshPage("NextTeamToScoreContent", "refreshPosition");

                PageManager.instance.refreshPage("MatchOddsContent", "refreshPosition");

                PageManager.instance.refreshPage("OddEvenContent", "refreshPosition");

                PageManager.instance.refreshPage("CorrectScoreContent", "refreshPosition");

                PageManager.instance.refreshPage("ExactGoalsContent", "refreshPosition");

                PageManager.instance.refreshPage("AllCorrectScorePageContent", "refreshPosition");

                PageManager.instance.refreshPage("AsianHandicapContent", "refreshPosition");

                PageManager.instance.refreshPage("OverUnderContent", "refreshPosition");
            }
        }

        public Position GetPosition(long matchID, long tournamentID, string positionID)
        {
            // Returns null when the match group or the inner key is absent. positionID has to be
            // in the GetPositionKey format.
            key2 = matchID + ":" + tournamentID;
            if (matchPositions.ContainsKey(key2))
            {
                if (matchPositions[key2].ContainsKey(positionID))
                    return matchPositions[key2][positionID];
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// 接收持仓变化推送
        /// </summary>
        public void OnReceivePositionsChangedMessage(string opcode, byte[] buf)
        {
            PositionsChangedMessage message = ProtobufConvert.DeserializeObjectByte<PositionsChangedMessage>(buf);

            // Pushed positions are merged one by one without clearing, so positions not in the
            // message stay as they were.
            for (int i = 0; i < message.Positions.Count; i++)
            {
                AddOrUpdatePosition(message.Positions[i]);

                CustomDebug.DebugLogFormat("=========================receive position changed, matchid is {0}, marketid is {1}, netamount is {2}"
                    , message.Positions[i].MatchID, message.Positions[i].MarketID, message.Positions[i].NetAmount);
            }
        }

        /// <summary>
        /// 判断是否有持仓
        /// </summary>
        public bool HasPosition(long matchID, long tournamentID)
        {

            // A group exists only after AddOrUpdatePosition stored at least one position in it, so
            // an existing group means at least one position.
            if (matchPositions.ContainsKey(matchID + ":" + tournamentID))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        string GetPositionKey(Position position)
        {
            // Example: TournamentID 7, MatchID 100, MarketID 3, Selection 2 and V1/V2/V3 of 1.5, 0
            // and 0 give "7:100:3:2:1.5:0.0:0.0". Line values are formatted to one decimal place,
            // so values that differ only beyond it produce the same key.
            builder = new StringBuilder();

            builder.Append(position.TournamentID);
            builder.Append(":");
            builder.Append(position.MatchID);
            builder.Append(":");
            builder.Append(position.MarketID);
            builder.Append(":");
            builder.Append(position.Selection);
            builder.Append(":");

            builder.Append(position.V1.ToString("0.0"));
            builder.Append(":");
            builder.Append(position.V2.ToString("0.0"));
            builder.Append(":");
            builder.Append(position.V3.ToString("0.0"));

            return builder.ToString();
        }

        // 如果是有指定线的玩法比如考前1.5 这样的玩法，并且替他他玩法有对冲，要靠这个方法做key
        public string GetPositionKey(long tournamentID, GameMarket market, GameSelection currentSelection)
        {
            // A null market yields an empty string, which matches no stored key. The key layout
            // mirrors the private overload, with the selection's SelectionID in place of
            // Position.Selection.
            if (market != null)
            {
                builder = new StringBuilder();

                builder.Append(tournamentID);
                builder.Append(":");
                builder.Append(market.MatchID);
                builder.Append(":");
                builder.Append(market.MarketID);
                builder.Append(":");
                builder.Append(currentSelection.SelectionID);
                builder.Append(":");

                builder.Append(currentSelection.V1.ToString("0.0"));
                builder.Append(":");
                builder.Append(currentSelection.V2.ToString("0.0"));
                builder.Append(":");
                builder.Append(currentSelection.V3.ToString("0.0"));

                return builder.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        // 玩法默认线的key，可以替代上面的方法 Replace GetPositionKey(long tournamentID, GameMarket market, GameSelection currentSelection)
        public string GetPositionKey(long tournamentID, long marketID, long matchID, GameSelection currentSelection)
        {
            if (currentSelection == null)
                return string.Empty;

            builder = new StringBuilder();

            builder.Append(tournamentID);
            builder.Append(":");
            builder.Append(matchID);
            builder.Append(":");
            builder.Append(marketID);
            builder.Append(":");
            builder.Append(currentSelection.SelectionID);
            builder.Append(":");

            builder.Append(currentSelection.V1.ToString("0.0"));
            builder.Append(":");
            builder.Append(currentSelection.V2.ToString("0.0"));
            builder.Append(":");
            builder.Append(currentSelection.V3.ToString("0.0"));

            return builder.ToString();
        }

        #region 一场比赛的持仓
        public List<Position> GetMatchPosition(long matchID, long tournamentID)
        {
            List<Position> results = new List<Position>();

            // Keys are copied into a list so they can be indexed. Only the group whose key equals
            // "matchID:tournamentID" contributes positions.
            var keys = new List<string>(matchPositions.Keys);

            for (int i = 0; i < matchPositions.Count; i++)
            {
                if (keys[i] == matchID + ":" + tournamentID)
                {
                    foreach (KeyValuePair<string, Position> pair in matchPositions[keys[i]])
                    {
                        results.Add(pair.Value);
                    }
                }
            }

            // Empty when the match has no group. Order follows the inner dictionary's enumeration.
            return results;
        }
        #endregion

        public void ClearData()
        {
            // Leaves IsPositionDataReady unchanged; InitializeDataStatus resets it separately.
            matchPositions.Clear();
        }

    }
}
