/*
 * Supplies the Soomla store with its asset definitions through IStoreAssets, building one
 * single-use virtual good for each entry of LanguageController.StoreData and reporting no
 * currencies, currency packs or categories. GetGoods only converts makeVGList's list to an array,
 * so StoreData has to be loaded before the store asks for goods, and an empty StoreData gives no
 * goods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boilerplate.Scripts.General;
using Soomla.Store;
using Soomla;
using SuperGoal;
using XLua;


namespace SuperGoal
{
[Hotfix]
public class PaymentAssets : IStoreAssets
{
    #region IStoreAssets implementation

    public VirtualGood[] GetGoods()
    {
        var goods = makeVGList();

        return goods.ToArray();
    }

    public List<VirtualGood> makeVGList()
    {
        CustomDebug.DebugLog("-------------------------------   GetGoods   ----------------------------------");
        List<VirtualGood> goods = new List<VirtualGood>();

        // Each value must be a Hashtable holding a parseable "price"; otherwise indexing the null
        // itm or Double.Parse throws and the whole list fails.
        foreach (DictionaryEntry pair in LanguageController.StoreData)
        {
            var itm = pair.Value as Hashtable;
            var key = pair.Key as string;
            //Skuadroit
            var androidProductId = itm["androidProductId"] as string;
            //SkuiOS
            var iosProductId = itm["iosProductId"] as string;
            var price = itm["price"] as string;
            var desc = itm["description"] as string;
            // productId ends up as the Android ID; the iOS ID is only logged.
            var productId = iosProductId;
            productId = androidProductId;

            CustomDebug.DebugLogFormat("key:{0}, price:{1}, androidProductId:{2}, iosProductId:{3}, description:{4}", key, price, androidProductId, iosProductId, desc);
            // The entry key serves as both the item ID and its name.
            VirtualGood vgood = new SingleUseVG(key, desc, key,
                new PurchaseWithMarket(productId, Double.Parse(price)));
            goods.Add(vgood);
        }

        return goods;
    }

    /// <summary>
    /// 返回支付信息版本
    /// </summary>
    public int GetVersion()
    {
        return 0;
    }

    public VirtualCurrency[] GetCurrencies()
    {
        return new VirtualCurrency[] { };
    }

    public VirtualCurrencyPack[] GetCurrencyPacks()
    {
        return new VirtualCurrencyPack[] { };
    }

    public VirtualCategory[] GetCategories()
    {
        return new VirtualCategory[] { };
    }

    #endregion

}
}
