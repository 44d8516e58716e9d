/*
 * Drives a scrolling vertical inbox list that only creates row objects for rows near the view.
 * PushData replaces the message list. refresh computes fixed-height row positions and sizes the
 * pool of InboxContentBar slots. The base scroll controller calls _useItem and _restoreItem to
 * bind and release bars as rows scroll in and out. RefreshInboxContent passes an updated message
 * to every bar currently bound.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class InboxSVController : ScrollviewAutoController
    {
        SVItemPool<InboxContentBar> contentPool;
        List<InboxItemContent> items = new List<InboxItemContent>();
        /// <summary>
        /// Holds the bar bound to each row index, or null while that row is off screen.
        /// </summary>
        private ItemDataInfo[] itemDataInfos;
        private int itemCount;


        protected override void Awake()
        {
            base.Awake();
            contentPool = new SVItemPool<InboxContentBar>(elementProtos[0].gameObject, _containerRT);
        }

        public override void clearData()
        {
            items?.Clear();
            InternalClear();
        }

        public void PushData(List<InboxItemContent> contentList)
        {
            // Replaces rather than appends, so itemCount matches items after each call.
            items.Clear();
            items.AddRange(contentList);
            itemCount = items.Count;
        }

        public override void refresh()
        {
            if (InitParams())
            {
                PrepareSlots();
                _scrollToBegin();
                _updateItems(true, 0f);
            }
        }

        /// <summary>
        /// Initialize the list parameters and calculate the total
        /// </summary>
        private bool InitParams()
        {
            _canUpdate = false;
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);

            // An empty list leaves updates disabled and the container at zero height, and refresh
            // then does nothing.
            if (items.Count <= 0) return false;

            _canUpdate = true;
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[0].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            // Rows stack downward in negative offsets. With spacing 10, paddingTop 20 and height
            // 100, the first row spans -20 to -120 and the second -130 to -230. With paddingBottom
            // 20, the total height of two rows is 250.
            float offset = spacing - paddingTop;
            this._itemBaseInfos = new ItemBaseInfo[this.itemCount];
            this.itemDataInfos = new ItemDataInfo[this.itemCount];

            int i = 0;
            foreach (var item in items)
            {
                this._itemBaseInfos[i].uniIdx = i;
                this._itemBaseInfos[i].type = EItemType.CONTENT;
                this._itemBaseInfos[i].height = this._itemHeights[0];
                offset -= this.spacing;
                this._itemBaseInfos[i].top = offset;
                offset -= this._itemHeights[0];
                this._itemBaseInfos[i].bottom = offset;
                i++;
            }

            this._totalHeight = -(offset - this.paddingBottom);
            this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, this._totalHeight);
            this._viewportHeight = this._svRootRT.rect.height;
            // Mathf.Max of a single height returns that height, so the cushion is one row plus
            // twice the spacing.
            float itemMaxHeight = Mathf.Max(this._itemHeights[0]);
            this._viewportCushion = itemMaxHeight + this.spacing * 2;
            this._scrollRange = this._totalHeight - this._viewportHeight;
            this._curScrollPos = 1f;
            return true;
        }

        /// <summary>
        /// Prepare list item representation
        /// </summary>
        private void PrepareSlots()
        {
            // Slots cover the viewport plus a cushion on each side. With viewport 600, paddings
            // 20, spacing 10 and cushion 120 this is 810, and 810 / 100 = 8.1 gives 9 slots,
            // capped at itemCount.
            float viewPortUsableH = this._viewportHeight - this.paddingTop - this.paddingBottom + this.spacing + this._viewportCushion * 2f;
            int itemCount = this.itemCount;
            float slotsHElement = viewPortUsableH / this._itemHeights[0];
            int requiredSlots = Mathf.Min((int)slotsHElement + 1, itemCount);
            contentPool.prepareSlots(requiredSlots);
        }

        protected override Transform _useItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= this._itemBaseInfos.Length)
            {
                return null;
            }

            Transform itemTransform = null;
            if (this._itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.CONTENT)
            {
                InboxContentBar cmp = contentPool.getSlot();
                cmp.uniIdx = nIdx;
                itemDataInfos[nIdx].rcBar = cmp;

                itemTransform = cmp.trans;
                cmp.obj.SetActive(true);
                // The pooled bar is reset before showing the new message, since it may still hold
                // text from another row.
                cmp.ClearBar();
                cmp.ShowMessages(items[nIdx]);
            }
            return itemTransform;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= this._itemBaseInfos.Length)
            {
                return;
            }

            if (this._itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.CONTENT)
            {
                // Returns the bar to the pool and forgets it, so RefreshInboxContent no longer
                // reaches this row.
                contentPool.restoreSlot(itemDataInfos[nIdx].rcBar);
                itemDataInfos[nIdx].rcBar = null;
            }
        }

        private void InternalClear()
        {
            RestoreAllSlots();
            this.itemCount = 0;
            this._beginIdx = this._endIdx = 0;
        }

        private void RestoreAllSlots()
        {
            contentPool.restoreAllSlots();
        }

        /// <summary>
        /// Refresh message content
        /// </summary>
        public void RefreshInboxContent(InboxItemContent itemContent)
        {
            // itemDataInfos is null until the first non-empty refresh. Each bar checks the message
            // ID itself, so only the matching row changes.
            if (itemDataInfos != null)
            {
                for (int i = 0; i < itemDataInfos.Length; i++)
                {
                    if (itemDataInfos[i].rcBar != null)
                    {
                        itemDataInfos[i].rcBar.RefreshLetterContent(itemContent);
                    }
                }
            }
        }

        private struct ItemDataInfo
        {
            public InboxContentBar rcBar;
        }
    }
}
