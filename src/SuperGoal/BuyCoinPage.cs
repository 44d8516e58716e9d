/*
 * Shows a not-enough-coins prompt that offers up to four coin packs and starts a store purchase
 * when one is tapped. On entry it copies DRAROVOStorePageManager's merchant items into a map keyed
 * by ItemID. It then keeps only discount packs whose Coins exceed the manager's NeededCoin and
 * clones one BuyCoinItem per pack, pairing each pack with its merchant item. Closing plays two
 * close tweens and pops the page once the longer one has finished; onExit then resets the
 * manager's quick-buy, paying and needed-coin state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class BuyCoinPage : BasePage
    {
        #region 页面变量
        private List<MerchantInventoryItem> merchantItems = new List<MerchantInventoryItem>();
        private List<DiscountItem> discountItems = new List<DiscountItem>();
        private Dictionary<string, MerchantInventoryItem> merchantMap = new Dictionary<string, MerchantInventoryItem>();
        private MerchantInventoryItem merchantItem;
        private GameObject buyItemTmp;
        private GameObject itemContainer;
        private DOTweenAnimation pageBGAnim=null;
        private DOTweenAnimation pageScaleAnim = null;
        private float delay = 0.3f;
        /// <summary>
        /// This counts the packs that passed the coin filter. It accumulates during entry, so
        /// onExit resets it to zero.
        /// </summary>
        private int itemCount = 0;
        #endregion

        #region 页面函数
        public override void onInit()
        {
            RegClickEvent("onClose", OnClose, 2);
            RegPageEvent("closePage", ClosePage);
        }

        public override void onEnter()
        {
            // The tween lookup runs first so that delay is known before any close request arrives.
            InitializeObjects();
            InitializeObjs();
            InitializeUIElems();
        }

        public override void onExit()
        {
            itemCount = 0;
            MgrSingleton<DRAROVOStorePageManager>.instance.QuickBuyCoin = false;
            MgrSingleton<DRAROVOStorePageManager>.instance.isPayIng = false;
            MgrSingleton<DRAROVOStorePageManager>.instance.NeededCoin = 0;
            UnRegClickAllEvent();
            UnRegPageAllEvent();
            base.onExit();
        }

        private void InitializeObjs()
        {
            buyItemTmp = getVarNode("BuyCoinItem");
           
            itemContainer = getVarNode("ContentContainer");
            getVar<Text>("SettingTitle").text = LanguageController.GetString("@PromptTitle");
            getVar<Text>("buyCoinPrompt").text = LanguageController.GetString("@InsufficientFunds");
            getVar<Text>("buyCoinHint").text = LanguageController.GetString("@coinNotEnoughHint");
        }

        private void InitializeObjects()
        {
            DOTweenAnimation[] PromptCoinAnim = getVarNode("PromptContainer").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < PromptCoinAnim.Length; ++i)
            {
                if (PromptCoinAnim[i].id == "closecolor")
                {
                    pageBGAnim = PromptCoinAnim[i];
                    // The close wait becomes the longer of the two close tweens' duration plus
                    // delay: 0.2 + 0.1 on "closecolor" and 0.4 + 0 on "closescale" give 0.4. The
                    // first match replaces the 0.3 default even when it is shorter, and only the
                    // second can raise it.
                    delay = PromptCoinAnim[i].duration + PromptCoinAnim[i].delay;
                }
            }

            DOTweenAnimation[] MainCoinAnim = getVarNode("BG1").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < MainCoinAnim.Length; ++i)
            {
                if (MainCoinAnim[i].id == "closescale")
                {
                    pageScaleAnim = MainCoinAnim[i];
                    if((MainCoinAnim[i].duration + MainCoinAnim[i].delay) > delay)
                    {
                        delay = MainCoinAnim[i].duration + MainCoinAnim[i].delay;
                    }
                }
            }
        }

        private void InitializeUIElems()
        {

            if (MgrSingleton<DRAROVOStorePageManager>.instance.MerchantInventoryItemList != null)
            {
                merchantItems.Clear();
                merchantItems.AddRange(MgrSingleton<DRAROVOStorePageManager>.instance.MerchantInventoryItemList);
                merchantMap.Clear();
                foreach (var item in merchantItems)
                {
                    // Dictionary.Add throws on a repeated ItemID, so the manager's list must hold
                    // unique IDs.
                    merchantMap.Add(item.ItemID, item);
                }
            }
            if (MgrSingleton<DRAROVOStorePageManager>.instance.DiscountItemList != null)
            {
                discountItems.Clear();
                // Ascending order puts the smallest qualifying pack first, and the loop below
                // highlights that pack.
                List<DiscountItem> sortedItems = MgrSingleton<DRAROVOStorePageManager>.instance.DiscountItemList.OrderBy(c=>c.Coins).ToList();
                foreach(DiscountItem item in sortedItems)
                {
                    // The test is strictly greater: with NeededCoin 150 and packs of 100, 150, 200
                    // and 500 coins, only 200 and 500 are offered.
                    if (item.Coins > MgrSingleton<DRAROVOStorePageManager>.instance.NeededCoin)
                    {
                        discountItems.Add(item);
                        itemCount++;
                    }
                }

            }

            if (itemCount > 4)
                itemCount = 4;

            for (int i = 0; i < itemCount; i++)
            {
                var discountItem = discountItems[i];
                GameObject itemObj = UnityEngine.Object.Instantiate(buyItemTmp);
                itemObj.SetActive(true);
                common.addToParent(itemObj.transform, itemContainer.transform);
                BuyCoinItem coinItem = itemObj.GetComponent<BuyCoinItem>();
                // Each shown pack's MerchantItemID must be a key in merchantMap, or the indexer
                // throws KeyNotFoundException.
                coinItem.setData(merchantMap[discountItem.MerchantItemID], discountItem);
                coinItem.SetHighLight(i == 0);
                coinItem.ClickCallback = OnClickCoinItem;
            }
        }

        private void OnClickCoinItem(MerchantInventoryItem item)
        {
            CustomDebug.DebugLogFormat("{0} {1} {2} {3} {4}", item.ItemID, item.ItemDescription, item.MerchantType, item.Price, item.Points);
            BuyItem(item.ItemID);
        }

        private void BuyItem(string itemId)
        {
            // isPayIng is set before the purchase starts and is cleared again in onExit.
            // StoreInventory.BuyItem then hands the item ID to the Soomla store.
            MgrSingleton<DRAROVOStorePageManager>.instance.isPayIng = true;
            MgrSingleton<StorePageManager>.instance.MakeOperationID(itemId);
            MgrSingleton<StorePageManager>.instance.sendMerchantOperationLog(1);
            StoreInventory.BuyItem(itemId);
        }

        private void OnClose()
        {
            DoClosePage();
        }

        void ClosePage(object[] args)
        {
            DoClosePage();
        }

        void DoClosePage()
        {
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        IEnumerator DelayExec()
        {
            // Waiting for the close tweens before popping lets them finish on screen.
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
        #endregion

    } // endl class
}
