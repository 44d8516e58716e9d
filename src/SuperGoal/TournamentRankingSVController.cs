/*
 * Shows a tournament's live ranking as a scrolling list that builds rows only near the viewport,
 * using bars taken from a pool. PushData stores a copy of the ranking and the row count. refresh
 * then lays out every row's position, sizes the container, places an optional prompt under the
 * last row, sizes the pool and fills the first visible rows. The _useItem and _restoreItem
 * overrides take a pooled bar for a row index and hand it back, and itemDataInfos records which
 * bar holds each row. clearData empties the ranking and returns every bar, so a refresh before the
 * next push lays out nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 赛事排行界面SV
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TournamentRankingSVController : ScrollviewAutoController
    {
        /// <summary>
        /// Created in Awake from the CONTENT prototype. refresh and clearData both use it, so they
        /// need Awake to have run first.
        /// </summary>
        private SVItemPool<TournamentRankingContentBar> _contentPool = null;

        /// <summary>
        /// Holds the prize flag and the copied ranking list. The list starts empty, so a refresh
        /// before any push returns early.
        /// </summary>
        private TotalRankingInfo totalRankingInfos = new TotalRankingInfo();

        private Dictionary<string, int> mapRankingToIdx = new Dictionary<string, int>();  //比赛记录字典

        private int itemCount;

        /// <summary>
        /// One entry per row, holding the bar now showing that row. It is null while the row is off
        /// screen and its bar is back in the pool.
        /// </summary>
        private ItemDataInfo[] itemDataInfos;

        public GameObject RankingHint;

        public Text RankHintText;

        /// <summary>
        /// Extra container height below the rows for the prompt. It is set from the prompt text's
        /// preferred height when the tournament is unfinished and RankingHint exists, and to 0 once
        /// the tournament is finished. Otherwise it keeps its last value.
        /// </summary>
        float hintHeight = 120;

        protected override void Awake()
        {
            base.Awake();
            _contentPool = new SVItemPool<TournamentRankingContentBar>(elementProtos[(int)EItemType.CONTENT].gameObject, _containerRT);
        }

        public override void clearData()
        {
            if (totalRankingInfos.tourRealtimeRanking != null)
            {
                totalRankingInfos.tourRealtimeRanking.Clear();
            }

            // Returns all bars to the pool and resets the visible range and row count, so a later
            // refresh starts from nothing.
            InternalClear();
        }

        struct ItemDataInfo
        {
            public TournamentRankingContentBar trBar;
        };

        /// <summary>
        /// 压入赛事排行数据
        /// </summary>
        public void PushData(bool isPrize, List<TournamentRankingContentInfo> tourRealtimeRanking)
        {
            // A copy is kept, so clearData before the next push does not empty the caller's list.
            // itemCount is fixed here, so the list must not change size before refresh: the row
            // arrays are sized from itemCount but filled for every list entry.
            totalRankingInfos.isPrize = isPrize;
            totalRankingInfos.tourRealtimeRanking = new List<TournamentRankingContentInfo>(tourRealtimeRanking);
            itemCount = tourRealtimeRanking.Count;
        }

        public override void refresh()
        {
            // _initParams returns false for an empty ranking after it has collapsed the container
            // and turned updates off, so no slots are prepared and no rows are drawn.
            if (!_initParams()) {
                return;
            }

            // Order matters here. The pool is sized from the viewport height measured in
            // _initParams, and the view is reset to the top before the first rows are filled.
            _prepareSlots();
            _scrollToBegin();
            _updateItems(true, 0);
        }

        private bool _initParams()
        {
            _canUpdate = false;
            _containerRT.SetSizeWithCurrentAnchors(UnityEngine.RectTransform.Axis.Vertical, 0);
            if (totalRankingInfos.tourRealtimeRanking.Count == 0)
            {
                return false;
            }

            _canUpdate = true;
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[(int)EItemType.CONTENT].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(UnityEngine.RectTransform.Axis.Horizontal, _totalWidth);

            // Rows are laid out downward with negative y, and starting at spacing - paddingTop
            // cancels the spacing subtracted before the first row. With spacing 10, paddingTop 20
            // and row height 100, row 0 spans top -20 to bottom -120 and row 1 spans -130 to -230.
            float curHeight = spacing - paddingTop;
            int index;

            this._itemBaseInfos = new ItemBaseInfo[itemCount];
            this.itemDataInfos = new ItemDataInfo[itemCount];

            index = 0;
            for (int i = 0; i < totalRankingInfos.tourRealtimeRanking.Count; ++i) {
                this._itemBaseInfos[index].uniIdx = index;
                this._itemBaseInfos[index].type = EItemType.CONTENT;
                this._itemBaseInfos[index].height = _itemHeights[(int)EItemType.CONTENT];
                curHeight -= spacing;
                this._itemBaseInfos[index].top = curHeight;
                curHeight -= _itemHeights[(int)EItemType.CONTENT];
                this._itemBaseInfos[index].bottom = curHeight;

                ++index;

            }

            // Continuing the example with paddingBottom 20, _totalHeight is 250: 20 + 100 + 10 +
            // 100 + 20.
            _totalHeight = -(curHeight - paddingBottom);

            // While the tournament is unfinished, the prompt is moved into the container so it
            // scrolls with the rows, and its height is measured from the localized text.
            if (!MgrSingleton<DRAROVOTournamentManager>.instance.IsTournamentFinished)
            {
                if (RankingHint != null)
                {
                    RankingHint.transform.SetParent(_containerRT.transform);
                    RankHintText.text = LanguageController.GetString("@TournamentRankingPagePrompt");
                    hintHeight = RankHintText.preferredHeight;
                }
            }
            else
            {
                hintHeight = 0;
            }

            // The container is made tall enough for the rows plus the prompt band. If RankingHint
            // is null and the tournament is unfinished, hintHeight keeps its earlier value and
            // still adds this space.
            _containerRT.SetSizeWithCurrentAnchors(UnityEngine.RectTransform.Axis.Vertical, _totalHeight + hintHeight);

            if(RankingHint != null && !MgrSingleton<DRAROVOTournamentManager>.instance.IsTournamentFinished)
            {
                RankingHint.SetActive(true);
                RectTransform hintRect = RankingHint.GetComponent<RectTransform>();
                if (hintRect == null)
                {
                    hintRect = RankingHint.AddComponent<RectTransform>();
                }
                // Centres the prompt vertically in the band just below the last row. For example,
                // _totalHeight 250 and hintHeight 60 put its centre at y = -280.
                hintRect.anchoredPosition3D = new Vector3(-235, -_totalHeight - hintHeight / 2, 0);
                RankingHint.transform.localScale = new Vector3(1, 1, 1);
                hintRect.offsetMax = new Vector2(518, 88 );
            }
            else if (RankingHint != null)
            {
                // With the tournament finished the prompt is hidden, which matches the zero hint
                // height set above.
                RankingHint.SetActive(false);
            }

            _viewportHeight = _svRootRT.rect.height;
            _viewportCushion = Mathf.Max(_itemHeights[(int)EItemType.CONTENT]) + spacing * 2;//预加载一定数量的item达到无缝效果，数量是元素的高度超过viewPort的高度的一定倍数
            // This is how far the content can move. It comes out negative when every row fits
            // inside the viewport.
            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1;

            return true;
        }

        private void _prepareSlots()
        {
            // Slots cover the viewport plus a cushion above and below. With viewport 600, paddings
            // of 20 each, spacing 10 and row height 100, the cushion is 120 and the height is 600
            // - 40 + 10 + 240 = 810, giving 8 + 1 = 9 slots, capped at the row count.
            var height = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2;
            var itemNum = itemCount;

            var height1 = height / _itemHeights[(int)EItemType.CONTENT];
            var nSlotNum = Mathf.Min((int)height1 + 1, itemNum);

            _contentPool.prepareSlots(nSlotNum);
        }

        protected override Transform _useItem(int nIdx)
        {
            // An out-of-range index yields null and leaves the pool untouched.
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length) {
                return null;
            }

            Transform trans = null;
            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                TournamentRankingContentBar slot = _contentPool.getSlot();
                slot.uniIdx = nIdx;

                // Recorded so that _restoreItem can return this exact bar when the row scrolls
                // away.
                itemDataInfos[nIdx].trBar = slot;
                trans = slot.trans;

                slot.obj.SetActive(true);
                // Row data is read straight from the ranking list by index, so the list and
                // _itemBaseInfos must stay in step until the next refresh.
                slot.ShowRankingText(totalRankingInfos.tourRealtimeRanking[nIdx]);
            }

            return trans;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length) {
                return;
            }

            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                _contentPool.restoreSlot(itemDataInfos[nIdx].trBar);
                // Clearing the entry marks the row as off screen until _useItem assigns it a new
                // bar.
                itemDataInfos[nIdx].trBar = null;
            }
        }

        private void InternalClear()
        {
            _restoreAllSlots();
            mapRankingToIdx.Clear();
            // Resets the visible row range so that no row counts as shown after clearing.
            _endIdx = _beginIdx = 0;
            itemCount = 0;

        }

        private void _restoreAllSlots()
        {
            _contentPool.restoreAllSlots();
        }

        private class TotalRankingInfo
        {
            public bool isPrize;
            public List<TournamentRankingContentInfo> tourRealtimeRanking = new List<TournamentRankingContentInfo>();
        }
    }
}
