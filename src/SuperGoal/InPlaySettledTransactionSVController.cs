/*
 * Builds a vertically scrolling list of settled in-play orders on the ScrollviewAutoController
 * base and reuses pooled row views. Callers clear with clearData, append orders with PushData,
 * then call refresh. refresh lays out every row's top and bottom offsets, sizes the container,
 * sizes the slot pool to what the viewport can hold, then calls _scrollToBegin and _updateItems.
 * The overridden _useItem and _restoreItem bind a pooled cell to a row's stored order data and
 * hand it back to the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class InPlaySettledTransactionSVController : ScrollviewAutoController
    {
        private class InPlaySettledTransactionInfo
        {
            public List<UserSinglePlayerOrder> ordersList = new List<UserSinglePlayerOrder>();
        }

        private InPlaySettledTransactionInfo infos = new InPlaySettledTransactionInfo();
        /// <summary>
        /// Maps each OrderID to its row index. It is rebuilt in _initParams and emptied by
        /// _internalClear, and a repeated OrderID keeps the last row's index.
        /// </summary>
        private Dictionary<String, int> transactionIdx = new Dictionary<String, int>();

        private SVItemPool<InPlaySettledTransactionContent> _contentPool;

        private int _itemCount;

        private ItemDataInfo[] _itemDataInfos;

        /// <summary>
        /// Per-row data kept at the same index as _itemBaseInfos. content holds the cell showing
        /// the row and is null while the row has no cell.
        /// </summary>
        private struct ItemDataInfo
        {
            public InPlaySettledTransactionContent content;
            public UserSinglePlayerOrder order;
            public ClientOrderStatus orderStatus;
            public bool inTheCashout;
            public int cashoutAmount;
        }

        protected override void Awake()
        {
            base.Awake();

            // The pool clones the first prototype under the container, and _prepareSlots and
            // _useItem both depend on it.
            _contentPool = new SVItemPool<InPlaySettledTransactionContent>(elementProtos[0].gameObject, _containerRT);
        }

        public override void clearData()
        {
            infos.ordersList.Clear();
            _internalClear();
        }

        public void PushData(List<UserSinglePlayerOrder> list)
        {
            // Appends rather than replaces, so _itemCount always matches the list length that
            // _initParams uses to size its arrays.
            infos.ordersList.AddRange(list);
            _itemCount = infos.ordersList.Count;
        }

        public override void refresh()
        {
            // With no orders, slot preparation and drawing are skipped, leaving the container at
            // zero height and _canUpdate false.
            if (_initParams()){
                _prepareSlots();
                _scrollToBegin();
                _updateItems(true);
            }
        }

        private bool _initParams()
        {
            // 全局变量设定
            _canUpdate = false;

            // 确定容器在computed后的宽高
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0.0f);

            // 确定是否需要启动公共逻辑
            if (infos.ordersList.Count == 0){
                return false;
            }

            _canUpdate = true;

            // 以此可以计算总宽
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[0].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            // Starting at spacing minus paddingTop means the first row's top lands at -paddingTop
            // once the loop subtracts spacing.
            float curItemTop = spacing - paddingTop;

            _itemBaseInfos = new ItemBaseInfo[_itemCount];
            _itemDataInfos = new ItemDataInfo[_itemCount];
            // Every order becomes one content row, so j always equals i.
            int j = 0;
            for (int i = 0; i < infos.ordersList.Count; i++)
            {
                _itemBaseInfos[j].uniIdx = j;
                _itemBaseInfos[j].type = EItemType.CONTENT;
                _itemBaseInfos[j].height = _itemHeights[0] ;

                curItemTop -= spacing;
                _itemBaseInfos[j].top = curItemTop;
                curItemTop -= _itemHeights[0];
                _itemBaseInfos[j].bottom = curItemTop;

                _itemDataInfos[j].order = infos.ordersList[i];
                transactionIdx[infos.ordersList[i].OrderID] = j;
                j++;
            }
            // For example, with paddingTop 10, paddingBottom 10, spacing 5 and row height 100, two
            // rows span -10 to -110 and -115 to -215, so the height is -(-215 - 10) = 225.
            _totalHeight = -(curItemTop - paddingBottom);
            // 设置容器的高度
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);

            // 确定viewport高度
            _viewportHeight = _svRootRT.rect.height;

            // 确定缓冲区高度
            _viewportCushion = _itemHeights[0]  + spacing * 2;

            // 确定滚动深度
            _scrollRange = _totalHeight - _viewportHeight;

            // content的位置目前正好可见
            _curScrollPos = 1.0f;

            return true;
        }

        private void _prepareSlots()
        {
            // 根据viewport和itemHeights准备对应的Slot对象
            float viewportCanShowItemContentHeight = _viewportHeight - paddingTop - paddingBottom + spacing +
                                                     _viewportCushion * 2;

            int true_itemCount = _itemCount;
            
            // For example, with a viewport of 600, paddings of 10, spacing 5 and row height 100,
            // the cushion is 110 and the usable height is 805. That gives 8.05 rows, so 9 slots
            // are prepared, capped at the number of orders.
            float different = viewportCanShowItemContentHeight / _itemHeights[0];
            int maxNeedCount = Mathf.Min( (int)different + 1, true_itemCount);

            _contentPool.prepareSlots(maxNeedCount);
        }

        protected override Transform _useItem(int nIdx)
        {
            // An out-of-range index returns null without taking a slot from the pool.
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
                return null;

            Transform ret = null;
            switch (_itemBaseInfos[nIdx].type)
            {
                case EItemType.CONTENT:
                    {
                        var cell = _contentPool.getSlot();
                        cell.uniIdx = nIdx;

                        cell.orderData = _itemDataInfos[nIdx].order;
                        cell.orderStatus = _itemDataInfos[nIdx].orderStatus;
                        cell.inTheCashout = _itemDataInfos[nIdx].inTheCashout;
                        cell.cashoutAmount = _itemDataInfos[nIdx].cashoutAmount;

                        // Records the cell so _restoreItem can return this exact one to the pool.
                        _itemDataInfos[nIdx].content = cell;
                        ret = cell.trans;
                        cell.obj.SetActive(true);

                        cell.RefershContent(_itemDataInfos[nIdx].order);
                        break;
                    }
            }

            return ret;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
                return;

            switch (_itemBaseInfos[nIdx].type)
            {
                case EItemType.CONTENT:
                    // Returns the cell recorded by _useItem and drops the reference so the row
                    // counts as off-screen.
                    _contentPool.restoreSlot(_itemDataInfos[nIdx].content);
                    _itemDataInfos[nIdx].content = null;
                    break;
            }
        }

        private void _internalClear()
        {
            // Cells go back to the pool before the counters reset. The row arrays stay until the
            // next _initParams replaces them.
            _restoreAllSlots();

            transactionIdx.Clear();
            _itemCount = 0;
            _endIdx = _beginIdx = 0;
        }

        private void _restoreAllSlots()
        {
            _contentPool.restoreAllSlots();
        }
    }
}
