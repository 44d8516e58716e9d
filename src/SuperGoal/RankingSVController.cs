/*
 * Lays out a vertical ranking list in which every row takes the first prototype's height, and
 * binds pooled RankingContentBar rows only where the scroll base asks for them. Callers pass data
 * with PushData and then call refresh. refresh computes each row's top and bottom, sizes the
 * container, pre-creates pool slots, scrolls to the start and updates items. The _useItem and
 * _restoreItem overrides bind a pooled bar to a row index and hand it back, while clearData
 * empties both the data and the pool.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class RankingSVController : ScrollviewAutoController
    {
        /// <summary>
        /// Holds a copy of the rows last pushed; PushData replaces its contents rather than keeping
        /// the caller's list.
        /// </summary>
        List<RankingContentInfo> rankingContentList = new List<RankingContentInfo>();
        SVItemPool<RankingContentBar> contentPool;
        /// <summary>
        /// Indexed like _itemBaseInfos: it holds the bar bound to each row, so _restoreItem returns
        /// that same instance to the pool. Rows not shown hold null.
        /// </summary>
        RankingContentBar[] rankingDataInfos;
        /// <summary>
        /// Set by PushData and used to size the per-row arrays, so it must equal the list count
        /// when refresh runs.
        /// </summary>
        int itemCount;
        protected override void Awake()
        {
            base.Awake();
            contentPool = new SVItemPool<RankingContentBar>(elementProtos[0].gameObject, _containerRT);
        }

        public override void clearData()
        {
            rankingContentList.Clear();
           
            // Returns every bar to the pool and resets the visible range, so the next refresh
            // starts from nothing bound.
            InternalClear();
        }

        public void PushData(List<RankingContentInfo> rankingList)
        {
            rankingContentList.Clear();
            rankingContentList.AddRange(rankingList);
            itemCount = rankingContentList.Count;
        }

        public override void refresh()
        {
            if (InitParams())
            {
                PrepareSlots();
                _scrollToBegin();
                _updateItems(true);
            }
        }
        private bool InitParams()
        {
          
            _canUpdate = false;
            // The container is collapsed first so that an empty list leaves no height from an
            // earlier refresh.
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);
            if ( rankingContentList == null || rankingContentList.Count <= 0)
            {
                // With no rows, updates stay disabled and refresh skips slot preparation and
                // scrolling.
                return false;
            }
            _canUpdate = true;
          
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[0].rect.width);

            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            // Starting one spacing above the top padding cancels the spacing subtracted before the
            // first row, so row 0 begins at -paddingTop.
            float curPos = spacing - paddingTop;

            _itemBaseInfos = new ItemBaseInfo[itemCount];
            rankingDataInfos = new RankingContentBar[itemCount];

            int idx = 0;
           
            for (var i=0;i<rankingContentList.Count;i++)
            {
                _itemBaseInfos[idx].uniIdx = idx;
                _itemBaseInfos[idx].type = EItemType.CONTENT;
                _itemBaseInfos[idx].height = _itemHeights[0];
                // Example: paddingTop 10, spacing 5 and row height 100 put row 0 from -10 to -110
                // and row 1 from -115 to -215. With three rows the last bottom is -320, so
                // _totalHeight becomes 320 plus paddingBottom.
                curPos -= spacing;
                _itemBaseInfos[idx].top = curPos;
                curPos -= _itemHeights[0];
                _itemBaseInfos[idx].bottom = curPos;
                idx += 1;
            }
            
            _totalHeight = -(curPos - paddingBottom);

            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);
            
            _viewportHeight = _svRootRT.rect.height;

            // One row height plus two spacings, used as a margin above and below the viewport.
            _viewportCushion = Mathf.Max(_itemHeights[0]) + spacing * 2;


            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1;
            return true;
        }

        
        private void PrepareSlots()
        {
            
            // Example: viewport 600, paddings of 10, spacing 5 and row height 100 give a cushion
            // of 110, so 600 - 20 + 5 + 220 = 805. Then 805 / 100 = 8.05, and adding one and
            // truncating gives 9 slots, capped at the row count.
            float wantToSee = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2;
            float oneByOneHeight = _itemHeights[0];
            int count =itemCount;

            float maxInScreen = wantToSee / oneByOneHeight;

            int maximumPrepare = Mathf.Min((int)(maxInScreen + 1), count);

            contentPool.prepareSlots(maximumPrepare);
        }

        

        protected override Transform _useItem(int nIdx)
        {
            // Indices outside the laid-out rows yield null instead of a bar.
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length) { return null; }
            Transform res = null;
            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                RankingContentBar ele = contentPool.getSlot();
                ele.uniIdx = nIdx;
                rankingDataInfos[nIdx] = ele;
                res = ele.trans;
                ele.obj.SetActive(true);
                ele.ShowRankingText(rankingContentList[nIdx]);
            }
            return res;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length) { return; }
            

            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                // Only bars recorded by _useItem are handed back, and the entry is nulled so the
                // row reads as unbound.
                contentPool.restoreSlot(rankingDataInfos[nIdx]);
                rankingDataInfos[nIdx] = null;
            }
        }

        void InternalClear()
        {
            RestoreAllSlots();
            itemCount = 0;
            _beginIdx = _endIdx = 0;
        }

        void RestoreAllSlots()
        {
            
            contentPool.restoreAllSlots();
          
        }
    }
}
