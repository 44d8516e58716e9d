/*
 * Drives a virtualized vertical list of account history in which each pushed group becomes a
 * header row followed by one row per transaction. Callers push groups with PushData and then call
 * refresh, which lays out every row's position, pre-creates pooled bars, scrolls to the start and
 * updates the visible items; clearData empties both the groups and the layout. Header bars and
 * transaction bars come from two separate pools, and _useItem and _restoreItem bind and release
 * them as rows enter and leave view.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class AccountHistroySVController : ScrollviewAutoController
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy.
        /// </summary>
        class DailyAccountHistoryInfo
        {
            public string date;
            public  List<UserTransaction> transactions;
        }
        private List<DailyAccountHistoryInfo> dailyAccountHistoryInfos = new List<DailyAccountHistoryInfo>();
        /// <summary>
        /// Indexed in parallel with _itemBaseInfos. Headers fill dateTime, transaction rows fill
        /// userTransaction, and the bar fields hold whichever pooled bar is bound while the row is
        /// visible.
        /// </summary>
        private struct ItemDataInfo
        {
            public  string dateTime;
            public UserTransaction userTransaction;
            public AccountHistoryContentBar accountHistoryContentBar;
            public AccountHistoryDateBar accountHistoryDateBar;
        }
        /// <summary>
        /// Counts one header plus one row per transaction across all groups. It sizes both row
        /// arrays in _initParams and is reset only through clearData.
        /// </summary>
        private int itemCount;
        private SVItemPool<AccountHistoryDateBar> datePool;
        private SVItemPool<AccountHistoryContentBar> contentPoosl;
        private ItemDataInfo[] _itemDataInfos;


        protected override void Awake()
        {
            base.Awake();

            // Prototype 0 supplies the header bars and prototype 1 the transaction bars, matching
            // _itemHeights[0] and [1] in the layout.
            datePool = new SVItemPool<AccountHistoryDateBar>(elementProtos[0].gameObject, _containerRT);
            contentPoosl = new SVItemPool<AccountHistoryContentBar>(elementProtos[1].gameObject, _containerRT);
        }

        public override void clearData()
        {
            dailyAccountHistoryInfos.Clear();
            _internalClear();
        }
        public void PushData(string group, List<UserTransaction> dailyData)
        {
            var dailyAccountHistoryInfo = new DailyAccountHistoryInfo();
            dailyAccountHistoryInfo.transactions = dailyData;
            dailyAccountHistoryInfo.date = group;
            dailyAccountHistoryInfos.Add(dailyAccountHistoryInfo);
            // For example, a group with three transactions adds four rows: its header plus three.
            itemCount += 1 + (dailyData.Count);

        }
        public override void refresh()
        {
            if (_initParams())
            {
                _prepareSlots();
                _scrollToBegin();
                _updateItems(true, 0);
            }
        }

        void _internalClear()
        {
            _restoreAllSlots();
            itemCount = 0;
            _endIdx = _beginIdx = 0;
        }

        bool _initParams()
        {
            _canUpdate = false;
            // Height is zeroed first, so a rejected or empty list shows no content.
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0.0f);

            if (elementProtos.Length < 2 || svPattern != SVPattern.GROUPING)
            {
                return false;
            }

            if (dailyAccountHistoryInfos.Count == 0)
            {
                return false;
            }

            _canUpdate = true;

            _totalWidth = Mathf.Max(_totalWidth, (elementProtos[0].rect).width);
            _totalWidth = Mathf.Max(_totalWidth, (elementProtos[1].rect).width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            // Offsets run downward as negatives. Starting one spacing above -paddingTop lets every
            // row subtract spacing first, so the first header's top lands exactly on -paddingTop.
            float fOffsetPos = spacing - paddingTop;

            _itemBaseInfos = new ItemBaseInfo[itemCount];
            _itemDataInfos = new ItemDataInfo[itemCount];


            DailyAccountHistoryInfo dailyAccountHistoryInfo = null;

            int j = 0;
            for (int i = 0,iMax= dailyAccountHistoryInfos.Count; i < iMax; i++)
            {
                dailyAccountHistoryInfo = dailyAccountHistoryInfos[i];

                // With paddingTop 10, spacing 5 and heights 40 and 60, the first header spans -10
                // to -50 and its first transaction spans -55 to -115.
                _itemBaseInfos[j].uniIdx = j;
                _itemBaseInfos[j].type = EItemType.TAG;
                _itemBaseInfos[j].height = _itemHeights[0];
                fOffsetPos -= spacing;
                _itemBaseInfos[j].top = fOffsetPos;
                fOffsetPos -= _itemHeights[0];
                _itemBaseInfos[j].bottom = fOffsetPos;
                _itemDataInfos[j].dateTime = dailyAccountHistoryInfo.date;
                j++;

                for (int k = 0; k < dailyAccountHistoryInfo.transactions.Count; k++)
                {
                    _itemBaseInfos[j].uniIdx = j;
                    _itemBaseInfos[j].type = EItemType.CONTENT;
                    _itemBaseInfos[j].height = _itemHeights[1];
                    fOffsetPos -= spacing;
                    _itemBaseInfos[j].top = fOffsetPos;
                    fOffsetPos -= _itemHeights[1];
                    _itemBaseInfos[j].bottom = fOffsetPos;
                    _itemDataInfos[j].userTransaction = dailyAccountHistoryInfo.transactions[k];
                    j++;
                }
            }

            // The last bottom is negative, so this gives the laid-out height plus paddingBottom;
            // in the example above, 115 plus paddingBottom.
            _totalHeight = -(fOffsetPos - paddingBottom);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);

            _viewportHeight = _svRootRT.rect.height;
            // The tallest row plus two spacings; _prepareSlots adds this margin at both ends of
            // the viewport when sizing the pools.
            _viewportCushion = Mathf.Max(_itemHeights[0], _itemHeights[1]) + (spacing * 2);
            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1.0f;

            return true;
        }
        void _prepareSlots()
        {
            // With a viewport of 800, paddings of 10, spacing 5 and heights 40 and 60, the cushion
            // is 70 and viewHeight is 800 - 20 + 5 + 140 = 925.
            float viewHeight = _viewportHeight - paddingTop - paddingBottom + spacing + (_viewportCushion * 2);
            int nLastSerial = dailyAccountHistoryInfos.Count;
            // Counts one header per header-plus-row pair: 925 / 100 truncates to 9, plus one gives
            // 10, capped at the number of groups.
            float fSpaceHeight = viewHeight / (_itemHeights[0] + _itemHeights[1]);
            int nTmpCount = Mathf.Min(((int)fSpaceHeight) + 1, nLastSerial);
            datePool.prepareSlots(nTmpCount);

            // Transaction rows total itemCount minus one header per group. Here 925 / 60 truncates
            // to 15, plus two gives 17, capped at that total; getSlot still creates more bars
            // later if needed.
            int serial = itemCount - nLastSerial;
            fSpaceHeight = viewHeight / _itemHeights[1];
            nTmpCount = Mathf.Min(((int)fSpaceHeight) + 2, serial);
            contentPoosl.prepareSlots(nTmpCount);
        }
        void _restoreAllSlots()
        {
            datePool.restoreAllSlots();
            contentPoosl.restoreAllSlots();
        }
        protected override Transform _useItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return null;
            }
            Transform retItem = null;
            if (_itemBaseInfos[nIdx].type == EItemType.TAG)
            {
                AccountHistoryDateBar item = datePool.getSlot();
                // A non-negative uniIdx marks the bar as in use, which restoreSlot requires before
                // taking it back. Recording the bar in _itemDataInfos is what lets _restoreItem
                // find it again.
                item.uniIdx = nIdx;
                _itemDataInfos[nIdx].accountHistoryDateBar = item;
                retItem = item.trans;
                item.DateTime = _itemDataInfos[nIdx].dateTime;
                item.RefreshContent();
                item.obj.SetActive(true);
            }
            else if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                AccountHistoryContentBar item = contentPoosl.getSlot();
                item.uniIdx = nIdx;
                _itemDataInfos[nIdx].accountHistoryContentBar = item;
                retItem = item.trans;
                item.Transaction = _itemDataInfos[nIdx].userTransaction;
                item.RefreshContent();
                item.obj.SetActive(true);
            }
            return retItem;
        }
        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return;
            }
            if (_itemBaseInfos[nIdx].type == EItemType.TAG)
            {
                datePool.restoreSlot(_itemDataInfos[nIdx].accountHistoryDateBar);
                _itemDataInfos[nIdx].accountHistoryDateBar = null;
            }
            else
            {
                // Any row that is not a header is returned to the transaction pool.
                contentPoosl.restoreSlot(_itemDataInfos[nIdx].accountHistoryContentBar);
                _itemDataInfos[nIdx].accountHistoryContentBar = null;
            }
        }
    }
}
