/*
 * Keeps store data from two server responses and chooses which store page to show.
 * UpdateGetDiscoun saves the discount list, then asks StorePageManager to request merchant
 * inventory. UpdateGetMerchantInventoryResponse saves the inventory sorted by price. Depending on
 * QuickBuyCoin, isPayIng and the store-page flag, it then opens BuyCoinPage, refreshes an open
 * StorePage, or opens StorePage. MakeDiscountItemArray can run only once both lists are set, and
 * matches discounts to the sorted inventory by index.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SuperGoal;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DRAROVOStorePageManager : MgrSingleton<DRAROVOStorePageManager>
    {
        /// <summary>
        /// Set only through IsInStorePage; read to choose between refreshing StorePage and creating
        /// it.
        /// </summary>
        bool isInStorePage;
        public bool IsInStorePage
        {
            set
            {
                isInStorePage = value;
            }
        }
        public bool isPayIng = false;
        public bool QuickBuyCoin = false;
        public double NeededCoin = 0;
        List<MerchantInventoryItem> merchantInventoryItemList = null;
        public List<MerchantInventoryItem> MerchantInventoryItemList
        {
            get
            {
                return merchantInventoryItemList;
            }
        }
        List<DiscountItem> discountItemList = null;
        public List<DiscountItem> DiscountItemList
        {
            get
            {
                return discountItemList;
            }
        }

        /// <summary>
        /// Runs parallel to merchantInventoryItemList: entry i is the discount for inventory item
        /// i, or null when none matches.
        /// </summary>
        public DiscountItem[] discountItemArray = null;
        //all merchant inventory item list
        public void UpdateGetMerchantInventoryResponse(GetMerchantInventoryResponse response)
        {
            merchantInventoryItemList = new List<MerchantInventoryItem>();
            // Sorted by Price ascending, so prices 5, 1, 3 are stored as 1, 3, 5;
            // discountItemArray indices follow this order.
            merchantInventoryItemList.AddRange(response.Items.OrderBy(t=>t.Price).ToList());
            CustomDebug.DebugLogFormat("[DRAROVOStorePageManager] QuickBuyCoin = {0} isPayIng = {1} isInStorePage = {2}", QuickBuyCoin, isPayIng, isInStorePage);

            if (QuickBuyCoin)
            {
                // QuickBuyCoin is true here, so this passes only when isPayIng is false.
                if (!isPayIng || !QuickBuyCoin)
                {
                    isPayIng = false;
                    PageManager.instance.CreatePageByPrefab<BuyCoinPage>("BuyCoinPage", false, true);
                    PageManager.instance.pushPage("BuyCoinPage");
                }
            }
            else
            {
                // While paying with the store open, the page only reloads its data; otherwise
                // isPayIng is cleared and StorePage is created if not shown.
                if (isPayIng && isInStorePage)
                {
                    CustomDebug.DebugLog("pay success!!  refresh StorePage Data");
                    PageManager.instance.sendPageMessage("StorePage", "RefreshStoreData");
                }
                else
                {
                    isPayIng = false;
                    if (!isInStorePage)
                    {
                        PageManager.instance.CreatePageByPrefab<StorePage>("StorePage", true, true);
                        PageManager.instance.pushPage("StorePage");
                    }
                }
            }
        }

        public void UpdateGetDiscoun(GetDiscounResponse response)
        {
            discountItemList = new List<DiscountItem>();
            discountItemList.AddRange(response.List.List);
            StorePageManager.instance.RequestGetMerchantInventory();
        }

        /// <summary>
        /// Linear scan returning the first discount whose MerchantItemID equals itemID;
        /// discountItemList must already be set by UpdateGetDiscoun.
        /// </summary>
        DiscountItem findDiscountItemList(string itemID)
        {
            for (int i = 0; i < discountItemList.Count; i++)
            {
                if (discountItemList[i].MerchantItemID == itemID)
                {
                    return discountItemList[i];
                }
            }
            return null;
        }

        public void MakeDiscountItemArray()
        {
            // Needs merchantInventoryItemList set first; the array is rebuilt on each call.
            discountItemArray = new DiscountItem[merchantInventoryItemList.Count];
            for (int i = 0; i < merchantInventoryItemList.Count; i++)
            {
                discountItemArray[i] = findDiscountItemList(merchantInventoryItemList[i].ItemID);
            }
        }
        
    }
}
