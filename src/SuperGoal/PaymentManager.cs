using System.Collections.Generic;
using Soomla.Store;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Connects the billing library (Soomla) to the store code: the catalogue is built from the store
    /// data (PaymentAssets), a paid purchase goes to StorePageManager.HandleMarketPurchase (which
    /// sends the receipt to the server), and an unpaid one closes the pages' loading state
    /// ("PopLoadingPage" on StorePage and PromotionPage). Set up once, before the first purchase
    /// (StorePageManager.MakeOperationID).
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class PaymentManager : MgrSingleton<PaymentManager>
    {
        private bool isInitialized;

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        public void Initialize()
        {
            if (isInitialized)
            {
                return;
            }
            isInitialized = true;
            SoomlaStore.Initialize(new PaymentAssets());
            StoreEvents.OnMarketPurchase += OnMarketPurchase;
            StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
        }

        /// <summary>
        /// The store's events are static: a destroyed manager (a new scene in the same process) lets go of them.
        /// </summary>
        private void OnDestroy()
        {
            StoreEvents.OnMarketPurchase -= OnMarketPurchase;
            StoreEvents.OnMarketPurchaseCancelled -= OnMarketPurchaseCancelled;
        }

        private void OnMarketPurchase(PurchasableVirtualItem item, string payload, Dictionary<string, string> extra)
        {
            CustomDebug.DebugLogFormat("[PaymentManager] purchase paid: {0}", item.ItemId);
            MgrSingleton<StorePageManager>.instance.HandleMarketPurchase(item, payload, extra ?? new Dictionary<string, string>());
        }

        /// <summary>
        /// Nothing was paid: the purchase flags are cleared and the pages that wait on the purchase
        /// are told to stop waiting.
        /// </summary>
        private void OnMarketPurchaseCancelled(PurchasableVirtualItem item)
        {
            CustomDebug.DebugLogFormat("[PaymentManager] purchase cancelled: {0}", item != null ? item.ItemId : string.Empty);
            MgrSingleton<DRAROVOStorePageManager>.instance.isPayIng = false;
            MgrSingleton<PageManager>.instance.sendPageMessage("StorePage", "PopLoadingPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "PopLoadingPage");
        }
    }
}
