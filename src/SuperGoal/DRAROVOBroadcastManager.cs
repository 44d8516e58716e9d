/*
 * Chooses the next marquee text for the current broadcast type. A server message with LoopTimes
 * left and a matching type takes priority and uses up one loop per call. Otherwise the message
 * list is scanned round-robin from the last shown index. The update methods replace the list, the
 * server message or the type, then ask the broadcast page to refresh its moving text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [System.Reflection.Obfuscation(Exclude = true)]
    [Hotfix(HotfixFlag.Stateless)]
    class DRAROVOBroadcastManager : MgrSingleton<DRAROVOBroadcastManager> {

        /// <summary>
        /// Index of the last message returned. A value of -1, set after a list update or clear,
        /// makes the scan start at 0 and stop at the list end without wrapping.
        /// </summary>
        private int currentMessageIndex;
        private int totalMessages;
        private BroadcastType currentBroadcastType = BroadcastType.Global;
        private List<BroadcastData> broadcastList = new List<BroadcastData>();
        private BroadcastData serverMessage = null;

        public string GetNextMessage() {
            string msg = String.Empty;
            if (serverMessage != null && serverMessage.LoopTimes > 0 && serverMessage.BroadcastType == currentBroadcastType) {
                if (serverMessage.LoopTimes > 0) {
                    msg = serverMessage.BroadcastText;
                    serverMessage.LoopTimes -= 1;
                }

                return msg;
            }
            if (totalMessages <= 0 || broadcastList == null || broadcastList.Count <= 0) {
                return msg;
            }
            // A single message is returned whatever its type or scope.
            if (totalMessages == 1) {
                return broadcastList[0].BroadcastText;
            }
            // Scans forward from the entry after the last one shown. Tournament and Match messages
            // also need a ScopeId equal to the current tournament definition or match id. With 4
            // messages and index 1, entries 2, 3 and 0 are tried; if none matches, the loop ends
            // back at 1 with empty text.
            var nextIndex = (currentMessageIndex + 1) % totalMessages;
            while (nextIndex != currentMessageIndex) {
                if (broadcastList[nextIndex].BroadcastType
                    == currentBroadcastType) {
                    if (currentBroadcastType == BroadcastType.Tournament) {
                        if (broadcastList[nextIndex].ScopeId == MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament.TournamentDefinitionID)
                        {
                            msg = broadcastList[nextIndex].BroadcastText;
                            break;
                        }
                    } else if (currentBroadcastType == BroadcastType.Match) {
                        if (broadcastList[nextIndex].ScopeId == MgrSingleton<MatchPageManager>.instance.MatchID) {
                            msg = broadcastList[nextIndex].BroadcastText;
                            break;
                        }
                    } else {
                        msg = broadcastList[nextIndex].BroadcastText;
                        break;
                    }
                } else {
                    if (currentMessageIndex < 0 && nextIndex + 1 == totalMessages) {
                        msg = String.Empty;
                        break;
                    }
                    if (nextIndex == currentMessageIndex) {
                        msg = String.Empty;
                        break;
                    } else {
                        msg = String.Empty;
                    }
                }
                // When the index is -1 there is no wrap. With 3 messages, entries 0, 1 and 2 are
                // tried, and reaching 2 without a match ends with empty text and index 2.
                if (currentMessageIndex < 0 && nextIndex + 1 == totalMessages) {
                    msg = String.Empty;
                    break;
                }
                nextIndex = (nextIndex + 1) % totalMessages;
            }

            // Storing where the scan stopped makes the next call start after it.
            currentMessageIndex = nextIndex;

            return msg;
        }

        public void UpdateBroadcastDataList(List<BroadcastData> dataList) {
            // A null or empty list is ignored, so the previous messages and index stay in use.
            if (dataList == null || dataList.Count <= 0) {
                CustomDebug.DebugLogFormat("{0} === data list is empty", DateTime.Now);
                return;
            }
            broadcastList.Clear();
            broadcastList.AddRange(dataList);
            totalMessages = broadcastList.Count;
            CustomDebug.DebugLog("count: " + totalMessages);
            currentMessageIndex = -1;
            MgrSingleton<PageManager>.instance.refreshPage("BroadcastPage", "MoveText");
        }

        public void UpdateServerBroadcastData(BroadcastData data) {
            if (data == null) {
                CustomDebug.DebugLogErrorFormat("{0} === server broadcast data is null", DateTime.Now);
                return;
            }
            serverMessage = data;
            MgrSingleton<PageManager>.instance.refreshPage("BroadcastPage", "MoveText");
        }

        public void UpdateCurrentBroadcastType(BroadcastType type) {
            currentBroadcastType = type;
            MgrSingleton<PageManager>.instance.refreshPage("BroadcastPage", "MoveText");
        }

        public void UpdateBroadcastWhenChangeLan() {
            MgrSingleton<PageManager>.instance.refreshPage("BroadcastPage", "ClearBroadcast");
            MgrSingleton<BroadcastManager>.instance.RequestForMarquees();
        }

        /// <summary>
        /// Resets the type, rewinds the index to -1 and drops the server message; the message list
        /// itself is kept.
        /// </summary>
        public void ClearBroadcastData() {
            currentBroadcastType = BroadcastType.None;
            currentMessageIndex = -1;
            serverMessage = null;
        }
    }
}
