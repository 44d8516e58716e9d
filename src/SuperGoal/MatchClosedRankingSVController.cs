/*
 * Runs a pooled, vertically scrolling list of closed-match ranking bars on the shared scroll
 * controller base. refresh sizes the container width, allocates per-row arrays from _itemCount,
 * creates enough pooled bars for the viewport and scrolls to the start. The base class then binds
 * rows through _useItem, which hands each row's stored Contents to a bar, and releases them
 * through _restoreItem. clearData returns every bar to the pool and resets the count, the visible
 * range and the ranking-to-index map.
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
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class MatchClosedRankingSVController : ScrollviewAutoController
    {
        private SVItemPool<MatchClosedRankingContentBar> _contentPool;
        private int _itemCount;
        private MatchClosedRankingSVController.TotalRankingInfo _totalRankingInfos = new MatchClosedRankingSVController.TotalRankingInfo();

        /// <summary>
        /// Maps a ranking key to a row index; it is emptied on every clear.
        /// </summary>
        private Dictionary<string, int> _mapRankingToIdx = new Dictionary<string, int>();

        private MatchClosedRankingSVController.ItemDataInfo[] _itemDataInfos;

        private class TotalRankingInfo
        {
            public bool _isPrize;
        }

        struct ItemDataInfo
        {
            /// <summary>
            /// Per-row data, parallel to _itemBaseInfos: the contents to display and the pooled bar
            /// currently bound to the row, or null.
            /// </summary>
            public MatchClosedRankingContentBar.Contents contents;
            public MatchClosedRankingContentBar rcBar;
        }

        protected override void Awake()
        {
            base.Awake();
            this._contentPool = new SVItemPool<MatchClosedRankingContentBar>(this.elementProtos[0].gameObject, this._containerRT);
        }
        public override void clearData()
        {
            this._internalClear();
        }
        public override void refresh()
        {
            if (this._initParams())
            {
                this._prepareSlots();
                this._scrollToBegin();
                this._updateItems(true, 0.0f);
            }
        }

        /// <summary>
        /// This always returns true, so refresh always continues. The arrays are sized by
        /// _itemCount, and with a count of zero they are empty, so _useItem rejects every index.
        /// </summary>
        private bool _initParams()
        {
            this._canUpdate = false;
            this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);
            this._canUpdate = true;
            // As with the other list, the width keeps the larger of its previous value and the
            // prototype's width.
            this._totalWidth = Mathf.Max(this._totalWidth, this.elementProtos[0].rect.width);
            this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, this._totalWidth);

            this._itemBaseInfos = new ItemBaseInfo[this._itemCount];
            this._itemDataInfos = new ItemDataInfo[this._itemCount];
            return true;
        }
        private void _prepareSlots()
        {
            // The viewport height and cushion are read from the fields as they currently stand,
            // because this method does not recompute them. The slot count is the rows that fit
            // plus one, capped at the item count.
            var viewSize = _viewportHeight - paddingTop - paddingBottom + spacing +
                                                    (_viewportCushion * 2);
            var allCount = this._itemCount;
            var itemCountInView = viewSize / this._itemHeights[0];
            var showCount = Mathf.Min((int)itemCountInView + 1, allCount);

            this._contentPool.prepareSlots(showCount);
        }

        protected override Transform _useItem(int nIdx)
        {
            // Indices outside the row array produce null instead of an exception.
            if (nIdx < 0 || nIdx >= this._itemBaseInfos.Length)
            {
                return null;
            }
            Transform itemTrans = null;
            if (this._itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                MatchClosedRankingContentBar obj = this._contentPool.getSlot();
                obj.uniIdx = nIdx;
                this._itemDataInfos[nIdx].rcBar = obj;
                itemTrans = obj.trans;
                obj.obj.SetActive(true);
                // The bar is activated before its contents are applied, so its avatar's
                // active-in-hierarchy check sees the bar as visible.
                obj.refreshContents(this._itemDataInfos[nIdx].contents);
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
                // The exact bar recorded for this row goes back to the pool, and the reference is
                // cleared so the row reads as unbound.
                this._contentPool.restoreSlot(this._itemDataInfos[nIdx].rcBar);
                this._itemDataInfos[nIdx].rcBar = null;
            }
        }
        private void _internalClear()
        {
            this._restoreAllSlots();
            this._mapRankingToIdx.Clear();
            this._itemCount = 0;
            this._endIdx = this._beginIdx = 0;
        }

        private void _restoreAllSlots()
        {
            this._contentPool.restoreAllSlots();
        }
    }
}//namespace
