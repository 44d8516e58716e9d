/*
 * Caches four weekly leaderboards (winning, PnL, tournament, win count), each kept as a this-week
 * copy and a last-week copy, and serves them to the ranking UI. The public IsThisWeek flag picks
 * which copy every Update*BoardData call writes and every getter or My*Ranking property reads, so
 * a caller must set it before pushing data and before reading it back. Each Update*BoardData call
 * turns protocol items into RankingContentInfo rows, stores the bonus, banner, self-row and
 * version data for its board, and then sends "refreshRanking" with the board type to
 * "RankingPage". UpdateBonusMessage is a separate path: it stores result messages and queues one
 * home-screen popup per message.
 */
using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Marked for XLua hotfix as stateless. Reached through
    /// MgrSingleton&lt;DRAROVORankingManager&gt;.instance, so every caller shares one set of cached
    /// boards and one IsThisWeek flag.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class DRAROVORankingManager : MgrSingleton<DRAROVORankingManager>
    {

        /// <summary>
        /// The player's own this-week row on the winning board. UpdateWinningBoardData sets it from
        /// its selfRanking argument and sets it to null when that argument is null.
        /// </summary>
        private RankingContentInfo myWinningRanking;

        /// <summary>
        /// The player's own this-week PnL row. UpdatePnlBoardData replaces it or sets it to null on
        /// every this-week call.
        /// </summary>
        private RankingContentInfo myPnlRanking;

        /// <summary>
        /// The player's own this-week tournament row. It can come from a UserID match inside the
        /// list or from the explicit self entry, and the self entry wins.
        /// </summary>
        private RankingContentInfo myTournamentRanking;

        /// <summary>
        /// Last-week copy of the winning self row. It is only written while IsThisWeek is false.
        /// </summary>
        private RankingContentInfo myLastWinningRanking;

        /// <summary>
        /// Last-week copy of the PnL self row. It is only written while IsThisWeek is false.
        /// </summary>
        private RankingContentInfo myLastPnlRanking;

        /// <summary>
        /// Last-week copy of the tournament self row, filled by the same list-match-then-override
        /// rule as the this-week field.
        /// </summary>
        private RankingContentInfo myLastTournamentRanking;

        /// <summary>
        /// The player's own this-week win-count row, filled the same way as the tournament row.
        /// </summary>
        private RankingContentInfo wonCountSelfRanking;

        /// <summary>
        /// Last-week win-count self row. MyWonCountSelfRanking returns it when IsThisWeek is false.
        /// </summary>
        private RankingContentInfo myLastWonCountSelfRanking;

        // 本周/上周
        public bool IsThisWeek = true;


        /// <summary>
        /// 当前选定的排行榜类型
        /// </summary> 
        public BoardRankingType CurrentBoardRankingType = BoardRankingType.Board_WinningRanking;

        /// <summary>
        /// Seeded with all four board types so the Update methods can index it without a key check.
        /// The getters throw for any type outside these four. Each list is cleared and refilled in
        /// place rather than replaced, so a list reference handed out earlier shows the new rows
        /// after the next update.
        /// </summary>
        private Dictionary<DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType, List<RankingContentInfo>> rankContentMap = new Dictionary<DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType, List<RankingContentInfo>>(){
            {BoardRankingType.Board_WinningRanking, new List<RankingContentInfo>()},
            {BoardRankingType.Board_PnlRanking, new List<RankingContentInfo>()},
            {BoardRankingType.Board_TournamentRanking, new List<RankingContentInfo>()},
            {BoardRankingType.Board_WonCountRanking, new List<RankingContentInfo>()},
        };

        /// <summary>
        /// Last-week rows, with the same four keys and the same in-place refill rule as
        /// rankContentMap.
        /// </summary>
        private Dictionary<DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType, List<RankingContentInfo>> lastRankContentMap = new Dictionary<DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType, List<RankingContentInfo>>(){
            {BoardRankingType.Board_WinningRanking, new List<RankingContentInfo>()},
            {BoardRankingType.Board_PnlRanking, new List<RankingContentInfo>()},
            {BoardRankingType.Board_TournamentRanking, new List<RankingContentInfo>()},
            {BoardRankingType.Board_WonCountRanking, new List<RankingContentInfo>()},
        };

        /// <summary>
        /// Becomes true for a board once a this-week update arrives with a non-null banner list. A
        /// null banner list leaves the flag unchanged even when the rows did update.
        /// </summary>
        public Dictionary<BoardRankingType, bool> RefreshedRankMap = new Dictionary<BoardRankingType, bool>(){
            {BoardRankingType.Board_WinningRanking, false},
            {BoardRankingType.Board_PnlRanking, false },
            {BoardRankingType.Board_TournamentRanking, false },
            {BoardRankingType.Board_WonCountRanking, false }
        };

        /// <summary>
        /// Last-week counterpart of RefreshedRankMap. ClearRrefreshFlags puts all four entries back
        /// to false.
        /// </summary>
        public Dictionary<BoardRankingType, bool> LastRefreshedRankMap = new Dictionary<BoardRankingType, bool>(){
            {BoardRankingType.Board_WinningRanking, false},
            {BoardRankingType.Board_PnlRanking, false },
            {BoardRankingType.Board_TournamentRanking, false },
            {BoardRankingType.Board_WonCountRanking, false }
        };

        /// <summary>
        /// This-week banners per board, copied from the server lists with Clear then AddRange, so
        /// the caller's list is not kept.
        /// </summary>
        private Dictionary<BoardRankingType, List<BoardBonusBanner>> bannerMap = new Dictionary<BoardRankingType, List<BoardBonusBanner>>(){
            {BoardRankingType.Board_WinningRanking, new List<BoardBonusBanner>()},
            {BoardRankingType.Board_PnlRanking, new List<BoardBonusBanner>()},
            {BoardRankingType.Board_TournamentRanking, new List<BoardBonusBanner>()},
            {BoardRankingType.Board_WonCountRanking, new List<BoardBonusBanner>()},
        };

        /// <summary>
        /// Last-week banners per board, written only while IsThisWeek is false.
        /// </summary>
        private Dictionary<BoardRankingType, List<BoardBonusBanner>> lastBannerMap = new Dictionary<BoardRankingType, List<BoardBonusBanner>>(){
            {BoardRankingType.Board_WinningRanking, new List<BoardBonusBanner>()},
            {BoardRankingType.Board_PnlRanking, new List<BoardBonusBanner>()},
            {BoardRankingType.Board_TournamentRanking, new List<BoardBonusBanner>()},
            {BoardRankingType.Board_WonCountRanking, new List<BoardBonusBanner>()},
        };

        /// <summary>
        /// This-week bonus entries per board, replaced whole on each non-null update.
        /// </summary>
        private Dictionary<BoardRankingType, List<BoardBonus>> bonusMap = new Dictionary<BoardRankingType, List<BoardBonus>>(){
            {BoardRankingType.Board_WinningRanking, new List<BoardBonus>()},
            {BoardRankingType.Board_PnlRanking, new List<BoardBonus>()},
            {BoardRankingType.Board_TournamentRanking, new List<BoardBonus>()},
            {BoardRankingType.Board_WonCountRanking, new List<BoardBonus>()},
        };

        /// <summary>
        /// Last-week bonus entries per board.
        /// </summary>
        private Dictionary<BoardRankingType, List<BoardBonus>> lastBonusMap = new Dictionary<BoardRankingType, List<BoardBonus>>(){
            {BoardRankingType.Board_WinningRanking, new List<BoardBonus>()},
            {BoardRankingType.Board_PnlRanking, new List<BoardBonus>()},
            {BoardRankingType.Board_TournamentRanking, new List<BoardBonus>()},
            {BoardRankingType.Board_WonCountRanking, new List<BoardBonus>()},
        };

        /// <summary>
        /// Starts as an empty string for every board and is only ever written on this-week updates.
        /// Last-week versions are not stored at all.
        /// </summary>
        private Dictionary<BoardRankingType, string> boardVersionMap = new Dictionary<BoardRankingType, string>(){
            {BoardRankingType.Board_WinningRanking, string.Empty},
            {BoardRankingType.Board_PnlRanking, string.Empty},
            {BoardRankingType.Board_TournamentRanking, string.Empty},
            {BoardRankingType.Board_WonCountRanking, string.Empty},
        };

        /// <summary>
        /// Holds the last list passed to UpdateBonusMessage. A null argument leaves the earlier
        /// contents in place.
        /// </summary>
        private List<BoardBonusMessage> bonusMsgList = new List<BoardBonusMessage>();
        /// <summary>
        /// Exposes the stored list itself, not a copy, so changes made by a caller change this
        /// manager's data.
        /// </summary>
        public List<BoardBonusMessage> BonusMsgList
        {
            get
            {
                return bonusMsgList;
            }
        }

        /// <summary>
        /// Chooses the week each time it is read. Flipping IsThisWeek between two reads can return
        /// two different objects with no update in between.
        /// </summary>
        public RankingContentInfo MyWinningRanking
        {
            get
            {
                if (IsThisWeek)
                {
                    return myWinningRanking;
                }
                return myLastWinningRanking;
            }
        }

        /// <summary>
        /// Returns myPnlRanking or myLastPnlRanking, depending on IsThisWeek at the moment of the
        /// read.
        /// </summary>
        public RankingContentInfo MyPnlRanking
        {
            get
            {
                if (IsThisWeek)
                {
                    return myPnlRanking;
                }
                return myLastPnlRanking;
            }
        }

        /// <summary>
        /// Returns the tournament self row for the week IsThisWeek selects. It may be null if no
        /// list entry matched and no self entry was sent.
        /// </summary>
        public RankingContentInfo MyTournamentRanking
        {
            get
            {
                if (IsThisWeek)
                {
                    return myTournamentRanking;
                }
                return myLastTournamentRanking;
            }
        }

        /// <summary>
        /// Week-selected win-count self row. The naming differs from the other three properties,
        /// but the selection rule is the same.
        /// </summary>
        public RankingContentInfo MyWonCountSelfRanking
        {
            get
            {
                if (IsThisWeek)
                {
                    return wonCountSelfRanking;
                }
                return myLastWonCountSelfRanking;
            }
        }

        /// <summary>
        /// 更新胜率排行榜数据
        /// </summary>
        public void UpdateWinningBoardData(List<WinningBoardItem> winningRankings
            , WinningBoardItem selfRanking
            , List<BoardBonus> winningBonuses
            , List<BoardBonusBanner> winningBanners
            , string boardVersion)
        {
            // Setting this field first is what makes every map index below hit the winning board.
            // It also leaves the public CurrentBoardRankingType pointing at the last board
            // updated.
            CurrentBoardRankingType = BoardRankingType.Board_WinningRanking;

            // A null list only logs an error and keeps the rows from the previous update. An empty
            // list clears the rows, so the board shows no entries.
            if (winningRankings != null)
            {
                int nums = winningRankings.Count;

                // Only the week selected by IsThisWeek is cleared. The other week's rows stay
                // untouched.
                if (IsThisWeek)
                {
                    rankContentMap[CurrentBoardRankingType].Clear();
                }
                else
                {
                    lastRankContentMap[CurrentBoardRankingType].Clear();
                }

                for (int i = 0; i < nums; i++)
                {
                    // Winning and PnL rows carry amounts (WonAmount, PnL, Stakes, PnLPercent,
                    // JoinedGameNum). Tournament and win-count rows fill different fields. Each
                    // item's User is read without a null check.
                    RankingContentInfo info = new RankingContentInfo()
                    {
                        RankingType = CurrentBoardRankingType,
                        AvatarID = winningRankings[i].User.AvatarID,
                        AvatarCustomization = winningRankings[i].User.AvatarCustomization,
                        NickName = winningRankings[i].User.NickName,
                        Country = winningRankings[i].User.Country,
                        RankingNumber = winningRankings[i].Ranking,
                        LastStatsTime = winningRankings[i].LastStatsTime,
                        LastRankingNumber = winningRankings[i].LastRanking,
                        WonAmount = winningRankings[i].WonAmount,
                        PnL = winningRankings[i].Pnl,
                        Stakes = winningRankings[i].Stakes,
                        PnLPercent = winningRankings[i].PnlPercent,
                        LastDayRanking = winningRankings[i].LastDayRanking,
                        JoinedGameNum = winningRankings[i].JoinedGameNum
                    };


                    if (IsThisWeek)
                    {
                        rankContentMap[CurrentBoardRankingType].Add(info);
                    }
                    else
                    {
                        lastRankContentMap[CurrentBoardRankingType].Add(info);
                    }

                }
            }
            else
            {
                CustomDebug.DebugLogError("winning board items is null!");
            }

            // Bonuses are replaced whole, not merged. With three previous entries and two new ones
            // the board ends with exactly the two new ones.
            if (winningBonuses != null)
            {
                if (IsThisWeek)
                {
                    bonusMap[CurrentBoardRankingType].Clear();
                    bonusMap[CurrentBoardRankingType].AddRange(winningBonuses);
                }
                else
                {
                    lastBonusMap[CurrentBoardRankingType].Clear();
                    lastBonusMap[CurrentBoardRankingType].AddRange(winningBonuses);
                }
            }
            else
            {
                CustomDebug.DebugLogError("winning bonus items is null!");
            }

            // The self row is built from the explicit selfRanking argument only. This board does
            // not scan the list for the player's UserID.
            if (selfRanking != null)
            {
                RankingContentInfo selftInfo = new RankingContentInfo()
                {
                    RankingType = CurrentBoardRankingType,
                    AvatarID = selfRanking.User.AvatarID,
                    AvatarCustomization = selfRanking.User.AvatarCustomization,
                    NickName = selfRanking.User.NickName,
                    Country = selfRanking.User.Country,
                    RankingNumber = selfRanking.Ranking,
                    LastStatsTime = selfRanking.LastStatsTime,
                    LastRankingNumber = selfRanking.LastRanking,
                    WonAmount = selfRanking.WonAmount,
                    PnL = selfRanking.Pnl,
                    Stakes = selfRanking.Stakes,
                    PnLPercent = selfRanking.PnlPercent,
                    LastDayRanking = selfRanking.LastDayRanking,
                    JoinedGameNum = selfRanking.JoinedGameNum
                };

                if (IsThisWeek)
                {
                    myWinningRanking = selftInfo;
                }
                else
                {
                    myLastWinningRanking = selftInfo;
                }

            }
            else
            {
                // With no self entry, this board's place is cleared for the requested week.
                if (IsThisWeek)
                {
                    myWinningRanking = null;
                }
                else
                {
                    myLastWinningRanking = null;
                }
            }

            // Refreshed only when banners arrive. The refresh flag for the board rides on this
            // branch, not on the rows.
            if (winningBanners != null)
            {
                if (IsThisWeek)
                {
                    bannerMap[CurrentBoardRankingType].Clear();
                    bannerMap[CurrentBoardRankingType].AddRange(winningBanners);
                    RefreshedRankMap[CurrentBoardRankingType] = true;
                }
                else
                {
                    lastBannerMap[CurrentBoardRankingType].Clear();
                    lastBannerMap[CurrentBoardRankingType].AddRange(winningBanners);
                    LastRefreshedRankMap[CurrentBoardRankingType] = true;
                }
            }
            else
            {
                CustomDebug.DebugLogError("winning banner items is null!");
            }

            // Only this-week versions are recorded. On a last-week update the boardVersion
            // argument is dropped.
            if (IsThisWeek)
            {
                boardVersionMap[CurrentBoardRankingType] = boardVersion;
            }

            // Sent after every branch, including the ones that only logged errors, so the page
            // redraws even when nothing new was stored.
            MgrSingleton<PageManager>.instance.sendPageMessage("RankingPage", "refreshRanking", CurrentBoardRankingType);
        }

        /// <summary>
        /// 更新盈亏排行榜数据
        /// </summary>
        public void UpdatePnlBoardData(List<PnlBoardItem> pnlRankings
            , PnlBoardItem selfRanking
            , List<BoardBonus> pnlBonuses
            , List<BoardBonusBanner> pnlBanners
            , string boardVersion)
        {
            // Same flow as UpdateWinningBoardData, except the self row is handled before the
            // bonuses. That order has no effect, because the two steps write different fields.
            CurrentBoardRankingType = BoardRankingType.Board_PnlRanking;

            // As with the winning board, a null list keeps the old rows, while an empty list
            // clears them.
            if (pnlRankings != null)
            {
                int nums = pnlRankings.Count;

                if (IsThisWeek)
                {
                    rankContentMap[CurrentBoardRankingType].Clear();
                }
                else
                {
                    lastRankContentMap[CurrentBoardRankingType].Clear();
                }

                for (int i = 0; i < nums; i++)
                {
                    RankingContentInfo info = new RankingContentInfo()
                    {
                        RankingType = CurrentBoardRankingType,
                        AvatarID = pnlRankings[i].User.AvatarID,
                        AvatarCustomization = pnlRankings[i].User.AvatarCustomization,
                        NickName = pnlRankings[i].User.NickName,
                        Country = pnlRankings[i].User.Country,
                        RankingNumber = pnlRankings[i].Ranking,
                        LastStatsTime = pnlRankings[i].LastStatsTime,
                        LastRankingNumber = pnlRankings[i].LastRanking,
                        WonAmount = pnlRankings[i].WonAmount,
                        PnL = pnlRankings[i].Pnl,
                        Stakes = pnlRankings[i].Stakes,
                        PnLPercent = pnlRankings[i].PnlPercent,
                        LastDayRanking = pnlRankings[i].LastDayRanking,
                        JoinedGameNum = pnlRankings[i].JoinedGameNum
                    };

                    if (IsThisWeek)
                    {
                        rankContentMap[CurrentBoardRankingType].Add(info);
                    }
                    else
                    {
                        lastRankContentMap[CurrentBoardRankingType].Add(info);
                    }


                }
            }
            else
            {
                CustomDebug.DebugLogError("pnl board items is null!");
            }

            // A null self entry sets the selected week's PnL self row to null, even when the list
            // did contain the player.
            if (selfRanking != null)
            {
                RankingContentInfo selftInfo = new RankingContentInfo()
                {
                    RankingType = CurrentBoardRankingType,
                    AvatarID = selfRanking.User.AvatarID,
                    AvatarCustomization = selfRanking.User.AvatarCustomization,
                    NickName = selfRanking.User.NickName,
                    Country = selfRanking.User.Country,
                    RankingNumber = selfRanking.Ranking,
                    LastStatsTime = selfRanking.LastStatsTime,
                    LastRankingNumber = selfRanking.LastRanking,
                    WonAmount = selfRanking.WonAmount,
                    PnL = selfRanking.Pnl,
                    Stakes = selfRanking.Stakes,
                    PnLPercent = selfRanking.PnlPercent,
                    LastDayRanking = selfRanking.LastDayRanking,
                    JoinedGameNum = selfRanking.JoinedGameNum
                };

                if (IsThisWeek)
                {
                    myPnlRanking = selftInfo;
                }
                else
                {
                    myLastPnlRanking = selftInfo;
                }


            }
            else
            {
                // With no self entry, this board's place is cleared for the requested week.
                if (IsThisWeek)
                {
                    myPnlRanking = null;
                }
                else
                {
                    myLastPnlRanking = null;
                }
            }

            // Bonuses are copied into the map's own list, replacing the previous entries for the
            // selected week.
            if (pnlBonuses != null)
            {
                if (IsThisWeek)
                {
                    bonusMap[CurrentBoardRankingType].Clear();
                    bonusMap[CurrentBoardRankingType].AddRange(pnlBonuses);
                }
                else
                {
                    lastBonusMap[CurrentBoardRankingType].Clear();
                    lastBonusMap[CurrentBoardRankingType].AddRange(pnlBonuses);
                }
            }
            else
            {
                CustomDebug.DebugLogError("pnl bonus items is null or empty!");
            }

            // On the non-null branch, banners are replaced and the week's refresh flag is set.
            if (pnlBanners != null)
            {
                if (IsThisWeek)
                {
                    bannerMap[CurrentBoardRankingType].Clear();
                    bannerMap[CurrentBoardRankingType].AddRange(pnlBanners);
                    RefreshedRankMap[CurrentBoardRankingType] = true;
                }
                else
                {
                    lastBannerMap[CurrentBoardRankingType].Clear();
                    lastBannerMap[CurrentBoardRankingType].AddRange(pnlBanners);
                    LastRefreshedRankMap[CurrentBoardRankingType] = true;
                }
            }
            else
            {
                CustomDebug.DebugLogError("pnl banner items is null or empty!");
            }

            // As on the other boards, only the this-week version is kept.
            if (IsThisWeek)
            {
                boardVersionMap[CurrentBoardRankingType] = boardVersion;
            }

            MgrSingleton<PageManager>.instance.sendPageMessage("RankingPage", "refreshRanking", CurrentBoardRankingType);
        }

        /// <summary>
        /// 更新比赛排行榜数据
        /// </summary>
        public void UpdateTournamentBoardData(List<TournamentBoardItem> tournamentRankings
            , TournamentBoardItem selfRanking
            , List<BoardBonus> tournamentBonuses
            , List<BoardBonusBanner> tournamentBanners
            , string boardVersion)
        {
            // Tournament updates also derive the self row from the list, unlike the winning and
            // PnL boards.
            CurrentBoardRankingType = BoardRankingType.Board_TournamentRanking;

            if (tournamentRankings != null)
            {
                int nums = tournamentRankings.Count;

                // The self row is reset together with the rows, so that a player who has dropped
                // out of the new list is not left with a stale row. If no list entry matches and
                // no self entry comes, it stays null.
                if (IsThisWeek)
                {
                    rankContentMap[CurrentBoardRankingType].Clear();
                    myTournamentRanking = null;
                }
                else
                {
                    lastRankContentMap[CurrentBoardRankingType].Clear();
                    myLastTournamentRanking = null;
                }

                for (int i = 0; i < nums; i++)
                {
                    // Tournament rows map FirstRankValue into PointValue and carry podium counts
                    // instead of amounts.
                    RankingContentInfo info = new RankingContentInfo()
                    {
                        RankingType = CurrentBoardRankingType,
                        AvatarID = tournamentRankings[i].User.AvatarID,
                        AvatarCustomization = tournamentRankings[i].User.AvatarCustomization,
                        NickName = tournamentRankings[i].User.NickName,
                        Country = tournamentRankings[i].User.Country,
                        RankingNumber = tournamentRankings[i].Ranking,
                        LastStatsTime = tournamentRankings[i].LastStatsTime,
                        LastRankingNumber = tournamentRankings[i].LastRanking,
                        PointValue = tournamentRankings[i].FirstRankValue,
                        LastDayRanking = tournamentRankings[i].LastDayRanking,
                        FirstplaceNum = tournamentRankings[i].FirstplaceNum,
                        SecondeplaceNum = tournamentRankings[i].SecondplaceNum,
                        ThirdplaceNum = tournamentRankings[i].ThirdplaceNum,
                    };

                    // Compares each row's UserID with the logged-in user's. If the same user
                    // appears twice, the later row wins, because each match overwrites the earlier
                    // one.
                    if (tournamentRankings[i].User.UserID == MgrSingleton<DRAROVOUserManager>.instance.UserID)
                    {
                        if (IsThisWeek)
                        {
                            myTournamentRanking = info;
                        }
                        else
                        {
                            myLastTournamentRanking = info;
                        }
                    }

                    if (IsThisWeek)
                    {
                        rankContentMap[CurrentBoardRankingType].Add(info);
                    }
                    else
                    {
                        lastRankContentMap[CurrentBoardRankingType].Add(info);
                    }


                }
            }
            else
            {
                CustomDebug.DebugLogError("tournament board items is null!");
            }

            // An explicit self entry replaces any row matched from the list. With no self entry
            // and a non-null list, the list match (or null) from the loop stands. Example: the
            // player is at Ranking 7 in the list and selfRanking is null, so MyTournamentRanking
            // is that Ranking 7 row.
            if (selfRanking != null)
            {
                RankingContentInfo selftInfo = new RankingContentInfo()
                {
                    RankingType = CurrentBoardRankingType,
                    AvatarID = selfRanking.User.AvatarID,
                    AvatarCustomization = selfRanking.User.AvatarCustomization,
                    NickName = selfRanking.User.NickName,
                    Country = selfRanking.User.Country,
                    RankingNumber = selfRanking.Ranking,
                    LastStatsTime = selfRanking.LastStatsTime,
                    LastRankingNumber = selfRanking.LastRanking,
                    PointValue = selfRanking.FirstRankValue,
                    LastDayRanking = selfRanking.LastDayRanking,
                    FirstplaceNum = selfRanking.FirstplaceNum,
                    SecondeplaceNum = selfRanking.SecondplaceNum,
                    ThirdplaceNum = selfRanking.ThirdplaceNum,
                };

                if (IsThisWeek)
                {
                    myTournamentRanking = selftInfo;
                }
                else
                {
                    myLastTournamentRanking = selftInfo;
                }


            }
            else if (tournamentRankings == null)
            {
                // A null self entry with no list clears this board's place for the requested week.
                if (IsThisWeek)
                {
                    myTournamentRanking = null;
                }
                else
                {
                    myLastTournamentRanking = null;
                }
            }

            // Tournament bonuses are replaced for the selected week only.
            if (tournamentBonuses != null)
            {
                if (IsThisWeek)
                {
                    bonusMap[CurrentBoardRankingType].Clear();
                    bonusMap[CurrentBoardRankingType].AddRange(tournamentBonuses);
                }
                else
                {
                    lastBonusMap[CurrentBoardRankingType].Clear();
                    lastBonusMap[CurrentBoardRankingType].AddRange(tournamentBonuses);
                }

            }
            else
            {
                CustomDebug.DebugLogError("tournament bonus items is null!");
            }

            // Banner replacement also marks the tournament board as refreshed for that week.
            if (tournamentBanners != null)
            {
                if (IsThisWeek)
                {
                    bannerMap[CurrentBoardRankingType].Clear();
                    bannerMap[CurrentBoardRankingType].AddRange(tournamentBanners);
                    RefreshedRankMap[CurrentBoardRankingType] = true;
                }
                else
                {
                    lastBannerMap[CurrentBoardRankingType].Clear();
                    lastBannerMap[CurrentBoardRankingType].AddRange(tournamentBanners);
                    LastRefreshedRankMap[CurrentBoardRankingType] = true;
                }
            }
            else
            {
                CustomDebug.DebugLogError("tournament banner items is null!");
            }

            // Last-week calls leave the stored version unchanged.
            if (IsThisWeek)
            {
                boardVersionMap[CurrentBoardRankingType] = boardVersion;
            }

            // Notifies the ranking page with Board_TournamentRanking, after all stores are done.
            MgrSingleton<PageManager>.instance.sendPageMessage("RankingPage", "refreshRanking", CurrentBoardRankingType);
        }


        /// <summary>
        /// 更新上押次数排行榜数据
        /// </summary>
        public void UpdateWonCountBoardData(List<WonCountBoardItem> wonCountRankings
            , List<BoardBonus> wonCountBonuses
            , List<BoardBonusBanner> wonCountBonusBanners
            , WonCountBoardItem selfRanking
            , string boardVersion)
        {
            // The parameter order differs from the other three update methods: bonuses and banners
            // come before the self entry. Callers must match this order.
            CurrentBoardRankingType = BoardRankingType.Board_WonCountRanking;
            if(null != wonCountRankings)
            {
                int rankingNum = wonCountRankings.Count;
                if (IsThisWeek)
                {
                    rankContentMap[CurrentBoardRankingType].Clear();
                    // Clearing the self row here lets the loop below and the self entry rebuild
                    // it. This is the same rule as for the tournament board.
                    wonCountSelfRanking = null;
                }
                else
                {
                    lastRankContentMap[CurrentBoardRankingType].Clear();
                    myLastWonCountSelfRanking = null;
                }

                for (int i = 0; i < rankingNum; i++)
                {
                    // Win-count rows carry only WonCount beyond the common user and ranking
                    // fields.
                    RankingContentInfo info = new RankingContentInfo()
                    {
                        RankingType = CurrentBoardRankingType,
                        AvatarID = wonCountRankings[i].User.AvatarID,
                        AvatarCustomization = wonCountRankings[i].User.AvatarCustomization,
                        NickName = wonCountRankings[i].User.NickName,
                        Country = wonCountRankings[i].User.Country,
                        RankingNumber = wonCountRankings[i].Ranking,
                        LastStatsTime = wonCountRankings[i].LastStatsTime,
                        LastRankingNumber = wonCountRankings[i].LastRanking,
                        WonCount = wonCountRankings[i].WonCount,
                    };

                    // The list match gives a self row even when no self entry is sent. A later
                    // self entry overrides it.
                    if (wonCountRankings[i].User.UserID == MgrSingleton<DRAROVOUserManager>.instance.UserID)
                    {
                        if (IsThisWeek)
                        {
                            wonCountSelfRanking = info;
                        }
                        else
                        {
                            myLastWonCountSelfRanking = info;
                        }
                    }

                    if (IsThisWeek)
                    {
                        rankContentMap[CurrentBoardRankingType].Add(info);
                    }
                    else
                    {
                        lastRankContentMap[CurrentBoardRankingType].Add(info);
                    }
                }
            }
            else
            {
                // This board logs warnings rather than errors for null input. The effect is the
                // same: the earlier data stays.
                CustomDebug.DebugLogWarning("[DRAROVORankingManager UpdateWonCountBoardData] wonCountRankings is null");
            }

            // Bonuses are replaced for the selected week.
            if(null != wonCountBonuses)
            {
                if (IsThisWeek)
                {
                    bonusMap[CurrentBoardRankingType].Clear();
                    bonusMap[CurrentBoardRankingType].AddRange(wonCountBonuses);
                }
                else
                {
                    lastBonusMap[CurrentBoardRankingType].Clear();
                    lastBonusMap[CurrentBoardRankingType].AddRange(wonCountBonuses);
                }
            }
            else
            {
                CustomDebug.DebugLogWarning("[DRAROVORankingManager UpdateWonCountBoardData] wonCountBonuses is null");
            }

            // As on the other boards, the refresh flag is only set when banners are present.
            if(null != wonCountBonusBanners)
            {
                if (IsThisWeek)
                {
                    bannerMap[CurrentBoardRankingType].Clear();
                    bannerMap[CurrentBoardRankingType].AddRange(wonCountBonusBanners);
                    RefreshedRankMap[CurrentBoardRankingType] = true;
                }
                else
                {
                    lastBannerMap[CurrentBoardRankingType].Clear();
                    lastBannerMap[CurrentBoardRankingType].AddRange(wonCountBonusBanners);
                    LastRefreshedRankMap[CurrentBoardRankingType] = true;
                }
            }
            else
            {
                CustomDebug.DebugLogWarning("[DRAROVORankingManager UpdateWonCountBoardData] wonCountBonusBanners is null");
            }

            // This runs after the banners, unlike the other boards. The order does not matter,
            // because the self row and banners are separate fields.
            if(null != selfRanking)
            {
                RankingContentInfo selftInfo = new RankingContentInfo()
                {
                    RankingType = CurrentBoardRankingType,
                    AvatarID = selfRanking.User.AvatarID,
                    AvatarCustomization = selfRanking.User.AvatarCustomization,
                    NickName = selfRanking.User.NickName,
                    Country = selfRanking.User.Country,
                    RankingNumber = selfRanking.Ranking,
                    LastStatsTime = selfRanking.LastStatsTime,
                    LastRankingNumber = selfRanking.LastRanking,
                    WonCount = selfRanking.WonCount,
                };

                if (IsThisWeek)
                {
                    wonCountSelfRanking = selftInfo;
                }
                else
                {
                    myLastWonCountSelfRanking = selftInfo;
                }
            }
            else if (null == wonCountRankings)
            {
                // A null self entry with no list clears the requested week's win-count place.
                if (IsThisWeek)
                {
                    wonCountSelfRanking = null;
                }
                else
                {
                    myLastWonCountSelfRanking = null;
                }
            }

            // Only this-week versions are kept. GetBoardVersion returns null for last week anyway.
            if (IsThisWeek)
            {
                boardVersionMap[CurrentBoardRankingType] = boardVersion;
            }

            // Refresh message carrying Board_WonCountRanking.
            MgrSingleton<PageManager>.instance.sendPageMessage("RankingPage", "refreshRanking", CurrentBoardRankingType);
        }

        /// <summary>
        /// 更新奖励协议
        /// </summary>
        /// <param name="bonusList"></param>
        public void UpdateBonusMessage(List<BoardBonusMessage> bonusList)
        {
            // Starting key for the popups queued below. Each message adds 0.001, so every message
            // gets its own key. Example: three messages give keys of about 4.001, 4.002 and 4.003
            // (float rounding makes them approximate).
            float key = 4f;
            // A null list skips both the store and the queueing, but the ready flag and the push
            // check below still run.
            if (bonusList != null)
            {
                // The list is replaced, not appended, so the count of popups queued equals the
                // size of the new list.
                bonusMsgList.Clear();
                bonusMsgList.AddRange(bonusList);
                // One "RankCompetitionResultPage" push is registered per stored message. An empty
                // list registers none.
                for (int i = 0; i < bonusMsgList.Count; ++i)
                {
                    key += 0.001f;
                    MgrSingleton<DRAROVOHomePopupManager>.instance.AddPushPageToMap(key, "RankCompetitionResultPage");
                }
            }
            // Set even when bonusList was null or empty, so the popup manager is told the weekly
            // data is ready whatever the outcome.
            MgrSingleton<DRAROVOHomePopupManager>.instance.SetWeeklyRankingDataReady(true);
            // Called after the ready flag is set and the pushes are registered, so the check sees
            // both.
            MgrSingleton<DRAROVOHomePopupManager>.instance.CheckPushPage();
        }

        /// <summary>
        /// Returns the live list for the week IsThisWeek selects. It is the same object that later
        /// updates clear and refill.
        /// </summary>
        public List<RankingContentInfo> GetRankingInformation(BoardRankingType type)
        {
            if (IsThisWeek)
            {
                if (rankContentMap.ContainsKey(type))
                {
                    return rankContentMap[type];
                }
                // Only reached for a type outside the four seeded keys. The maps are never given
                // new keys in this code.
                throw new ArgumentOutOfRangeException("type");
            }
            else
            {
                // Last-week rows. The list is empty until a last-week update for this board has
                // run.
                if (lastRankContentMap.ContainsKey(type))
                {
                    return lastRankContentMap[type];
                }
                throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Banners for the selected week, returned by reference like the rankings.
        /// </summary>
        public List<BoardBonusBanner> GetBonusBanners(BoardRankingType type)
        {
            if (IsThisWeek)
            {
                if (bannerMap.ContainsKey(type))
                {
                    return bannerMap[type];
                }
                // Same key rule as GetRankingInformation.
                throw new ArgumentOutOfRangeException("type");
            }
            else
            {
                if (lastBannerMap.ContainsKey(type))
                {
                    return lastBannerMap[type];
                }
                throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Bonus entries for the selected week, returned by reference.
        /// </summary>
        public List<BoardBonus> GetBoardBonus(BoardRankingType type)
        {
            if (IsThisWeek)
            {
                if (bonusMap.ContainsKey(type))
                {
                    return bonusMap[type];
                }
                throw new ArgumentOutOfRangeException("type");
            }
            else
            {
                if (lastBonusMap.ContainsKey(type))
                {
                    return lastBonusMap[type];
                }
                throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Returns an empty string for a this-week board that has never been updated, and the
        /// stored version otherwise.
        /// </summary>
        public string GetBoardVersion(BoardRankingType type)
        {
            if (IsThisWeek)
            {
                if (boardVersionMap.ContainsKey(type))
                {
                    return boardVersionMap[type];
                }
                throw new ArgumentOutOfRangeException("type");
            }
            // Last-week versions are never stored, so any type, valid or not, gives null when
            // IsThisWeek is false, without throwing.
            return null;
        }

        /// <summary>
        /// Resets only the four last-week refresh flags. RefreshedRankMap for this week is left as
        /// it is.
        /// </summary>
        public void ClearRrefreshFlags()
        {
            LastRefreshedRankMap[BoardRankingType.Board_WinningRanking] = false;
            LastRefreshedRankMap[BoardRankingType.Board_PnlRanking] = false;
            LastRefreshedRankMap[BoardRankingType.Board_TournamentRanking] = false;
            LastRefreshedRankMap[BoardRankingType.Board_WonCountRanking] = false;
        }
    }
}
