/*
 * Drives a vertically scrolling list of match-case bars that reuses a small pool of bar objects
 * instead of creating one per entry. Data is handed in through PushData, then refresh lays out
 * every row, sizes the pool to the visible window and fills it. The base scroll controller calls
 * _useItem and _restoreItem as rows enter and leave view. The matchCasesInfo list, itemCount and
 * the parallel per-row arrays are shared state, so PushData must come before refresh for new data
 * to appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;
using DG.Tweening;
using UnityEngine.Events;
using DRAROVO.GoalOn;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class MatchCaseSVController : ScrollviewAutoController
    {
        protected override void Awake()
        {
            base.Awake();
            // Every bar in the pool is cloned from the first prototype and parented to the scroll
            // content container.
            contentPool = new SVItemPool<MatchCaseContentBar>(elementProtos[0].gameObject, this._containerRT);

        }

        public override void clearData()
        {
            // This only empties the stored list; InternalClear then returns any bars still in use
            // to the pool and zeroes the count and visible range.
            this.matchCasesInfo.Clear();
            this.InternalClear();
        }

        public void PushData(List<MatchCaseContentInfo> list )
        {
            // A null list keeps the previous data, but the count is still re-synced to whatever
            // list is held.
            if( list != null)
            {
                this.matchCasesInfo.Clear();
                this.matchCasesInfo.AddRange(list);
            }
            this.itemCount = this.matchCasesInfo.Count;
        }

        public override void refresh()
        {
            // With no items, InitParams collapses the container and returns false, so nothing is
            // laid out or shown.
            if (this.InitParams())
            {
                this.PrepareSlots();
                this._scrollToBegin();
                this._updateItems(true, 0f);
            }
        }

        private bool InitParams()
        {
            this._canUpdate = false;
            this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);
            if (this.itemCount <= 0)
            {
                return false;
            }
            this._canUpdate = true;
            // The width never shrinks below the prototype's width and keeps any larger width set
            // earlier.
            this._totalWidth = Mathf.Max(this._totalWidth, this.elementProtos[0].rect.width);
            this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, this._totalWidth);

            // Rows are laid out downward with negative y. For example, with spacing 10, paddingTop
            // 20 and row height 100, yPos starts at -10, so the first row spans -20 to -120 and
            // the second spans -130 to -230.
            float yPos = (this.spacing - this.paddingTop);
            this._itemBaseInfos = new ItemBaseInfo[this.itemCount];
            this.itemDataInfos = new ItemDataInfo[this.itemCount];
            int nChildLength = 0;
            int nCount = this.matchCasesInfo.Count;

            for (int i = 0; i < nCount; i++)
            {
                this._itemBaseInfos[nChildLength].uniIdx = nChildLength;
                this._itemBaseInfos[nChildLength].type = EItemType.CONTENT;
                // Every row uses the first entry of _itemHeights, so all rows share one height.
                this._itemBaseInfos[nChildLength].height = this._itemHeights[0];
                yPos -= this.spacing;
                this._itemBaseInfos[nChildLength].top = yPos;
                yPos -= this._itemHeights[0];
                this._itemBaseInfos[nChildLength].bottom = yPos;

                this.itemDataInfos[nChildLength].matchCase = this.matchCasesInfo[i];
                

                nChildLength++;
            }
            // Continuing the example with paddingBottom 20, the total height is -(-230 - 20) =
            // 250.
            this._totalHeight = -(yPos - this.paddingBottom);
            this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, this._totalHeight);
            this._viewportHeight = this._svRootRT.rect.height;
            // The cushion is one row height plus two spacings, giving extra room above and below
            // the viewport.
            this._viewportCushion = Mathf.Max(this._itemHeights[0]) + this.spacing * 2;
            this._scrollRange = this._totalHeight - this._viewportHeight;
            this._curScrollPos = 1f;
            return true;
        }

        private void PrepareSlots()
        {
            // For example, with a viewport height of 600, paddings of 20, spacing 10 and a cushion
            // of 120, viewSize is 810. That is 8.1 rows, so 9 slots are created, or fewer if there
            // are fewer items.
            float viewSize = this._viewportHeight - this.paddingTop - this.paddingBottom + this.spacing +
                                              (this._viewportCushion * 2);
            int allCount = this.itemCount;
            float itemCountInView = viewSize / this._itemHeights[0];
            int showCount = Mathf.Min((int)itemCountInView + 1, allCount);

            this.contentPool.prepareSlots(showCount);
        }

        protected override Transform _useItem(int nIdx)
        {
            // Out-of-range indices yield null rather than throwing.
            if (nIdx < 0 || nIdx >= this._itemBaseInfos.Length)
            {
                return null;
            }
            Transform itemTrans = null;
            if (this._itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                MatchCaseContentBar obj = this.contentPool.getSlot();
                obj.uniIdx = nIdx;
                // The bar is remembered per row so _restoreItem can hand exactly that instance
                // back to the pool.
                this.itemDataInfos[nIdx].rcBar = obj;
                itemTrans = obj.trans;
                obj.obj.SetActive(true);
                obj.ShowMatchCaseItem(itemDataInfos[nIdx].matchCase);
            }

            return itemTrans;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= this._itemBaseInfos.Length)
            {
                return;
            }
            if (this._itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                this.contentPool.restoreSlot(this.itemDataInfos[nIdx].rcBar);
                this.itemDataInfos[nIdx].rcBar = null;
            }
        }

        private void InternalClear()
        {
            this.RestoreAllSlots();
            this.itemCount = 0;
            this._endIdx = this._beginIdx = 0;
        }

        private void RestoreAllSlots()
        {
            this.contentPool.restoreAllSlots();
        }

        /// <summary>
        /// Per-row data, kept parallel to _itemBaseInfos: the entry to show and the pooled bar
        /// currently showing it, or null when off screen.
        /// </summary>
        struct ItemDataInfo
        {
            public MatchCaseContentInfo matchCase;
            public MatchCaseContentBar rcBar;
        }
        SVItemPool<MatchCaseContentBar> contentPool ;

        ItemDataInfo[] itemDataInfos;
        private List<MatchCaseContentInfo> matchCasesInfo = new List<MatchCaseContentInfo>();
        int itemCount;
    }
}//namespace
