/*
 * Shows one purchasable coin pack. setData with a discount fills the labels from a
 * MerchantInventoryItem, adding the player's VIP recharge benefit and any discount percent to work
 * out the coins actually granted. A time-limited discount also registers onExecute with the
 * PageMonoMgr interval timer so the countdown label is redrawn each second, and OnDisable
 * unregisters it. Clicking the buy button hands the stored item to whatever buttonCB the owner
 * assigned.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace SuperGoal
{
    public class PayItem : MonoBehaviour
    {
        public Text practicalCoins;
        public Text defaultCoins;
        public Text discountValue;
        public Text money;
        public Text vipExp;
        public GameObject popular;
        public Image icon;
        public Button onMoneyButtton;
        public Text countDownTxt;
        public GameObject countDown;
        bool isExcute = false;
    
        /// <summary>
        /// Set by the owning list; it is invoked with the current item on click and skipped when
        /// null.
        /// </summary>
        public Action<MerchantInventoryItem> buttonCB;

        private MerchantInventoryItem itemData;
        private DiscountItem discountItem;

        // Start is called before the first frame update
        void Start()
        {
            onMoneyButtton.onClick.AddListener(OnButtonClick);
        }

        private void OnEnable()
        {
        }

        /// <summary>
        /// Does nothing until an item has been assigned, so the one-argument setData only stores
        /// the item and draws nothing.
        /// </summary>
        void initData()
        {
            if (itemData == null)
            {
                return;
            }
            double vipRate = MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount.RechargeBenefit;
            if (discountItem != null)
            {
                //首单优惠
                if (discountItem.Type == DiscountType.DiscountType_FirstCharge)
                {
                    countDown.SetActive(false);
                    popular.SetActive(true);
                    // A first-charge offer drops the VIP benefit, so only the discount percent is
                    // added to the base rate.
                    vipRate = 0;
                }
                else if (discountItem.IsTimeLimit == 1)
                {
                    TimeSpan ts = common.LongToDateTime(discountItem.EndTime) - System.DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
                    // Days are folded into the hour field so the label does not wrap at 24 hours:
                    // 1 day, 3 h, 5 min, 9 s shows as 27:05:09.
                    countDownTxt.text = string.Format("{0}:{1}:{2}", (ts.Days * 24 + ts.Hours).ToString("D2"), ts.Minutes.ToString("D2"), ts.Seconds.ToString("D2"));
                    countDown.SetActive(true);
                    popular.SetActive(true);
                    MgrSingleton<PageMonoMgr>.instance.RegIntervalCall(onExecute, 1.0f);
                    isExcute = true;
                }
                else
                {
                    popular.SetActive(false);
                    countDown.SetActive(false);
                }
            }
            else
            {
                popular.SetActive(false);
                countDown.SetActive(false);
            }

            double discount = 0f;
            if (discountItem != null)
            {
                discount = discountItem.DiscountPercent;
            }
            // Rates are fractions added to 1: a VIP rate of 0.1 plus a discount of 0.2 gives 1.3,
            // shown as x130% because the percent format multiplies by 100, and 1000 points become
            // 1,300 coins.
            double discountRate = (1f + vipRate + discount);
            discountValue.text = "x" + discountRate.ToString("#,##0%");
            double coin = itemData.Points * discountRate;
            practicalCoins.text = coin.ToString("#,##0");
            defaultCoins.text = (itemData.Points).ToString("#,##0");
            money.text = LanguageController.GetStoreData(itemData.ItemID);
            string path = "ui/Redeem/storePage/icon/";
            Sprite iconSprite = DRAROVOResourceManager.LoadAtlas(path + itemData.IconName);
            if (iconSprite != null)
            {
                icon.sprite = iconSprite;
            }
            // Recommended items show the popular badge even when the discount branch above hid it.
            if (itemData.Recommend == 1)
            {
                popular.SetActive(true);
            }

            SetVipExpRate();
        }

        private void SetVipExpRate()
        {
            //金额1倍Vip经验，不参与任何商城/首充折扣活动
            double expRate = (itemData.Price * 100 * 1.0);
            vipExp.text = expRate.ToString("#,##0");
        }

        private void OnDisable()
        {
            MgrSingleton<PageMonoMgr>.instance.UnRegIntervalCall(onExecute);
        }

        public void onExecute()
        {
            if (discountItem == null)
            {
                return;
            }
            // Once the end time has passed, the label is pinned at zero instead of counting into
            // negative values.
            if (common.LongToDateTime(discountItem.EndTime) > System.DateTime.UtcNow)
            {
                TimeSpan ts = common.LongToDateTime(discountItem.EndTime) - System.DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
                countDownTxt.text = string.Format("{0}:{1}:{2}", (ts.Days * 24 + ts.Hours).ToString("D2"), ts.Minutes.ToString("D2"), ts.Seconds.ToString("D2"));
            }
            else
            {
                countDownTxt.text = "00:00:00";
            }
        }

        void OnButtonClick()
        {
            if (buttonCB != null)
            {
                buttonCB(itemData);
            }
        }

        internal void setData(MerchantInventoryItem t)
        {
            itemData = t;
        }

        internal void setData(MerchantInventoryItem t, DiscountItem discountItem)
        {
            itemData = t;
            this.discountItem = discountItem;
            initData();
        }
    }
}
