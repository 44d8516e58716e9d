using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// Single view transaction results API.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class SingleTransactionSVController : ScrollviewAutoController
    {
        /// <summary>
        /// The content pool.
        /// </summary>
        private SVItemPool<SingleTransactionContent> _contentPool;

        /// <summary>
        /// The item count.
        /// </summary>
        private int _itemCount = 0;

        /// <summary>
        /// The transaction infos.
        /// </summary>
        private SingleTransactionInfo infos = new SingleTransactionInfo();

        /// <summary>
        /// The item data infos.
        /// </summary>
        private ItemDataInfo[] _itemDataInfos;

        /// <summary>
        /// The transaction index.
        /// </summary>
        private Dictionary<string, int> transactionIdx = new Dictionary<string, int>();

        /// <summary>
        /// The transaction infos.
        /// </summary>
        private class SingleTransactionInfo
        {
            /// <summary>
            /// The orders list.
            /// </summary>
            public List<UserSinglePlayerOrder> ordersList = new List<UserSinglePlayerOrder>();
        }

        /// <summary>
        /// The items data information.
        /// </summary>
        private struct ItemDataInfo
        {
            public SingleTransactionContent content;
            public UserSinglePlayerOrder order;
            public ClientOrderStatus orderStatus;
            public bool inTheCashout;
            public int cashoutAmount;
        }

        /// <summary>
        /// Raises the awake event.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            // The pool clones the content prototype under the container, so every row in this list
            // is a SingleTransactionContent.
            _contentPool = new SVItemPool<SingleTransactionContent>(elementProtos[(int)EItemType.CONTENT].gameObject, _containerRT);
        }

        /// <summary>
        /// Clears the data.
        /// </summary>
        public override void clearData()
        {
            // The stored orders are emptied before the internal clear, so the next refresh sees
            // zero items and leaves the container empty.
            infos.ordersList.Clear();
            _internalClear();
        }

        /// <summary>
        /// Pushs the data.
        /// </summary>
        /// <param name="list">List.</param>
        public void PushData(List<UserSinglePlayerOrder> list)
        {
            // Appends rather than replaces, so call clearData first to load a fresh list.
            // _itemCount is kept equal to ordersList.Count, which the arrays in _initParams rely
            // on.
            infos.ordersList.AddRange(list);
            _itemCount = infos.ordersList.Count;
        }

        /// <summary>
        /// Refresh this instance.
        /// </summary>
        public override void refresh()
        {
            // Determine total height and generate ItemBaseInfo at the same time.
            if (_initParams())
            {
                // Prepare UI elements.
                _prepareSlots();

                // Scroll to begin.
                _scrollToBegin();

                // Update visible items.
                _updateItems(true, 0.0f);
            }
        }

        /// <summary>
        /// Determine total height and generate ItemBaseInfo at the same time.
        /// </summary>
        /// <returns><c>true</c>, if parameters was initialized, <c>false</c> otherwise.</returns>
        private bool _initParams()
        {
            _canUpdate = false;

            // The height is zeroed before the empty check, so an empty list leaves a zero-height
            // container with updates disabled.
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);

            int itemCount = infos.ordersList.Count;

            if (itemCount == 0)
            {
                return false;
            }

            _canUpdate = true;

            _totalWidth = Mathf.Max(_totalWidth, elementProtos[(int)EItemType.CONTENT].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            // The first pass subtracts spacing again, so the first top lands at -paddingTop. With
            // paddingTop 10, spacing 5 and height 100, row 0 spans -10 to -110 and row 1 spans
            // -115 to -215.
            float pos = spacing - paddingTop;

            _itemBaseInfos = new ItemBaseInfo[_itemCount];
            _itemDataInfos = new ItemDataInfo[_itemCount];

            int idx = 0;
            for (int i = 0; i < infos.ordersList.Count; i++)
            {
                _itemBaseInfos[idx].uniIdx = idx;
                _itemBaseInfos[idx].type = EItemType.CONTENT;
                _itemBaseInfos[idx].height = _itemHeights[(int)EItemType.CONTENT];

                pos = pos - spacing;
                _itemBaseInfos[idx].top = pos;
                pos = pos - _itemHeights[(int)EItemType.CONTENT];
                _itemBaseInfos[idx].bottom = pos;

                _itemDataInfos[idx].order = infos.ordersList[i];
                // Every refresh resets cashout state to not sold, with no amount, whatever the
                // previous rows held.
                _itemDataInfos[idx].cashoutAmount = 0;
                _itemDataInfos[idx].inTheCashout = false;
                _itemDataInfos[idx].orderStatus = ClientOrderStatus.NotSold;

                // Maps OrderID to its row. If an ID appears twice, the later row wins.
                transactionIdx[infos.ordersList[i].OrderID] = idx;

                idx++;
            }

            // Positions are negative downward, so this flips to a positive height. In the example,
            // two rows with paddingBottom 10 give -(-215 - 10) = 225.
            _totalHeight = -(pos - paddingBottom);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);

            _viewportHeight = _svRootRT.rect.height;
            _viewportCushion = _itemHeights[(int)EItemType.CONTENT] + spacing * 2;
            // Negative when the content is shorter than the viewport.
            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1;

            return true;
        }

        /// <summary>
        /// Prepares the slots.
        /// </summary>
        private void _prepareSlots()
        {
            // In most cases we only need a bit more slots than what can fill up the view-port.
            float viewportHeightWithCushion = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2;

            int totalItems = _itemCount;
            // Example: viewport 500, paddings 10, spacing 5 and height 100 give a cushion of 110,
            // and 500 - 20 + 5 + 220 = 705, or 7.05 rows. That makes 8 slots, capped at the item
            // count.
            float itemsInViewPort = viewportHeightWithCushion / _itemHeights[(int)EItemType.CONTENT];
            int contentCount = Mathf.Min((int)itemsInViewPort + 1, totalItems);

            _contentPool.prepareSlots(contentCount);
        }

        /// <summary>
        /// Create or revert the item with the specified index, including all its siblings.
        /// </summary>
        /// <param name="nIdx">N index.</param>
        protected override Transform _useItem(int nIdx)
        {
            // Out-of-range indices yield no row.
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return null;
            }

            Transform tf = null;

            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                // State is copied onto the slot before OnEnter and RefershContent, so both see
                // this row's values rather than those of the slot's previous row.
                SingleTransactionContent content = _contentPool.getSlot();
                content.uniIdx = nIdx;
                content.orderData = this._itemDataInfos[nIdx].order;
                content.orderStatus = _itemDataInfos[nIdx].orderStatus;
                content.inTheCashout = _itemDataInfos[nIdx].inTheCashout;
                content.cashoutAmount = _itemDataInfos[nIdx].cashoutAmount;

                // Kept so _restoreItem can hand this exact slot back to the pool.
                _itemDataInfos[nIdx].content = content;

                tf = content.trans;

                content.obj.SetActive(true);
                content.OnEnter();
                content.RefershContent(_itemDataInfos[nIdx].order);
            }
            return tf;
        }

        /// <summary>
        /// Restore the item with the specified index.
        /// </summary>
        /// <param name="nIdx">N index.</param>
        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return;
            }

            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                _contentPool.restoreSlot(_itemDataInfos[nIdx].content);
                // Cleared so the row no longer points at a slot the pool may give to another
                // index.
                _itemDataInfos[nIdx].content = null;
            }
        }

        /// <summary>
        /// Internals the clear.
        /// </summary>
        private void _internalClear()
        {
            // Slots go back to the pool before the indices are reset, while the row-to-slot links
            // are still valid.
            _restoreAllSlots();

            transactionIdx.Clear();
            _itemCount = 0;
            _endIdx = _beginIdx = 0;
        }

        /// <summary>
        /// Restores all slots.
        /// </summary>
        private void _restoreAllSlots()
        {
            _contentPool.restoreAllSlots();
        }
    }
}
