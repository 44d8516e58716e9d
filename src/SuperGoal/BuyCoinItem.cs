/*
 * Shows one coin-purchase offer in a store list and reports clicks back to its owner. setData
 * fills the labels from a merchant item and a discount item and stores the merchant item. Clicking
 * the buy button passes that stored item to ClickCallback, if one is set, so setData should run
 * before clicks matter.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class BuyCoinItem : MonoBehaviour
	{
		[SerializeField] private Text normalCoinCount;
		[SerializeField] private Text discountInfo;
		[SerializeField] private Text actualCoinCount;
		[SerializeField] private Text priceTxt;
		[SerializeField] private Button buyCoinBtn;

		[SerializeField] private GameObject itemLightBG;
		[SerializeField] private GameObject discountLightBG;

		private MerchantInventoryItem item;

		public System.Action<MerchantInventoryItem> ClickCallback;

		protected void Start()
		{
			buyCoinBtn.onClick.AddListener(OnClick);
		}

		protected void OnClick()
		{
			if (ClickCallback != null)
			{
				ClickCallback(item);
			}
		}

		public void setData(MerchantInventoryItem merchantItem, DiscountItem discountItem)
		{
			// Casting to int drops any fraction before the thousands grouping, so a points value
			// of 12500.7 shows as 12,500.
			normalCoinCount.text = ((int)merchantItem.Points).ToString("#,##0");
			discountInfo.text = discountItem.Description;
			actualCoinCount.text = ((int)discountItem.Coins).ToString("#,##0");

			priceTxt.text = LanguageController.GetStoreData(merchantItem.ItemID);
			item = merchantItem;
		}


		public void SetHighLight(bool highLight)
		{
			itemLightBG.SetActive(highLight);
			discountLightBG.SetActive(highLight);
		}
	}
}
