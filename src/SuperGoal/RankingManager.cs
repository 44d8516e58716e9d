/*
 * Fetches and caches leaderboard data for the logged-in user over two channels. Daily and in-match
 * rankings go out as a RankingRequest over the WebSocket worker, and the Handle methods decode the
 * protobuf replies. In-match rows are kept in the public StakesRankings and PnLRankings lists
 * along with a cached self row. Daily and tournament rows are flattened into one
 * RankingContentInfo list per type, and the ranking pages are told to refresh. Weekly, slot,
 * mini-game and bonus boards go out as protobuf HTTP POSTs, and their callbacks pass the decoded
 * reply to other ranking managers without keeping a copy here.
 */
using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;
using Random = UnityEngine.Random;
using Ucss;

namespace SuperGoal
{
    /// <summary>
    /// The XLua Hotfix attribute marks the class so that Lua patches can replace its methods; the
    /// Stateless flag is passed to XLua as given.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class RankingManager : MgrSingleton<RankingManager>
    {
        /// <summary>
        /// Cached row for the current user in StakesRankings. HandleUserStakesRanking overwrites it
        /// directly from each decoded reply.
        /// </summary>
        private UserStakesRankingItem selfStakesRanking;
        public UserStakesRankingItem SelfStakesRanking
        {
            get
            {
                // The list is scanned for the current user's ID only while the cache is null. Once
                // a row is found, it is returned without rescanning until a stakes reply replaces
                // it. If the user is not in the list, the getter returns null and scans again on
                // the next call.
                if(selfStakesRanking == null)
                {
                    for(int i = 0; i < StakesRankings.Count; i++)
                    {
                        if(StakesRankings[i].UserID == DRAROVOUserManager.instance.UserID)
                        {
                            selfStakesRanking = StakesRankings[i];
                            break;
                        }
                    }
                }

                return selfStakesRanking;
            }
        }
        /// <summary>
        /// Cached row for the current user in PnLRankings. The in-match branch of
        /// HandleUserWinningsRanking overwrites it.
        /// </summary>
        private UserWinningRankingItem selfWinningRanking;
        public UserWinningRankingItem SelfWinningRanking
        {
            get
            {
                // Uses the same lazy lookup as SelfStakesRanking, but over PnLRankings; a null
                // result means the next call scans again.
                if(selfWinningRanking == null)
                {
                    for(int i = 0; i < PnLRankings.Count; i++)
                    {
                        if(PnLRankings[i].UserID == DRAROVOUserManager.instance.UserID)
                        {
                            selfWinningRanking = PnLRankings[i];
                            break;
                        }
                    }
                }

                return selfWinningRanking;
            }
        }
        
        /// <summary>
        /// The type of the last ranking request. The winnings reply handler reads it to decide where
        /// the result goes.
        /// </summary>
        private RankingType currentRankingType = RankingType.RankingType_DailyWinning;
        /// <summary>
        /// Flattened rows for each daily board. Only these three types have a list, so
        /// GetRankingInformation and the non-in-match branch of the winnings handler throw for any
        /// other type.
        /// </summary>
        private Dictionary<RankingType, List<RankingContentInfo>> rankContentMap = new Dictionary<RankingType, List<RankingContentInfo>>()
        {
            { RankingType.RankingType_DailyWinning, new List<RankingContentInfo>() },
            { RankingType.RankingType_DailyPnL, new List<RankingContentInfo>() },
            { RankingType.RankingType_TournamentWon, new List<RankingContentInfo>() }
        };
        /// <summary>
        /// Both lists are replaced as a whole only when a reply carries a non-null list. Otherwise
        /// the earlier rows stay in place.
        /// </summary>
        public List<UserStakesRankingItem> StakesRankings = new List<UserStakesRankingItem>();
        public List<UserWinningRankingItem> PnLRankings = new List<UserWinningRankingItem>();
        
        /// <summary>
        /// The record range sent with every RankingRequest: each listed type asks for records 0 to
        /// 100. A type missing from these maps makes both request methods throw
        /// KeyNotFoundException before anything is sent.
        /// </summary>
        private Dictionary<RankingType, int> startMap = new Dictionary<RankingType, int>()
        {
            { RankingType.RankingType_DailyWinning, 0 },
            { RankingType.RankingType_DailyPnL, 0 },
            { RankingType.RankingType_TournamentWon, 0 },
            { RankingType.RankingType_PnLInMatch, 0 },
            { RankingType.RankingType_StakesInMatch, 0 }
        };
        private Dictionary<RankingType, int> endMap = new Dictionary<RankingType, int>()
        {
            { RankingType.RankingType_DailyWinning, 100 },
            { RankingType.RankingType_DailyPnL, 100 },
            { RankingType.RankingType_TournamentWon, 100 },
            { RankingType.RankingType_PnLInMatch, 100 },
            { RankingType.RankingType_StakesInMatch, 100 }
        };

        /// <summary>
        /// Set to true for a type once its reply has been handled. Nothing in this class sets it
        /// back to false.
        /// </summary>
        public Dictionary<RankingType, bool> RefreshedRankMap = new Dictionary<RankingType, bool>()
        {
            { RankingType.RankingType_DailyWinning, false },
            { RankingType.RankingType_DailyPnL, false },
            { RankingType.RankingType_TournamentWon, false }
        };
        
        /// <summary>
        /// The type is stored before sending so that the winnings reply handler knows which list to
        /// fill. The Today field is set to the UTC time two days earlier, converted with
        /// common.DateTimeToLong.
        /// </summary>
        public void RequestForDailyRanking(RankingType type)
        {
            currentRankingType = type;
            
            var request = new RankingRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                Today = common.DateTimeToLong(DateTime.UtcNow.AddDays(-2)),
                RecordStart = startMap[currentRankingType],
                RecordEnd = endMap[currentRankingType],
                RankingType = currentRankingType,
            };
            
            WebSocketWorker.instance.SendRequestAsync(request, "authorization");
        }
        
        /// <summary>
        /// Adds the match ID and sends the current UTC time. Because it also overwrites
        /// currentRankingType, any winnings reply handled after this call follows whichever branch
        /// the new type selects.
        /// </summary>
        public void RequestForRankingInMatch(long matchId, RankingType type)
        {
            currentRankingType = type;
            
            var request = new RankingRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                MatchID = matchId,
                Today = common.DateTimeToLong(DateTime.UtcNow),
                RecordStart = startMap[currentRankingType],
                RecordEnd = endMap[currentRankingType],
                RankingType = currentRankingType,
            };
            
            WebSocketWorker.instance.SendRequestAsync(request, "authorization");
        }

        public void HandleUserWinningsRanking(string opcode, byte[] buf)
        {
            // If decoding fails or the reply has no rankings, count stays at 0. The daily branch
            // below then clears its list and still notifies the page, so the board shows empty.
            var ranking = ProtobufConvert.DeserializeObjectByte<UserWinningRanking>(buf);
            string refreshKey = string.Empty;
            List<UserWinningRankingItem> rankings = null;
            int count = 0;

            if(ranking != null)
            {
                rankings = ranking.Rankings;

                if(rankings != null)
                {
                    count = rankings.Count;
                }
            }

            // In-match PnL rows are stored as full items in PnLRankings rather than flattened, and
            // the in-game page is refreshed even when nothing was decoded.
            if(currentRankingType == RankingType.RankingType_PnLInMatch)
            {
                if(rankings != null)
                {
                    PnLRankings.Clear();
                    PnLRankings.AddRange(rankings);
                }
                // A null reply keeps the cached self row. When the payload decodes but has no self
                // entry, the cached self row is cleared.
                if(ranking != null)
                {
                    selfWinningRanking = ranking.SelfRanking;
                }
                refreshKey = "InMatchWinning";
                PageManager.instance.refreshPage("InGameRankingPage", refreshKey);
            }
            else
            {
                // currentRankingType must be one of the three rankContentMap keys here, or the
                // indexer throws. The list is rebuilt in server order: a reply with three items
                // gives three rows, each with its Ranking number copied unchanged.
                rankContentMap[currentRankingType].Clear();
                RankingContentInfo info;

                for(int i = 0; i < count; i++)
                {
                    info = new RankingContentInfo()
                    {
                        AvatarID = rankings[i].User.AvatarID,
                        AvatarCustomization = rankings[i].User.AvatarCustomization,
                        NickName = rankings[i].User.NickName,
                        Country = rankings[i].User.Country,
                        RankingNumber = rankings[i].Ranking
                    };
                    
                    rankContentMap[currentRankingType].Add(info);
                }

                // Only DailyPnL and DailyWinning get a named message key. For TournamentWon,
                // RankingPage is sent an empty string.
                if(currentRankingType == RankingType.RankingType_DailyPnL)
                {
                    refreshKey = "DailyPnL";
                }
                else if(currentRankingType == RankingType.RankingType_DailyWinning)
                {
                    refreshKey = "DailyWinnings";
                }
                
                PageManager.instance.sendPageMessage("RankingPage", refreshKey);
                // The flag is set after the page message, so a page that checks it while handling
                // the message still sees the old value.
                RefreshedRankMap[currentRankingType] = true;
            }
        }

        /// <summary>
        /// Decodes a tournament-won reply into flattened TournamentWon rows and tells RankingPage
        /// to show them. It does not read or change currentRankingType.
        /// </summary>
        public void HandleUserTournamentWonRanking(string opcode, byte[] buf)
        {
            var tournament = ProtobufConvert.DeserializeObjectByte<UserTournamentWonRanking>(buf);
            List<UserTournamentWonRankingItem> rankings = null;
            int count = 0;

            if(tournament != null)
            {
                rankings = tournament.Rankings;

                if(rankings != null)
                {
                    count = rankings.Count;
                }
            }
            
            // If the tournament reply is null, the list is still cleared and the page is still
            // notified, so the screen shows an empty board. The reply always goes to the
            // TournamentWon board, whatever type was requested last.
            rankContentMap[RankingType.RankingType_TournamentWon].Clear();
            RankingContentInfo info;
            
            for(int i = 0; i < count; i++)
            {
                info = new RankingContentInfo()
                {
                    AvatarID = rankings[i].User.AvatarID,
                    AvatarCustomization = rankings[i].User.AvatarCustomization,
                    NickName = rankings[i].User.NickName,
                    Country = rankings[i].User.Country,
                    RankingNumber = rankings[i].Ranking
                };
                
                rankContentMap[RankingType.RankingType_TournamentWon].Add(info);
            }

            PageManager.instance.sendPageMessage("RankingPage", "TournamentsWon");
            RefreshedRankMap[RankingType.RankingType_TournamentWon] = true;
        }

        /// <summary>
        /// Decodes an in-match stakes reply. A null reply keeps both the list and the self row, but
        /// the in-game page is still refreshed. A reply with a null list keeps the old rows yet
        /// still replaces the self row, which may become null.
        /// </summary>
        public void HandleUserStakesRanking(string opcode, byte[] buf)
        {
            var ranking = ProtobufConvert.DeserializeObjectByte<UserStakesRanking>(buf);

            if(ranking != null)
            {
                if(ranking.Rankings != null)
                {
                    StakesRankings.Clear();
                    StakesRankings.AddRange(ranking.Rankings);
                }

                selfStakesRanking = ranking.SelfRanking;
            }

            PageManager.instance.refreshPage("InGameRankingPage", "InMatchStakes");
        }
        
        /// <summary>
        /// Returns the live list, not a copy, so its contents change when the next reply for that
        /// type is handled. PnLInMatch and StakesInMatch have no entry and throw.
        /// </summary>
        public List<RankingContentInfo> GetRankingInformation(RankingType type)
        {
            if(!rankContentMap.ContainsKey(type))
                throw new ArgumentOutOfRangeException("type");
                
            return rankContentMap[type];
        }
        
        private const string rankingApiPath = "/api/board/rank/";

        /// <summary>
        /// Shared by every HTTP board request below; each body is the protobuf envelope built by
        /// HttpsUtil.PackEvenlope.
        /// </summary>
        private Dictionary<string, string> headers = new Dictionary<string, string>()
        {
            {"Content-Type", "application/x-protobuf"}
        };
        
        private string tournamentInterface = "/api/board/rank/tournament/board";
        /// <summary>
        /// Sends the week selector, board version and current language to the winning board
        /// endpoint. The reply arrives in GetWinningBoardCallback, while errors and timeouts go to
        /// HttpsUtil's shared handlers.
        /// </summary>
        public void GetWinningBoard(int lastOrCurrentWeek, string boardVersion)
        {
            WinningBoardRequest request = new WinningBoardRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                LastOrCurrentWeek = lastOrCurrentWeek,
                BoardVersion = boardVersion,
                Language = LanguageController.instance.GetLanguageType()
            };
            byte[] data = HttpsUtil.PackEvenlope(request);
            // The URL is HttpsUtil.PreUrl followed by winningInterface, a field declared further
            // down that is already set by the time any method runs.
            string url = string.Format("{0}{1}", HttpsUtil.PreUrl, winningInterface);
            UCSS.HTTP.PostBytesDetail(url, data, headers, GetWinningBoardCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        private void GetWinningBoardCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[WinningBoardRequest] get response");
            WinningBoardResponse response = ProtobufConvert.DeserializeObjectByte<WinningBoardResponse>(data,false);
            // A reply that does not decode is logged and dropped without calling
            // DRAROVORankingManager, so no board update happens.
            if(response == null)
            {
                CustomDebug.DebugLogError("response of WinningBoardResponse is null");
                return;
            }
            // The reply is passed on to DRAROVORankingManager; this class keeps no copy.
            DRAROVORankingManager.instance.UpdateWinningBoardData(response.Rankings
                ,response.SelfRanking
                ,response.Bonuses
                ,response.Banners
                ,response.BoardVersion);
        }

        private string pnlInterface = "/api/board/rank/pnl/board";
        private string winningInterface = "/api/board/rank/winning/board";
        /// <summary>
        /// Built the same way as GetWinningBoard but posts to the PnL board path, and the reply
        /// goes to GetPnLBoardCallback.
        /// </summary>
        public void GetPnLBoard(int lastOrCurrentWeek, string boardVersion)
        {
            PnlBoardRequest request = new PnlBoardRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                LastOrCurrentWeek = lastOrCurrentWeek,
                BoardVersion = boardVersion,
                Language = LanguageController.instance.GetLanguageType()
            };
            byte[] data = HttpsUtil.PackEvenlope(request);
            string url = string.Format("{0}{1}", HttpsUtil.PreUrl, pnlInterface);
            UCSS.HTTP.PostBytesDetail(url, data, headers, GetPnLBoardCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }
        
        public void GetPnLBoardCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[PnlBoardRequest] get response");
            PnlBoardResponse response = ProtobufConvert.DeserializeObjectByte<PnlBoardResponse>(data,false);
            if(response == null)
            {
                CustomDebug.DebugLogError("response of PnlBoardResponse is null");
                return;
            }
            // Forwards rows, self row, bonuses, banners and version in the same order as the
            // winning board callback.
            DRAROVORankingManager.instance.UpdatePnlBoardData(response.Rankings
                ,response.SelfRanking
                ,response.Bonuses
                ,response.Banners
                ,response.BoardVersion);
        }

        /// <summary>
        /// Built the same way as the other weekly boards but posts to the tournament board path;
        /// the reply goes to GetTournamentBoardCallback.
        /// </summary>
        public void GetTournamentBoard(int lastOrCurrentWeek, string boardVersion)
        {
            TournamentBoardRequest request = new TournamentBoardRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                LastOrCurrentWeek = lastOrCurrentWeek,
                BoardVersion = boardVersion,
                Language = LanguageController.instance.GetLanguageType()
            };
            byte[] data = HttpsUtil.PackEvenlope(request);
            string url = string.Format("{0}{1}", HttpsUtil.PreUrl, tournamentInterface);
            UCSS.HTTP.PostBytesDetail(url, data, headers, GetTournamentBoardCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }
        
        public void GetTournamentBoardCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[TournamentBoardRequest] get response");
            TournamentBoardResponse response = ProtobufConvert.DeserializeObjectByte<TournamentBoardResponse>(data,false);
            if(response == null)
            {
                CustomDebug.DebugLogError("response of TournamentBoardResponse is null");
                return;
            }
            DRAROVORankingManager.instance.UpdateTournamentBoardData(response.Rankings
                ,response.SelfRanking
                ,response.Bonuses
                ,response.Banners
                ,response.BoardVersion);
        }

        private string bonusInterface = "/api/board/rank/bonus/notification";
        /// <summary>
        /// Sends lastReadTime as given. The callback then records a new read time locally under a
        /// per-user PlayerPrefs key.
        /// </summary>
        public void GetBoardBonus(long lastReadTime)
        {
            GetBoardBonusRequest request = new GetBoardBonusRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                LastReadTime = lastReadTime,
                Language = LanguageController.instance.GetLanguageType()
            };
            byte[] data = HttpsUtil.PackEvenlope(request);
            string url = string.Format("{0}{1}", HttpsUtil.PreUrl, bonusInterface);
            UCSS.HTTP.PostBytesDetail(url, data, headers, GetBoardBonusCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        private void GetBoardBonusCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[GetBoardBonusRequest] get response");
            // The key is the user ID followed by a suffix, so user 42 gives
            // "42_LastReadBoardBonus". The time is written before decoding, so it is saved even
            // when the reply turns out to be null, and it uses the current culture's default
            // DateTime format.
            string lastBonusReadKey = string.Format("{0}_LastReadBoardBonus", DRAROVOUserManager.instance.UserID);
            PlayerPrefs.SetString(lastBonusReadKey, DateTime.UtcNow.ToString());
            
            
            GetBoardBonusResponse response = ProtobufConvert.DeserializeObjectByte<GetBoardBonusResponse>(data,false);
            if(response == null)
            {
                CustomDebug.DebugLogError("response of GetBoardBonusResponse is null");
                return;
            }
            DRAROVORankingManager.instance.UpdateBonusMessage(response.Bonuses);
            
        }

        private string wonCountInterface = "/api/board/rank/woncount/board";
        /// <summary>
        /// Built the same way as the other weekly boards but posts to the won-count board path; the
        /// reply goes to GetWonCountBoardCallback.
        /// </summary>
        public void GetWonCountBoard(int lastOrCurrentWeek, string boardVersion)
        {
            WonCountBoardRequest request = new WonCountBoardRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                LastOrCurrentWeek = lastOrCurrentWeek,
                BoardVersion = boardVersion,
                Language = LanguageController.instance.GetLanguageType()
            };
            byte[] data = HttpsUtil.PackEvenlope(request);
            string url = string.Format("{0}{1}", HttpsUtil.PreUrl, wonCountInterface);
            UCSS.HTTP.PostBytesDetail(url, data, headers, GetWonCountBoardCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        private void GetWonCountBoardCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[WonCountBoardRequest] get response");
            WonCountBoardResponse response = ProtobufConvert.DeserializeObjectByte<WonCountBoardResponse>(data,false);
            if(response == null)
            {
                CustomDebug.DebugLogError("response of WonCountBoardResponse is null");
                return;
            }
            // Unlike the other weekly board updates, this call passes bonuses and banners before
            // the self row.
            DRAROVORankingManager.instance.UpdateWonCountBoardData(response.Rankings
                ,response.Bonuses
                ,response.Banners
                ,response.SelfRanking
                ,response.BoardVersion);
        }
        
        private string slotBoardInterface = "/api/board/rank/slot/board";
        /// <summary>
        /// Adds the slot machine ID to the usual week, language and version fields and posts to the
        /// slot board path.
        /// </summary>
        public void GetSlotBoard(int lastOrCurrentWeek, string boardVersion, int slotMachineID)
        {
            SlotBoardRequest request = new SlotBoardRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                LastOrCurrentWeek = lastOrCurrentWeek,
                Language = LanguageController.instance.GetLanguageType(),
                BoardVersion = boardVersion,
                SlotMachineID = slotMachineID
            };
            byte[] data = HttpsUtil.PackEvenlope(request);
            string url = string.Format("{0}{1}", HttpsUtil.PreUrl, slotBoardInterface);
            UCSS.HTTP.PostBytesDetail(url, data, headers, GetSlotBoardCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        private void GetSlotBoardCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[SlotBoardRequest] get response");
            SlotBoardResponse response = ProtobufConvert.DeserializeObjectByte<SlotBoardResponse>(data,false);
            if(response == null)
            {
                CustomDebug.DebugLogError("response of SlotBoardResponse is null");
                return;
            }
            // Only the rows, the self row and the version go to DRAROVOSlotRankManager; the rest
            // of the reply is not passed on.
            DRAROVOSlotRankManager.instance.GetSlotRankItems(response.Rankings
                ,response.SelfRanking
                ,response.BoardVersion);
        }

        private string gameBoardInterface = "/api/board/rank/game/board";
        public void GetMiniGameBoard(int lastOrCurrentWeek, string boardVersion, int gameId, BoardRankingType rankingType)
        {
            // Records the game and ranking type before sending, so the callback can compare the
            // reply against them.
            DRAROVOMiniGameRankManager.instance.UpdateGameData(gameId,rankingType);
            GameBoardRequest request = new GameBoardRequest()
            {
                UserID = DRAROVOUserManager.instance.UserID,
                LastOrCurrentWeek = lastOrCurrentWeek,
                Language = LanguageController.instance.GetLanguageType(),
                BoardVersion = boardVersion,
                GameMachineID = gameId,
                RankingType = rankingType
            };
            byte[] data = HttpsUtil.PackEvenlope(request);
            string url = string.Format("{0}{1}", HttpsUtil.PreUrl, gameBoardInterface);
            UCSS.HTTP.PostBytesDetail(url, data, headers, GetMiniGameBoardCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        private void GetMiniGameBoardCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[GameBoardRequest] get response");
            GameBoardResponse response = ProtobufConvert.DeserializeObjectByte<GameBoardResponse>(data,false);
            if(response == null)
            {
                CustomDebug.DebugLogError("response of GameBoardResponse is null");
                return;
            }
            // A mismatch is logged but the reply is still forwarded. For example, a request for
            // game 7 answered with game 5 logs "GameID: 5 vs 7" and then passes game 5's rows on
            // anyway.
            if(response.GameMachineID != DRAROVOMiniGameRankManager.instance.CurrentGameID
                || response.RankingType != DRAROVOMiniGameRankManager.instance.CurrentRankingType)
            {
                CustomDebug.DebugLogErrorFormat("GameID: {0} vs {1}  Ranking Type: {2} vs {3}"
                    , new object[] { response.GameMachineID
                    , DRAROVOMiniGameRankManager.instance.CurrentGameID
                    , response.RankingType
                    , DRAROVOMiniGameRankManager.instance.CurrentRankingType });
            }
            DRAROVOMiniGameRankManager.instance.GetGameBoardRankItems(response.Rankings
                ,response.SelfRanking
                ,response.BoardVersion);
        }
    }
}
