/*
 * Shows one exchange offer from a promotion: the source prop's amount and name, the target prop's
 * icon and amount, the remaining personal exchange count, and a claim button that depends on the
 * item status. The caller sets exchangeItem and promotionType before onEnter. onEnter caches the
 * controls, hooks the claim click and then fills them. On claim, the source prop is handed to
 * PromotionManager and the exchange is requested by item and promotion ID.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class LimitExchangeContent : BasePage
    {
        #region Fields
        public PromotionExchangeItem exchangeItem;

        /// <summary>
        /// Picks the claim button label. Only Exchange_Prop and Exchange_Coin set one; any other
        /// value leaves the label text as it was.
        /// </summary>
        public PromotionType promotionType;

        PromotionProp sourceProp;

        PromotionProp targetProp;

        GameObject claimButton;
        GameObject claimDisableButton;

        Image rewardImage;
        Text itemNameText;
        Text buttonText;
        Text rewardCountText;
        Text rewardAmountText1;
        Text rewardAmountText2;

        GameObject itemDesc1;
        GameObject itemDesc2;

        #endregion
        #region LifeTimeFunc

        /// <summary>
        /// RefreshContent must come after InitObject, since it writes into the cached controls and
        /// sets sourceProp for OnClaim.
        /// </summary>
        public override void onEnter()
        {
            InitObject();
            InitEvent();
            RefreshContent();
        }


        #endregion

        #region Init
        private void InitObject()
        {
            itemNameText = getVar<Text>("name");
            rewardCountText = getVar<Text>("rewardAmount1");
            rewardAmountText1 = getVar<Text>("amountText1");
            rewardAmountText2 = getVar<Text>("amountText2");
            buttonText = getVar<Text>("claimText");

            claimButton = getVarNode("onClaim");
            claimDisableButton = getVarNode("claimDisable");

            // These are two alternative description layouts. HandleGameObjectDisplay turns exactly
            // one of them on, depending on the language.
            itemDesc1 = getVarNode("GameObject1");
            itemDesc2 = getVarNode("GameObject2");

            rewardImage = getVar<Image>("rewardIcon1");
        }

        private void InitEvent()
        {
            RegClickEvent("onClaim", OnClaim);
        }
        #endregion

        #region OnClick
        void OnClaim()
        {
            // sourceProp is assigned only in RefreshContent, so this depends on onEnter having
            // run. It is stored on the manager before the exchange request goes out.
            MgrSingleton<PromotionManager>.instance.SetPromotionProp(sourceProp);
            MgrSingleton<PromotionManager>.instance.ExchangeItem(exchangeItem.ExchangeItemID, exchangeItem.PromotionID);
            AudioController.Instance.SoundPlay("globalButton", 0.8f, false);
        }


        #endregion
        #region

        void RefreshContent()
        {
            // Both amount texts are filled below whichever layout is active, so switching layouts
            // needs no extra writes.
            HandleGameObjectDisplay();

            sourceProp = exchangeItem.SourceProp;
            targetProp = exchangeItem.TargetProp;
            if (promotionType == PromotionType.Promotion_Type_Exchange_Prop)
            {
                buttonText.text = LanguageController.GetString("@redeemButtonTxt");
            }
            else if (promotionType == PromotionType.Promotion_Type_Exchange_Coin)
            {
                buttonText.text = LanguageController.GetString("@buyTxt");
            }

            // "#,##0" groups thousands, so an amount of 12500 prints as "12,500" (the separator
            // follows the current culture), followed by the prop name.
            rewardAmountText1.text = sourceProp.PropAmount.ToString("#,##0") + " " + sourceProp.PropName;
            rewardAmountText2.text = sourceProp.PropAmount.ToString("#,##0") + " " + sourceProp.PropName;

            // Remaining count = MaxTimesPrivate − PrivateExchangedTimes. For example, 5 allowed
            // and 2 used inserts a highlighted 3 into the description's {0}.
            itemNameText.text = String.Format(exchangeItem.ItemDescription, "<color=#e19820ff>" + (exchangeItem.MaxTimesPrivate - exchangeItem.PrivateExchangedTimes) + "</color>");
            rewardImage.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[targetProp.PropType]);
            // The target amount uses plain ToString, with no digit grouping, unlike the source
            // amounts above.
            rewardCountText.text = targetProp.PropAmount.ToString();

            // A status not listed leaves both buttons unchanged. The disabled label is looked up
            // by key each time instead of from a cached field.
            switch (exchangeItem.Status)
            {
                case PromotionExchangeItemStatus.Promotion_Exchange_ItemStatus_Claimable:
                    claimButton.SetActive(true);
                    claimDisableButton.SetActive(false);
                    break;
                case PromotionExchangeItemStatus.Promotion_Exchange_ItemStatus_TimesOut:
                    claimButton.SetActive(false);
                    claimDisableButton.SetActive(true);
                    // TimesOut and Disabled both show the disabled button but use different
                    // localized keys for its label.
                    getVar<Text>("claimDisableText").text = LanguageController.GetString("@christmasGiftButton");
                    break;
                case PromotionExchangeItemStatus.Promotion_Exchange_ItemStatus_Disabled:
                    claimButton.SetActive(false);
                    claimDisableButton.SetActive(true);
                    getVar<Text>("claimDisableText").text = LanguageController.GetString("@claimUnavailable");
                    break;
            }
        }

        private void HandleGameObjectDisplay()
        {
            // German or Russian selects the second layout; every other language selects the first.
            if (MgrSingleton<LanguageController>.instance.CurrentLanguage == ClientLanguageType.de_DE || MgrSingleton<LanguageController>.instance.currentLanguage == ClientLanguageType.ru_RU)
            {
                itemDesc1.SetActive(false);
                itemDesc2.SetActive(true);
            }
            else
            {
                itemDesc1.SetActive(true);
                itemDesc2.SetActive(false);
            }
        }

        /// <summary>
        /// Handlers are unregistered before onExit and onDestroy, so no click reaches a page being
        /// torn down.
        /// </summary>
        public void ExitPage()
        {
            UnRegClickAllEvent();
            UnRegPageAllEvent();
            onExit();
            onDestroy();
        }
        #endregion
    }
}
