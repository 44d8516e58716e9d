using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The "my redemptions" list of RedeemMailPage: one MyRedeemContentBar row per redeemed gift
    /// card (NewRedeemedCoupon), in the order given. MyRedeemSVControllerDiamend lists the coupons
    /// obtained with diamonds with the same rows.
    /// </summary>
    [Hotfix]
    public class MyRedeemSVController : ScrollviewAutoController
    {
        SVItemPool<MyRedeemContentBar> contentPool;
        /// <summary>
        /// Each entry is a NewRedeemedCoupon or an ObtainedCoupon; the row shows either.
        /// </summary>
        protected List<object> coupons = new List<object>();
        private ItemDataInfo[] itemDataInfos;
        private int itemCount;

        protected override void Awake()
        {
            base.Awake();
            contentPool = new SVItemPool<MyRedeemContentBar>(elementProtos[(int)EItemType.CONTENT].gameObject, _containerRT);
        }

        public override void clearData()
        {
            coupons.Clear();
            InternalClear();
        }

        /// <summary>
        /// Appends the redeemed gift cards; a null list adds nothing.
        /// </summary>
        public void PushData(List<NewRedeemedCoupon> list)
        {
            if (list != null)
            {
                foreach (var coupon in list)
                {
                    coupons.Add(coupon);
                }
            }
            itemCount = coupons.Count;
        }

        protected void SyncCount()
        {
            itemCount = coupons.Count;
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
        /// Lays the rows out from the top: with paddingTop 10, spacing 5 and height 100, the first
        /// row spans -10..-110. An empty list leaves a zero-height container that does not update.
        /// </summary>
        private bool InitParams()
        {
            _canUpdate = false;
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0);

            if (itemCount <= 0) return false;

            _canUpdate = true;
            _totalWidth = Mathf.Max(_totalWidth, elementProtos[(int)EItemType.CONTENT].rect.width);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _totalWidth);

            float offset = spacing - paddingTop;
            _itemBaseInfos = new ItemBaseInfo[itemCount];
            itemDataInfos = new ItemDataInfo[itemCount];

            for (int i = 0; i < itemCount; i++)
            {
                _itemBaseInfos[i].uniIdx = i;
                _itemBaseInfos[i].type = EItemType.CONTENT;
                _itemBaseInfos[i].height = _itemHeights[(int)EItemType.CONTENT];
                offset -= spacing;
                _itemBaseInfos[i].top = offset;
                offset -= _itemHeights[(int)EItemType.CONTENT];
                _itemBaseInfos[i].bottom = offset;
            }

            _totalHeight = -(offset - paddingBottom);
            _containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _totalHeight);
            _viewportHeight = _svRootRT.rect.height;
            _viewportCushion = _itemHeights[(int)EItemType.CONTENT] + spacing * 2;
            _scrollRange = _totalHeight - _viewportHeight;
            _curScrollPos = 1f;
            return true;
        }

        /// <summary>
        /// One slot more than the rows that fit in the viewport plus two cushions, never more than
        /// the rows.
        /// </summary>
        private void PrepareSlots()
        {
            float viewPortUsableH = _viewportHeight - paddingTop - paddingBottom + spacing + _viewportCushion * 2f;
            float slotsHElement = viewPortUsableH / _itemHeights[(int)EItemType.CONTENT];
            int requiredSlots = Mathf.Min((int)slotsHElement + 1, itemCount);
            contentPool.prepareSlots(requiredSlots);
        }

        protected override Transform _useItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return null;
            }

            MyRedeemContentBar cmp = contentPool.getSlot();
            cmp.uniIdx = nIdx;
            itemDataInfos[nIdx].rcBar = cmp;
            cmp.obj.SetActive(true);

            NewRedeemedCoupon redeemed = coupons[nIdx] as NewRedeemedCoupon;
            if (redeemed != null)
            {
                cmp.RefreshContent(redeemed);
            }
            else
            {
                cmp.RefreshContent((ObtainedCoupon)coupons[nIdx]);
            }
            return cmp.trans;
        }

        protected override void _restoreItem(int nIdx)
        {
            if (nIdx < 0 || nIdx >= _itemBaseInfos.Length)
            {
                return;
            }

            if (itemDataInfos[nIdx].rcBar != null)
            {
                contentPool.restoreSlot(itemDataInfos[nIdx].rcBar);
                itemDataInfos[nIdx].rcBar = null;
            }
        }

        private void InternalClear()
        {
            contentPool.restoreAllSlots();
            itemCount = 0;
            _beginIdx = _endIdx = 0;
        }

        private struct ItemDataInfo
        {
            public MyRedeemContentBar rcBar;
        }
    }
}
