/*
 * Shows the player's tournament records as a scrolling list that builds rows only near the
 * viewport, using TournamentTransactionContent rows taken from a pool. PushData adds tournaments
 * and records the batch size. refresh lays out every row, captures each row's tournament, sizes
 * the container and pool, and fills the first visible rows. The _useItem and _restoreItem
 * overrides take and return pooled rows by index. clearData empties the list and returns all rows.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using XLua;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;

namespace SuperGoal
{
    /// <summary>
    /// 交易记录SV
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TournamentTransactionSVController : ScrollviewAutoController
    {
        /// <summary>
        /// Created in Awake from the CONTENT prototype. refresh and clearData both use it, so they
        /// need Awake to have run first.
        /// </summary>
        private SVItemPool<TournamentTransactionContent> _contentPool = null;

        private TournamentTransactionInfo infos = new TournamentTransactionInfo();

        private Dictionary<string, int> _mapRankingToIdx = new Dictionary<string, int>();  //比赛记录字典

        private int _itemCount;

        /// <summary>
        /// Holds, per row, the tournament captured during layout and the pooled row now showing it.
        /// The row reference is null while that row is off screen.
        /// </summary>
        private ItemDataInfo[] _itemDataInfos;

        protected override void Awake()
        {
            base.Awake();
            _contentPool = new SVItemPool<TournamentTransactionContent>(elementProtos[(int)EItemType.CONTENT].gameObject, _containerRT);
        }

        public override void clearData()
        {
            // The list is created with the object and never replaced here, so it is cleared
            // without a null check.
            infos.tournamentList.Clear();

            _internalClear();
        }

        struct ItemDataInfo
        {
            public TournamentTransactionContent content;

            public Tournament tournamentData;
        };

        /// <summary>
        /// 压入交易记录数据
        /// </summary>
        public void PushData(List<Tournament> list)
        {
            // Appends rather than replaces, while _itemCount takes only this batch's size. Pushing
            // 3 and then 2 without clearData gives a list of 5 but row arrays of 2, so clearData
            // must come before each push.
            infos.tournamentList.AddRange(list);
            _itemCount = list.Count;
        }

        public override void refresh()
        {
            if (!_initParams()) {
                return;
            }

            _prepareSlots();
            _scrollToBegin();
            _updateItems(true, 0);
        }

        private bool _initParams()
        {
            _canUpdate = false;
            _containerRT.SetSizeWithCurrentAnchors(UnityEngine.RectTransform.Axis.Vertical, 0);
            // An empty list collapses the container, disables updates and skips all further setup.
            if (infos.tournamentList.Count == 0) {
                return false;
            }

            _canUpdate = true;
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[(int)EItemType.CONTENT].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(UnityEngine.RectTransform.Axis.Horizontal, _totalWidth);

            // Rows go downward with negative y. With spacing 10, paddingTop 20 and row height 100,
            // rows span -20 to -120 and -130 to -230, and paddingBottom 20 gives _totalHeight 250.
            float curHeight = spacing - paddingTop;
            int index;

            this._itemBaseInfos = new ItemBaseInfo[_itemCount];
            this._itemDataInfos = new ItemDataInfo[_itemCount];

            index = 0;
            for (int i = 0; i < infos.tournamentList.Count; ++i) {
                this._itemBaseInfos[index].uniIdx = index;
                this._itemBaseInfos[index].type = EItemType.CONTENT;
                this._itemBaseInfos[index].height = _itemHeights[(int)EItemType.CONTENT];
                curHeight -= spacing;
                this._itemBaseInfos[index].top = curHeight;
                curHeight -= _itemHeights[(int)EItemType.CONTENT];
                this._itemBaseInfos[index].bottom = curHeight;

                // The tournament is captured here, so _useItem reads each row's data from
                // _itemDataInfos rather than from the list.
                _itemDataInfos[index].tournamentData = infos.tournamentList[i];

                ++index;
            }

            _totalHeight = -(curHeight - paddingBottom);

            _containerRT.SetSizeWithCurrentAnchors(UnityEngine.RectTransform.Axis.Vertical, _totalHeight);

            _viewportHeight = _svRootRT.rect.height;
            _viewportCushion = Mathf.Max(_itemHeights[(int)EItemType.CONTENT]) + spacing * 2;//预加载一定数量的item达到无缝效果，数量是元素的高度超过viewPort的高度的一定倍数
            // This comes out negative when every row fits within the viewport.
            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1;

            return true;
        }

        private void _prepareSlots()
        {
            // The slot count covers the viewport plus a cushion on each side. With viewport 600,
            // paddings of 20, spacing 10 and row height 100, the cushion is 120 and 810 / 100 =
            // 8.1, giving 9 slots, or fewer when there are fewer tournaments.
            var height = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2;
            var itemNum = _itemCount;

            var height1 = height / _itemHeights[(int)EItemType.CONTENT];
            var nSlotNum = Mathf.Min((int)height1 + 1, itemNum);

            _contentPool.prepareSlots(nSlotNum);
        }

        protected override Transform _useItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length) {
                return null;
            }

            Transform trans = null;
            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                TournamentTransactionContent slot = _contentPool.getSlot();
                slot.uniIdx = nIdx;
                slot.tournamentData = _itemDataInfos[nIdx].tournamentData;
                // Recorded so that _restoreItem returns this exact row to the pool.
                _itemDataInfos[nIdx].content = slot;
                trans = slot.trans;

                slot.obj.SetActive(true);
                slot.RefershContent(_itemDataInfos[nIdx].tournamentData);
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
                _contentPool.restoreSlot(_itemDataInfos[nIdx].content);
                // Clearing the reference marks the row as off screen until _useItem assigns it a
                // new slot.
                _itemDataInfos[nIdx].content = null;
            }
        }

        private void _internalClear()
        {
            _restoreAllSlots();
            _mapRankingToIdx.Clear();
            // Resets the visible range so that no row counts as shown after clearing.
            _endIdx = _beginIdx = 0;
            _itemCount = 0;
        }

        private void _restoreAllSlots()
        {
            _contentPool.restoreAllSlots();
        }
        /// <summary>
        /// 交易记录内部数据结构
        /// </summary>
        private class TournamentTransactionInfo
        {
            public List<Tournament> tournamentList = new List<Tournament>();
        }
    }
}
