/*
 * Drives a scrolling vertical list of unsettled in-play orders that only creates row objects for
 * rows near the view. PushData queues the orders. refresh lays out one fixed-height row per order
 * and sizes a pool of InPlayUnSettledTransactionContent slots. The base scroll controller then
 * calls _useItem and _restoreItem to bind and release rows as they enter and leave the view.
 * transactionIdx maps order IDs to row indices so that cash-out results reach the right row.
 * Callers are expected to call clearData, PushData and refresh in that order.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class InPlayUnSettledTransactionSVController : ScrollviewAutoController
    {
        private class InPlayUnSettledTransactionInfo { public List<UserSinglePlayerOrder> ordersList = new List<UserSinglePlayerOrder>(); }
        /// <summary>
        /// Per-row state: content is non-null only while the row is on screen and bound to a pooled
        /// item.
        /// </summary>
        private struct ItemDataInfo
        {
            public InPlayUnSettledTransactionContent content;
            public UserSinglePlayerOrder order;
            public int cashoutAmount;
        }
        private SVItemPool<InPlayUnSettledTransactionContent> _contentPool;
        private int _itemCount;
        private ItemDataInfo[] _itemDataInfos;
        private InPlayUnSettledTransactionInfo infos = new InPlayUnSettledTransactionInfo();
        /// <summary>
        /// Maps OrderID to row index and is rebuilt in _initParams; a duplicate OrderID keeps the
        /// later row's index.
        /// </summary>
        private Dictionary<string, int> transactionIdx = new Dictionary<string, int>();

        protected override void Awake()
        {
            base.Awake();
            _contentPool = new SVItemPool<InPlayUnSettledTransactionContent>(elementProtos[0].gameObject, _containerRT);
        }

        public override void clearData()
        {
            infos.ordersList.Clear();
            _internalClear();
        }

        public void PushData(List<UserSinglePlayerOrder> list)
        {
            infos.ordersList.AddRange(list);
            _itemCount = list.Count;
        }

        public override void refresh()
        {
            // An empty order list makes _initParams return false, so no slots are prepared and
            // nothing is drawn.
            if (_initParams()) {
                _prepareSlots();
                _scrollToBegin();
                _updateItems(true, 0f);
            }
        }

        private bool _initParams()
        {
            // Updates stay disabled and the container stays at zero height until the order list is
            // known to be non-empty.
            _canUpdate = false;
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0f);
            if (infos.ordersList.Count == 0) {
                return false;
            }
            _canUpdate = true;
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[0].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);
            // Rows stack downward in negative offsets: each iteration subtracts spacing, then the
            // row height. With spacing 10, paddingTop 20 and height 100, the first row spans -20
            // to -120 and the second -130 to -230.
            float nOffset = spacing - paddingTop;
            _itemBaseInfos = new ItemBaseInfo[_itemCount];
            _itemDataInfos = new ItemDataInfo[_itemCount];
            int nIdx = 0;
            for (int i = 0; i < infos.ordersList.Count; ++i) {
                _itemBaseInfos[nIdx].uniIdx = nIdx;
                _itemBaseInfos[nIdx].type = EItemType.CONTENT;
                _itemBaseInfos[nIdx].height = _itemHeights[0];
                nOffset -= spacing;
                _itemBaseInfos[nIdx].top = nOffset;
                nOffset -= _itemHeights[0];
                _itemBaseInfos[nIdx].bottom = nOffset;
                _itemDataInfos[nIdx].order = infos.ordersList[i];
                transactionIdx[infos.ordersList[i].OrderID] = nIdx;
                ++nIdx;
            }
            // Continuing that example with paddingBottom 20, two rows give a total height of 230 +
            // 20 = 250.
            _totalHeight = -(nOffset - paddingBottom);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);
            _viewportHeight = _svRootRT.rect.height;
            // One row plus twice the spacing is used as a cushion above and below the viewport
            // when counting slots.
            _viewportCushion = _itemHeights[0] + spacing * 2;
            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1f;
            return true;
        }

        private void _prepareSlots()
        {
            // Slots cover the viewport plus both cushions. With viewport 600, paddings 20, spacing
            // 10 and cushion 120: 600 - 40 + 10 + 240 = 810, and 810 / 100 = 8.1, so 9 slots, or
            // fewer if there are fewer orders.
            float viewPortUsableH = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2f;
            int itemCount = _itemCount;
            float slotsHElement = viewPortUsableH / _itemHeights[0];
            int requiredSlots = Mathf.Min((int)slotsHElement + 1, itemCount);
            _contentPool.prepareSlots(requiredSlots);
        }

        protected override Transform _useItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length) {
                return null;
            }

            Transform itemTransform = null;
            if (_itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.CONTENT) {
                InPlayUnSettledTransactionContent item = _contentPool.getSlot();
                item.uniIdx = nIdx;
                item.orderData = _itemDataInfos[nIdx].order;
                // Stored so RefreshCashoutResult and RefreshCashoutAmount can reach this row while
                // it is visible.
                _itemDataInfos[nIdx].content = item;
                itemTransform = item.trans;
                item.obj.SetActive(true);
                item.OnEnter();
                item.RefershContent(_itemDataInfos[nIdx].order);
            }
            return itemTransform;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length) return;

            if (_itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.CONTENT) {
                _contentPool.restoreSlot(_itemDataInfos[nIdx].content);
                // Clearing the reference makes later cash-out updates skip this off-screen row.
                _itemDataInfos[nIdx].content = null;
            }
        }

        private void _internalClear()
        {
            _restoreAllSlots();
            transactionIdx.Clear();
            _itemCount = 0;
            _beginIdx = _endIdx = 0;
        }

        private void _restoreAllSlots()
        {
            _contentPool.restoreAllSlots();
        }

        public void RefreshCashoutResult(bool result, string orderID)
        {
            // An order ID that is not in the list is ignored.
            var idx = -1;
            if (transactionIdx.ContainsKey(orderID))
            {
                idx = transactionIdx[orderID];
                if (result)
                {
                    // The row is updated only if it is bound, but the manager status and cash-out
                    // count are updated either way.
                    if (_itemDataInfos[idx].content != null)
                    {
                        _itemDataInfos[idx].content.CashoutSuccess(orderID);
                    }

                    MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateClientOrderStatus(orderID, ClientOrderStatus.SoldSuccess);
                    // Both outcomes lower the pending cash-out count by one.
                    MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateCurrentCashoutCount(-1);
                }
                else
                {
                    if (_itemDataInfos[idx].content != null)
                    {
                        _itemDataInfos[idx].content.CashoutFailed(orderID);
                    }
                    
                    MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateClientOrderStatus(orderID, ClientOrderStatus.SoldFailed);
                    MgrSingleton<DRAROVOTransactionsManager>.instance.UpdateCurrentCashoutCount(-1);
                }
            }
        }

        public void RefreshCashoutAmount()
        {
            if (_itemDataInfos != null)
            {
                // Only rows currently bound to a pooled item recompute their cash-out amount.
                for (int i = 0; i < _itemDataInfos.Length; i++)
                {
                    if (_itemDataInfos[i].content != null)
                    {
                        _itemDataInfos[i].content.RefreshCashoutAmount();
                    }
                }
            }
        }
    }
}
