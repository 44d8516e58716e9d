/*
 * Shows the home and away lineups of a match as one virtualized scroll list, with a heading row
 * before the starters and another before the substitutes, and each content row pairing one home
 * player with one away player. PushData sorts players into four lists and pads the shorter side of
 * each group with nulls so both sides line up. refresh then runs _initParams, which builds every
 * row's type, height and vertical position, and then _prepareSlots. The base
 * ScrollviewAutoController asks _useItem and _restoreItem to take bars from and return bars to two
 * pools as rows enter or leave the viewport.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class PlayerLineupsSVController : ScrollviewAutoController
    {
        List<TeamPlayer> homeStartLinePlayers = new List<TeamPlayer>();
        List<TeamPlayer> homeSubPlayers = new List<TeamPlayer>();
        List<TeamPlayer> awayStartLinePlayers = new List<TeamPlayer>();
        List<TeamPlayer> awaySubPlayers = new List<TeamPlayer>();

        private int aniIdx = 0;

        SVItemPool<PlayerCategoryContentBar> categoryPool;
        SVItemPool<PlayerInfoContentBar> infoPool;

        private int _itemCount = 0;
        /// <summary>
        /// One entry per row, indexed like _itemBaseInfos. It holds what the row shows and the bar
        /// currently drawing it.
        /// </summary>
        private ItemDataInfo[] _itemDataInfos;
        private int startLinePlayerCount = 0;
        private int subPlayerCount = 0;

        /// <summary>
        /// Because this is a struct, code writes its fields through the array index
        /// (_itemDataInfos[nIdx].mdBar = ...) so the change lands in the array element itself.
        /// </summary>
        struct ItemDataInfo
        {
            public string categoryTag;

            public TeamPlayer homePlayerInfo;
            public TeamPlayer awayPlayerInfo;

            public PlayerCategoryContentBar mdBar;
            public PlayerInfoContentBar mcBar;
        };

        protected override void Awake()
        {
            base.Awake();
            // Prototype 0 is the heading bar and prototype 1 is the player bar. _initParams and
            // _itemHeights assume the same order.
            categoryPool = new SVItemPool<PlayerCategoryContentBar>(elementProtos[0].gameObject, _containerRT);
            infoPool = new SVItemPool<PlayerInfoContentBar>(elementProtos[1].gameObject, _containerRT);
        }

        public override void clearData()
        {
            homeStartLinePlayers.Clear();
            homeSubPlayers.Clear();
            awayStartLinePlayers.Clear();
            awaySubPlayers.Clear();

            _internalClear();
        }

        /// <summary>
        /// Appends to the existing lists without clearing them, so clearData must run first or
        /// players pile up across calls. A null list for one side is skipped and that whole side
        /// becomes null padding.
        /// </summary>
        public void PushData(List<TeamPlayer> homePlayers, List<TeamPlayer> awayPlayers)
        {
            if(homePlayers != null)
            {
                foreach (TeamPlayer teamPlayer in homePlayers)
                {
                    if (teamPlayer.IsStartLine)
                    {
                        homeStartLinePlayers.Add(teamPlayer);
                    }
                    else
                    {
                        homeSubPlayers.Add(teamPlayer);
                    }
                }
            }
            if(awayPlayers != null)
            {
                foreach (TeamPlayer teamPlayer in awayPlayers)
                {
                    if (teamPlayer.IsStartLine)
                    {
                        awayStartLinePlayers.Add(teamPlayer);
                    }
                    else
                    {
                        awaySubPlayers.Add(teamPlayer);
                    }
                }
            }
            
            // Pads the shorter side with nulls so that row i pairs home[i] with away[i]. For
            // example, 11 home starters and 10 away starters add one null to the away list. The
            // null is passed on to ShowPlayerInfoItem as an empty slot.
            if(homeStartLinePlayers.Count != awayStartLinePlayers.Count)
            {
                int diffCount = homeStartLinePlayers.Count - awayStartLinePlayers.Count;
                if(diffCount < 0)
                {
                    for (int i = 0; i < -diffCount; ++i)
                    {
                        homeStartLinePlayers.Add(null);
                    }
                }
                else
                {
                    for (int i = 0; i < diffCount; ++i)
                    {
                        awayStartLinePlayers.Add(null);
                    }
                }
            }

            if(homeSubPlayers.Count != awaySubPlayers.Count)
            {
                int diffCount = homeSubPlayers.Count - awaySubPlayers.Count;
                if(diffCount < 0)
                {
                    for (int i = 0; i < - diffCount; ++i)
                    {
                        homeSubPlayers.Add(null);
                    }
                }
                else
                {
                    for (int i = 0; i < diffCount; ++i)
                    {
                        awaySubPlayers.Add(null);
                    }
                }
            }

            startLinePlayerCount = homeStartLinePlayers.Count;
            subPlayerCount = homeSubPlayers.Count;

            // The 2 extra rows are the starters heading and the substitutes heading.
            _itemCount = startLinePlayerCount + subPlayerCount + 2;
        }

        /// <summary>
        /// Runs only after PushData. If _initParams rejects the setup, no slots are prepared and
        /// nothing is drawn.
        /// </summary>
        public override void refresh()
        {
            aniIdx = 0;

            if (_initParams())
            {
                _prepareSlots();
                _scrollToBegin();
                _updateItems(true, 0);
            }
        }

        #region 私有方法===============================================================================
        private void _internalClear()
        {
            _restoreAllSlots();

            homeStartLinePlayers.Clear();
            homeSubPlayers.Clear();
            awayStartLinePlayers.Clear();
            awaySubPlayers.Clear();

            _itemCount = 0;
            _endIdx = _beginIdx = 0;
        }

        /// <summary>
        /// Lays out every row from the top downward. Each row's top and bottom are negative offsets
        /// below the container's top edge. It fails, with scroll updates off and height zero, when
        /// there are fewer than two prototypes, the pattern is not GROUPING, or there are no
        /// players.
        /// </summary>
        private bool _initParams()
        {
            _canUpdate = false;
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);
           
            if (elementProtos.Length < 2 || svPattern != ScrollviewAutoController.SVPattern.GROUPING)
            {
                return false;
            }

            if((startLinePlayerCount + subPlayerCount) <= 0)
            {
                return false;
            }

            _canUpdate = true;

            _totalWidth = Mathf.Max(_totalWidth, elementProtos[0].rect.width);
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[1].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            // len starts one spacing above -paddingTop, so the first row's top lands exactly at
            // -paddingTop. For example, with paddingTop 10, spacing 5, heading height 40, player
            // row height 100, 2 starters and 1 substitute, the tops are -10, -55, -160, -265 and
            // -310, and the last bottom is -410.
            float len = spacing - paddingTop;
            _itemBaseInfos = new ItemBaseInfo[_itemCount];
            _itemDataInfos = new ItemDataInfo[_itemCount];

            int index = 0;
            _itemBaseInfos[index].uniIdx = index;
            _itemBaseInfos[index].type = EItemType.TAG;
            _itemBaseInfos[index].height = _itemHeights[0];
            len -= spacing;
            _itemBaseInfos[index].top = len;
            len -= _itemHeights[0];
            _itemBaseInfos[index].bottom = len;
            _itemDataInfos[index].categoryTag = LanguageController.GetString("@startLine");
            index++;
            for (int i = 0; i < startLinePlayerCount; ++i)
            {
                _itemBaseInfos[index].uniIdx = index;
                _itemBaseInfos[index].type = EItemType.CONTENT;
                _itemBaseInfos[index].height = _itemHeights[1];
                len -= spacing;
                _itemBaseInfos[index].top = len;
                len -= _itemHeights[1];
                _itemBaseInfos[index].bottom = len;
                _itemDataInfos[index].homePlayerInfo = homeStartLinePlayers[i];
                _itemDataInfos[index].awayPlayerInfo = awayStartLinePlayers[i];
                index++;
            }

            _itemBaseInfos[index].uniIdx = index;
            _itemBaseInfos[index].type = EItemType.TAG;
            _itemBaseInfos[index].height = _itemHeights[0];
            len -= spacing;
            _itemBaseInfos[index].top = len;
            len -= _itemHeights[0];
            _itemBaseInfos[index].bottom = len;
            _itemDataInfos[index].categoryTag = LanguageController.GetString("@substituter");
            index++;
            for (int i = 0; i < subPlayerCount; ++i)
            {
                _itemBaseInfos[index].uniIdx = index;
                _itemBaseInfos[index].type = EItemType.CONTENT;
                _itemBaseInfos[index].height = _itemHeights[1];
                len -= spacing;
                _itemBaseInfos[index].top = len;
                len -= _itemHeights[1];
                _itemBaseInfos[index].bottom = len;
                _itemDataInfos[index].homePlayerInfo = homeSubPlayers[i];
                _itemDataInfos[index].awayPlayerInfo = awaySubPlayers[i];
                index++;
            }

            // len is the last row's bottom, so in the example above the height is -(-410 - 10) =
            // 420 with paddingBottom 10.
            _totalHeight = -(len - paddingBottom);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);

            _viewportHeight = _svRootRT.rect.height;
            // An extra margin of one tallest row plus two spacings. _prepareSlots uses it to size
            // the pools.
            _viewportCushion = Mathf.Max(_itemHeights[0], _itemHeights[1]) + spacing * 2;

            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1;
            return true;
        }

        /// <summary>
        /// Estimates how many heading-plus-player pairs fit in the padded viewport. The count is
        /// capped at 2 by maxSlots, so the pools prepare at most 5 heading bars and 7 player bars.
        /// </summary>
        private void _prepareSlots()
        {
            float viewPortHeight = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2;

            const int maxSlots = 2;
            float heightsum = _itemHeights[0] + _itemHeights[1];
            float viewPortSlotCount = viewPortHeight / heightsum;
            int slotCount = Mathf.Min((int)viewPortSlotCount + 1, maxSlots);

            categoryPool.prepareSlots(slotCount + 3);

            infoPool.prepareSlots(slotCount + 5);
        }
        
        private void _restoreAllSlots()
        {
            categoryPool.restoreAllSlots();
            infoPool.restoreAllSlots();
        }

        /// <summary>
        /// Called when row nIdx becomes visible. It returns null for an index outside the layout.
        /// Otherwise it takes a bar from the pool that matches the row type, fills it and stores it
        /// in the row's entry so _restoreItem can return it.
        /// </summary>
        protected override Transform _useItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return null;
            }

            Transform trans = null;
            if (_itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.TAG)
            {
                var bar = categoryPool.getSlot();
                bar.uniIdx = nIdx;
                _itemDataInfos[nIdx].mdBar = bar;
                trans = bar.trans;
                bar.ShowTitle(_itemDataInfos[nIdx].categoryTag);
                bar.obj.SetActive(true);
            }
            else if (_itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.CONTENT)
            {
                var bar = infoPool.getSlot();
                bar.uniIdx = nIdx;
                _itemDataInfos[nIdx].mcBar = bar;
                trans = bar.trans;
                bar.ShowPlayerInfoItem(_itemDataInfos[nIdx].homePlayerInfo, _itemDataInfos[nIdx].awayPlayerInfo);
                aniIdx++;
                bar.obj.SetActive(true);
            }
            return trans;
        }

        /// <summary>
        /// Any row that is not TAG is treated as content here. The stored bar reference is cleared
        /// so a returned bar is not tracked twice.
        /// </summary>
        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return;
            }

            if (_itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.TAG)
            {
                categoryPool.restoreSlot(_itemDataInfos[nIdx].mdBar);
                _itemDataInfos[nIdx].mdBar = null;
            }
            else
            {
                infoPool.restoreSlot(_itemDataInfos[nIdx].mcBar);
                _itemDataInfos[nIdx].mcBar = null;
            }
        }

        #endregion
    }
}
