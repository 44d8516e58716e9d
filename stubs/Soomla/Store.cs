// Stand-in for the Soomla Store billing library (not rebuilt): every purchase is answered unpaid, as cancelled.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
    /// <summary>
    /// The catalogue a game hands to SoomlaStore.Initialize.
    /// </summary>
    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public abstract class PurchaseType
    {
    }

    /// <summary>
    /// Bought with real money in the platform's market, under the market's product id.
    /// </summary>
    public class PurchaseWithMarket : PurchaseType
    {
        public PurchaseWithMarket(string productId, double price)
        {
            ProductId = productId;
            Price = price;
        }

        public string ProductId { get; private set; }
        public double Price { get; private set; }
    }

    public abstract class PurchasableVirtualItem
    {
        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
        {
            Name = name;
            Description = description;
            ItemId = itemId;
            PurchaseType = purchaseType;
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public string ItemId { get; private set; }
        public PurchaseType PurchaseType { get; private set; }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }

    /// <summary>
    /// A good that can be bought any number of times.
    /// </summary>
    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }

    public class VirtualCurrency
    {
    }

    public class VirtualCurrencyPack
    {
    }

    public class VirtualCategory
    {
    }

    /// <summary>
    /// The store's events. They are raised on the engine's main loop.
    /// </summary>
    public static class StoreEvents
    {
        /// <summary>A purchase was paid: the item, the payload and the market's receipt fields.</summary>
        public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;

        /// <summary>A purchase ended unpaid.</summary>
        public static event Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;

        internal static void RaiseMarketPurchase(PurchasableVirtualItem item, string payload, Dictionary<string, string> extra)
        {
            var handler = OnMarketPurchase;
            if (handler != null)
                handler(item, payload, extra);
        }

        internal static void RaiseMarketPurchaseCancelled(PurchasableVirtualItem item)
        {
            var handler = OnMarketPurchaseCancelled;
            if (handler != null)
                handler(item);
        }
    }

    public static class SoomlaStore
    {
        private static readonly Dictionary<string, PurchasableVirtualItem> items = new Dictionary<string, PurchasableVirtualItem>();

        /// <summary>
        /// Takes the catalogue's goods, so that purchases name the game's own items.
        /// </summary>
        public static void Initialize(IStoreAssets storeAssets)
        {
            items.Clear();
            var goods = storeAssets.GetGoods();
            if (goods == null)
                return;
            foreach (var good in goods)
            {
                if (good != null)
                    items[good.ItemId] = good;
            }
        }

        internal static PurchasableVirtualItem GetItem(string itemId)
        {
            PurchasableVirtualItem item;
            if (items.TryGetValue(itemId, out item))
                return item;
            // An item outside the catalogue is still answered, as the item of that id.
            return new SingleUseVG(itemId, string.Empty, itemId, new PurchaseWithMarket(itemId, 0));
        }

        /// <summary>
        /// For tests only (internal, visible to the test assembly alone, so neither the program nor a Lua script can
        /// reach it): reports the item as paid through StoreEvents.OnMarketPurchase on the next frame, with the given
        /// payload and receipt fields.
        /// </summary>
        internal static void TestReportPurchase(string itemId, string payload, Dictionary<string, string> extra)
        {
            var item = GetItem(itemId);
            var receipt = extra ?? new Dictionary<string, string>();
            EngineHost.Post(() => StoreEvents.RaiseMarketPurchase(item, payload, receipt));
        }
    }

    public static class StoreInventory
    {
        /// <summary>
        /// No payment can be made here: the purchase is answered on the next frame through
        /// StoreEvents.OnMarketPurchaseCancelled.
        /// </summary>
        public static void BuyItem(string itemId)
        {
            var item = SoomlaStore.GetItem(itemId);
            Debug.Log("[Soomla stand-in] BuyItem " + itemId + ": no billing here, the purchase is cancelled");
            EngineHost.Post(() => StoreEvents.RaiseMarketPurchaseCancelled(item));
        }
    }
}
