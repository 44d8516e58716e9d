/*
 * Subclasses supply ShowRow, and callers call clearData, then PushData, then refresh. Refresh
 * sizes the container, records each row's top and bottom, and prepares enough pooled bars for the
 * viewport plus a cushion. The base class calls _useItem and _restoreItem, which borrow and return
 * those bars as rows enter and leave view.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// A list of one row type, laid out as SlotRankSVController lays out its board: one TBar per
    /// pushed item, in the order pushed, cloned from the content prototype under the container.
    /// The items are copied, so the caller's list is never changed here.
    /// </summary>
    public abstract class RowListSVController<TBar, TItem> : ScrollviewAutoController where TBar : SVItemBarBase
    {
        SVItemPool<TBar> contentPool;

        TBar[] shownBars;

        protected readonly List<TItem> items = new List<TItem>();

        int itemCount = 0;

        /// <summary>
        /// Shows one item on its row's bar.
        /// </summary>
        protected abstract void ShowRow(TBar bar, TItem item);

        protected override void Awake()
        {
            base.Awake();
            // The pool clones the CONTENT prototype into the container, so Awake must have run
            // before clearData or refresh.
            contentPool = new SVItemPool<TBar>(elementProtos[(int)EItemType.CONTENT].gameObject, _containerRT);
        }

        override public void clearData()
        {
            items.Clear();
            contentPool.restoreAllSlots();
            itemCount = 0;
            _endIdx = _beginIdx = 0;
        }

        public void PushData(List<TItem> list)
        {
            if (list != null)
            {
                items.AddRange(list);
            }
            // Items from several calls accumulate until clearData; a null list only recounts.
            this.itemCount = items.Count;
        }

        override public void refresh()
        {
            if (InitParams())
            {
                PrepareSlots();
                _scrollToBegin();
                _updateItems(true, 0.0f);
            }
        }

        /// <summary>
        /// Works out the rows' positions and the total height; false (and a zero-height container)
        /// when there is nothing to show.
        /// </summary>
        private bool InitParams()
        {
            _canUpdate = false;
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);
            // With no items, the container stays at zero height and _canUpdate stays false, so
            // nothing is laid out.
            if (this.itemCount <= 0)
            {
                return false;
            }
            _canUpdate = true;

            _totalWidth = Mathf.Max(_totalWidth, elementProtos[(int)EItemType.CONTENT].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            float rowHeight = _itemHeights[(int)EItemType.CONTENT];
            // pos runs downward in negative values, and the first row's top lands at -paddingTop.
            // With paddingTop 10, spacing 5 and row height 100, the rows span -10 to -110 and -115
            // to -215.
            float pos = spacing - paddingTop;
            _itemBaseInfos = new ItemBaseInfo[this.itemCount];
            shownBars = new TBar[this.itemCount];
            for (int i = 0; i < this.itemCount; i++)
            {
                _itemBaseInfos[i].uniIdx = i;
                _itemBaseInfos[i].type = EItemType.CONTENT;
                _itemBaseInfos[i].height = rowHeight;
                pos = pos - spacing;
                _itemBaseInfos[i].top = pos;
                pos = pos - rowHeight;
                _itemBaseInfos[i].bottom = pos;
            }

            // The total is the last bottom plus paddingBottom: the two rows above with
            // paddingBottom 10 give 225.
            _totalHeight = -(pos - paddingBottom);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);

            _viewportHeight = _svRootRT.rect.height;
            _viewportCushion = rowHeight + spacing * 2;
            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1;
            return true;
        }

        private void PrepareSlots()
        {
            // The viewport minus paddings, plus one spacing and a cushion of one row and two
            // spacings per side, divided by row height, plus one, capped at itemCount. For
            // example, a 400 viewport with paddings 10, spacing 5 and rows 100 gives 605/100, so 7
            // bars.
            float viewportHeightWithCushion = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2;
            float itemsInViewPort = viewportHeightWithCushion / _itemHeights[(int)EItemType.CONTENT];
            contentPool.prepareSlots(Mathf.Min((int)itemsInViewPort + 1, itemCount));
        }

        protected override Transform _useItem(int nIdx)
        {
            // Only rows laid out by InitParams get a bar; any other index returns null.
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length || _itemBaseInfos[nIdx].type != EItemType.CONTENT)
            {
                return null;
            }
            TBar bar = contentPool.getSlot();
            bar.uniIdx = nIdx;
            shownBars[nIdx] = bar;
            bar.obj.SetActive(true);
            ShowRow(bar, items[nIdx]);
            return bar.trans;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length || _itemBaseInfos[nIdx].type != EItemType.CONTENT)
            {
                return;
            }
            contentPool.restoreSlot(shownBars[nIdx]);
            shownBars[nIdx] = null;
        }
    }
}
