/*
 * Drives a mission list on top of ScrollviewAutoController. PushData appends missions, and refresh
 * then computes a fixed-height slot for each mission, pre-creates enough pooled rows to cover the
 * viewport plus its cushion, scrolls to the top and places the first rows. After that, the base
 * class calls _useItem and _restoreItem as scrolling moves the visible window, binding and
 * returning pooled DailyMissionContent rows. Because PushData appends, clearData is needed to
 * replace the list rather than extend it.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DailyMissionSVController : ScrollviewAutoController
    {
        /// <summary>
        /// Created in Awake from the first element proto, with the container as parent. It hands
        /// out and takes back DailyMissionContent rows.
        /// </summary>
        private SVItemPool<DailyMissionContent> _contentPool = null;

        private int _itemCount;

        private struct ItemDataInfo
        {
            public DailyMissionContent content;
            public Mission mission;
            public bool isDailyMission;
        }
        /// <summary>
        /// Indexed in parallel with _itemBaseInfos. Each entry holds the mission and the row
        /// currently bound to it, which is null while the item is off screen.
        /// </summary>
        private ItemDataInfo[] _itemDataInfos;

        private class DailyMissionInfo
        {
            public List<Mission> couponList = new List<Mission>();
            public bool isDailyMission;
        }

        /// <summary>
        /// Holds every pushed mission. The isDailyMission flag applies to the whole list, and the
        /// last PushData call sets it.
        /// </summary>
        DailyMissionInfo info = new DailyMissionInfo();

        protected override void Awake()
        {
            base.Awake();
            _contentPool = new SVItemPool<DailyMissionContent>(elementProtos[0].gameObject, _containerRT);
        }


        public override void clearData()
        {
            info.couponList.Clear();
            // Mission data is cleared first, then every pooled row is returned and the index
            // window is reset.
            _internalClear();
        }


        public void PushData(List<Mission> list, bool isDaily = true)
        {
            info.couponList.AddRange(list);
            info.isDailyMission = isDaily;
            // Kept equal to the list length; _initParams uses it to size both info arrays.
            _itemCount = info.couponList.Count;
        }

        public override void refresh()
        {
            if (_initParams())
            {
                _prepareSlots();
                _scrollToBegin();
                // Passing true lays items out from index 0 down past the viewport and its cushion.
                _updateItems(true); // 按当前容器状态，初始化前规定数量的Items
            }
        }

        private bool _initParams()
        {
            // _canUpdate is lowered first so scroll callbacks during the reset do nothing. It
            // stays false for an empty list, so no rows are placed.
            _canUpdate = false;

            // 设置初始参数
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);

            // 根据业务逻辑获取数量
            if (info.couponList.Count == 0)
            {
                return false;
            }
            _canUpdate = true;
            // The width only grows: it is at least the proto width and never shrinks below an
            // earlier value.
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[0].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            // 使用prefab原有的item高度初始化各item的上下边界
            float curPosY = spacing - paddingTop;
            _itemBaseInfos = new ItemBaseInfo[_itemCount];
            _itemDataInfos = new ItemDataInfo[_itemCount];
            int itemIdx = 0;
            // curPosY starts at spacing minus paddingTop and each item subtracts spacing first, so
            // the first top is -paddingTop. With paddingTop 10, spacing 5 and height 100, the
            // first item spans -10 to -110 and the second -115 to -215.
            for (int i = 0; i < info.couponList.Count; i++)
            {
                _itemBaseInfos[itemIdx].uniIdx = itemIdx;
                _itemBaseInfos[itemIdx].type = EItemType.CONTENT;
                _itemBaseInfos[itemIdx].height = _itemHeights[0];
                curPosY -= spacing;
                _itemBaseInfos[itemIdx].top = curPosY;
                curPosY -= _itemHeights[0];
                _itemBaseInfos[itemIdx].bottom = curPosY;
                _itemDataInfos[itemIdx].mission = info.couponList[i];
                _itemDataInfos[itemIdx].isDailyMission = info.isDailyMission;
                itemIdx++;
            }
            // Continuing that example with paddingBottom 10, the total height is -(-215 - 10) =
            // 225.
            _totalHeight = -(curPosY - paddingBottom);

            // 根据actualHeight 设置 cs 的大小
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);

            // 设置容器参数
            _viewportHeight = _svRootRT.rect.height;
            // The cushion is one item height plus two spacings, for example 100 + 2 × 5 = 110.
            _viewportCushion = _itemHeights[0] * 1 + spacing * 2;
            _scrollRange = _totalHeight - _viewportHeight;
            // A normalized position of 1 is the top of the list, which matches _scrollToBegin in
            // refresh.
            _curScrollPos = 1;

            return true;
        }

        /// <summary>
        /// 准备槽
        /// </summary>
        private void _prepareSlots()
        {
            // The space to cover is the viewport minus the paddings, plus one spacing and a
            // cushion on each side. With viewport 500, paddings 10 and 10, spacing 5 and cushion
            // 110, that is 705; 705 / 100 = 7.05, which gives 8 slots, capped at the item count.
            float actualNeedSpace = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2;
            int listItemTotal = _itemCount;

            float maxCoverUnitCount = actualNeedSpace / _itemHeights[0];
            int maxCoverContentCount = Mathf.Min((int)maxCoverUnitCount + 1, listItemTotal);

            _contentPool.prepareSlots(maxCoverContentCount);
        }

        protected override Transform _useItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
                return null;

            Transform t = null;
            // 根据类型获取Transform
            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                var content = _contentPool.getSlot();
                // uniIdx is set before RefreshContent because the row uses it to decide whether
                // its move animation stays enabled.
                content.uniIdx = nIdx;
                _itemDataInfos[nIdx].content = content;
                t = content.trans;
                content.obj.SetActive(true);
                content.RefreshContent(_itemDataInfos[nIdx].mission, _itemDataInfos[nIdx].isDailyMission);
            }
            return t;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
                return;

            if (_itemBaseInfos[nIdx].type == EItemType.CONTENT)
            {
                // The bound row goes back to the pool and the reference is dropped, so a later
                // _useItem for this index takes a fresh slot.
                _contentPool.restoreSlot(_itemDataInfos[nIdx].content);
                _itemDataInfos[nIdx].content = null;
            }
        }



        private void _internalClear()
        {
            _restoreAllSlots();
            _itemCount = 0;
            // Resetting both window indices means the next refresh starts placing items from index
            // 0.
            _beginIdx = _endIdx = 0;
        }

        private void _restoreAllSlots()
        {
            _contentPool.restoreAllSlots();
        }
    }
}
