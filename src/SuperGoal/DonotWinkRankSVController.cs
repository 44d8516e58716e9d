using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SuperGoal
{
    /// <summary>
    /// The list of DonotWinkRankPage ("RankContainer"): one DonotWinkRankContentBar per
    /// GameBoardItem of the mini-game board, in the order pushed (the manager sorts by rank).
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DonotWinkRankSVController : ScrollviewAutoController
    {
        /// <summary>
        /// The content pool.
        /// </summary>
        SVItemPool<DonotWinkRankContentBar> contentPool;

        /// <summary>
        /// The item data infos.
        /// </summary>
        ItemDataInfo[] itemDataInfos;

        /// <summary>
        /// The rank items.
        /// </summary>
        List<GameBoardItem> gameBoardItems = new List<GameBoardItem>();

        /// <summary>
        /// The item count.
        /// </summary>
        int itemCount = 0;

        /// <summary>
        /// Raises the awake event.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            // Every row is a DonotWinkRankContentBar cloned from the content prototype under the
            // container.
            contentPool = new SVItemPool<DonotWinkRankContentBar>(elementProtos[(int)EItemType.CONTENT].gameObject, _containerRT);

            // The rows take their rank backgrounds from RankingResourcesManager, which
            // DonotWinkRankPage does not load itself (loading again is a no-op).
            MgrSingleton<RankingResourcesManager>.instance.Initialize();
        }

        /// <summary>
        /// Clears the data.
        /// </summary>
        override public void clearData()
        {
            gameBoardItems.Clear();

            InternalClear();
        }

        /// <summary>
        /// Pushs the data.
        /// </summary>
        /// <param name="list">List.</param>
        public void PushData(List<GameBoardItem> list)
        {
            // A null list adds nothing, but the count is still re-synced with the stored items.
            if (list != null)
            {
                gameBoardItems.AddRange(list);
            }

            this.itemCount = gameBoardItems.Count;
        }

        /// <summary>
        /// Refresh this instance.
        /// </summary>
        override public void refresh()
        {
            //Determine total height and generate ItemBaseInfo at the same time.
            if (InitParams())
            {
                //Prepare UI elements.
                PrepareSlots();

                //Scroll to begin.
                _scrollToBegin();

                //Update visible items.
                _updateItems(true, 0.0f);
            }
        }

        /// <summary>
        /// Determine total height and generate ItemBaseInfo at the same time.
        /// </summary>
        /// <returns><c>true</c>, if parameters was initialized, <c>false</c> otherwise.</returns>
        private bool InitParams()
        {
            _canUpdate = false;

            // Zeroed before the empty check, so an empty board leaves a zero-height container with
            // updates disabled.
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);

            if (this.itemCount <= 0)
            {
                return false;
            }

            _canUpdate = true;

            _totalWidth = Mathf.Max(_totalWidth, elementProtos[(int)EItemType.CONTENT].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            // The first pass subtracts spacing again, so row 0's top lands at -paddingTop. Rows
            // then step down by height plus spacing.
            float pos = spacing - paddingTop;

            _itemBaseInfos = new ItemBaseInfo[this.itemCount];

            // Only tracks which pooled bar is shown on each row. The ranking data is read from
            // gameBoardItems by the same index.
            this.itemDataInfos = new ItemDataInfo[this.itemCount];

            int idx = 0;
            for (int i = 0; i < this.itemCount; i++)
            {
                _itemBaseInfos[idx].uniIdx = idx;
                _itemBaseInfos[idx].type = EItemType.CONTENT;
                _itemBaseInfos[idx].height = _itemHeights[(int)EItemType.CONTENT];

                pos = pos - spacing;
                _itemBaseInfos[idx].top = pos;
                pos = pos - _itemHeights[(int)EItemType.CONTENT];
                _itemBaseInfos[idx].bottom = pos;

                idx++;
            }

            // Flips the negative bottom into a positive height, adding paddingBottom.
            _totalHeight = -(pos - paddingBottom);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);

            _viewportHeight = _svRootRT.rect.height;
            // The maximum of a single value is that item height, so the cushion is one row plus
            // two spacings.
            _viewportCushion = Mathf.Max(new float[] {   _itemHeights[(int)EItemType.CONTENT]})   + spacing * 2;

            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1;

            return true;
        }

        /// <summary>
        /// Prepares the slots.
        /// </summary>
        private void PrepareSlots()
        {
            // In most cases we only need a bit more slots than what can fill up the view-port.
            float viewportHeightWithCushion = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2;

            int totalItems = itemCount;
            float itemsInViewPort = viewportHeightWithCushion / _itemHeights[(int)EItemType.CONTENT];
            // Enough slots to cover the viewport and the cushion on both sides, plus one, never
            // more than there are items.
            int contentCount = Mathf.Min((int)itemsInViewPort + 1, totalItems);

            contentPool.prepareSlots(contentCount);
        }

        /// <summary>
        /// Create or revert the item with the specified index, including all its siblings.
        /// </summary>
        /// <param name="nIdx">N index.</param>
        protected override Transform _useItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return null;
            }

            Transform tf = null;

            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                DonotWinkRankContentBar rcBar = contentPool.getSlot();

                rcBar.uniIdx = nIdx;

                // Kept so _restoreItem can return this bar to the pool.
                itemDataInfos[nIdx].rcBar = rcBar;

                tf = rcBar.trans;

                rcBar.obj.SetActive(true);
                // Rows map one-to-one onto gameBoardItems, so the row index is also the list
                // index.
                rcBar.RefreshContent(gameBoardItems[nIdx]);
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
                contentPool.restoreSlot(itemDataInfos[nIdx].rcBar);
                // Cleared so the row no longer references a bar that may now display another rank.
                itemDataInfos[nIdx].rcBar = null;
            }
        }

        /// <summary>
        /// Internals the clear.
        /// </summary>
        private void InternalClear()
        {
            RestoreAllSlots();

            itemCount = 0;
            _endIdx = _beginIdx = 0;
        }

        /// <summary>
        /// Restores all slots.
        /// </summary>
        private void RestoreAllSlots()
        {
            contentPool.restoreAllSlots();
        }

        /// <summary>
        /// The items data information.
        /// </summary>
        private struct ItemDataInfo
        {
            public DonotWinkRankContentBar rcBar;
        }
    }
}
