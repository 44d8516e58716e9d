/*
 * Shows one consume-promotion mission as a list entry: a title built from the mission's
 * description, the first reward's icon, name and amount, and one of three buttons chosen by the
 * mission status. The caller must assign consumeItem and consumeMission before onEnter, because
 * onEnter caches the controls, hooks the clicks and then fills them from those two objects. Claim
 * sends the item and mission IDs to PromotionManager. Go reads RedirectionPath as a PropType
 * number and starts the matching tournament, slot machine or mall request. ExitPage takes the
 * content down.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class LimitConsumeContent : BasePage
    {
        #region Fields
        /// <summary>
        /// Supplies the promotion ID, consume item ID and redirection path used by the two click
        /// handlers.
        /// </summary>
        public PromotionConsumeItem consumeItem;

        /// <summary>
        /// Supplies the description, MaxProgress, reward props and status that RefreshContent reads
        /// as soon as the page enters.
        /// </summary>
        public PromotionConsumeItemMission consumeMission;

        PromotionProp propmotionProp;

        GameObject claimButton;
        GameObject claimDisableButton;
        GameObject gotoButton;

        Image rewardImage;
        Text itemNameText;
        Text rewardNameText;
        Text rewardAmountText;
        Text rewardNameRussianText;
        Text rewardAmountRussianText;
        Text claimDisableText;

        #endregion

        #region LifeTimeFunc
        /// <summary>
        /// The order matters: RefreshContent writes into the controls that InitObject caches, so it
        /// cannot run first.
        /// </summary>
        public override void onEnter()
        {
            InitObject();
            InitEvent();
            RefreshContent();
        }


        #endregion

        #region Init
        /// <summary>
        /// The string keys must match the names the page exposes; the fields below are only as good
        /// as these lookups.
        /// </summary>
        private void InitObject()
        {
            itemNameText = getVar<Text>("name");
            rewardNameText = getVar<Text>("rewardName");
            rewardAmountText = getVar<Text>("amountText");
            rewardNameRussianText = getVar<Text>("rewardNameRussian");
            rewardAmountRussianText = getVar<Text>("amountTextRussian");
            claimDisableText = getVar<Text>("claimDisableText");

            rewardImage = getVar<Image>("rewardIcon1");

            // Of these three nodes, only onClaim and onGO get click handlers; claimDisable is just
            // shown or hidden.
            claimButton = getVarNode("onClaim");
            claimDisableButton = getVarNode("claimDisable");
            gotoButton = getVarNode("onGO");
        }

        private void InitEvent()
        {
            RegClickEvent("onClaim", OnClaim);
            RegClickEvent("onGO", OnGoto);
        }
        #endregion

        #region OnClick
        void OnClaim()
        {
            // This only sends the request. Within this class the buttons are redrawn only by
            // RefreshContent, which runs from onEnter.
            MgrSingleton<PromotionManager>.instance.ClaimConsumeReward(consumeItem.PromotionID, consumeItem.ConsumeItemID, consumeMission.MissionID);
            AudioController.Instance.SoundPlay("globalButton", 0.8f, false);
        }

        void OnGoto()
        {
            // An empty path makes the Go button do nothing. Otherwise the path must hold the
            // integer value of a PropType for the parse and cast to succeed.
            if (!String.IsNullOrEmpty(consumeItem.RedirectionPath))
            {
                switch ((PropType)int.Parse(consumeItem.RedirectionPath))
                {
                    case PropType.Points:
                        // Points and Ticket both request the tournament list; they differ only in
                        // the match type set just before it.
                        MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.CoinsTournamet);
                        MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
                        break;
                    case PropType.SlotCoin:
                    case PropType.SlotCoin100:
                    case PropType.SlotCoin1000:
                        // All three slot-coin types send the same request, with a fixed "1.0.0"
                        // argument and SlotMachineType.Other.
                        MgrSingleton<SlotMachineManager>.instance.GetSlotMachine("1.0.0", DRAROVO.GoalOn.Frontend.Protocol.SlotMachineType.Other);
                        break;
                    case PropType.Ticket:
                        MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
                        MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
                        break;
                    // JDCard, AmazonCard, ActivityDegree and any type not listed fall through
                    // without any action.
                    case PropType.JDCard:
                        break;
                    case PropType.AmazonCard:
                        break;
                    case PropType.Jewels:
                        MgrSingleton<MallManager>.instance.RequestCoupons();
                        break;
                    case PropType.ActivityDegree:
                        break;
                }
            }
        }
        #endregion
        #region

        /// <summary>
        /// Example for the title: a Description of "Spend {0} coins" with MaxProgress 500 becomes
        /// "Spend &lt;color=#e19820ff&gt;500&lt;/color&gt; coins". Only Props[0] is shown. With no
        /// props, the reward controls keep their earlier content.
        /// </summary>
        void RefreshContent()
        {
            //Title
            itemNameText.text = String.Format(consumeMission.Description, "<color=#e19820ff>" + consumeMission.MaxProgress + "</color>");
            //Rewards
            if (consumeMission.Props.Count > 0)
            {
                propmotionProp = consumeMission.Props[0];
                // The PropType of the prop must be a key in BagPage.cardIconPath to build the
                // atlas path.
                rewardImage.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[propmotionProp.PropType]);

                // Russian uses its own pair of text slots. The other pair is cleared so that only
                // one name/amount pair shows text, for example "x3" for an amount of 3.
                if (MgrSingleton<LanguageController>.instance.CurrentLanguage == ClientLanguageType.ru_RU)
                {
                    rewardNameText.text = string.Empty;
                    rewardAmountText.text = string.Empty;

                    rewardNameRussianText.text = propmotionProp.PropName + " ";
                    rewardAmountRussianText.text = "x" + propmotionProp.PropAmount;
                }
                else
                {
                    rewardNameText.text = propmotionProp.PropName + " ";
                    rewardAmountText.text = "x" + propmotionProp.PropAmount;

                    rewardNameRussianText.text = string.Empty;
                    rewardAmountRussianText.text = string.Empty;
                }
            }
            //Claim Status
            switch (consumeMission.Status)
            {
                // Disabled and Claimed show the same disabled button. Only its text, set below,
                // tells them apart.
                case PromotionMissionStatus.Promotion_MissionStatus_Disabled:
                case PromotionMissionStatus.Promotion_MissionStatus_Claimed:
                    gotoButton.SetActive(false);
                    claimButton.SetActive(false);
                    claimDisableButton.SetActive(true);
                    break;
                // UnPerformed shows Go and Performed shows Claim. A status not listed here leaves
                // all three buttons as they were.
                case PromotionMissionStatus.Promotion_MissionStatus_UnPerformed:
                    gotoButton.SetActive(true);
                    claimButton.SetActive(false);
                    claimDisableButton.SetActive(false);
                    break;
                case PromotionMissionStatus.Promotion_MissionStatus_Performed:
                    gotoButton.SetActive(false);
                    claimButton.SetActive(true);
                    claimDisableButton.SetActive(false);
                    break;
            }

            // The disabled label is written for every status, even when its button is hidden.
            if (consumeMission.Status == PromotionMissionStatus.Promotion_MissionStatus_Claimed)
            {
                claimDisableText.text = LanguageController.GetString("@collectedTxt");
            }
            else
            {
                claimDisableText.text = LanguageController.GetString("@claimUnavailable");
            }
        }

        /// <summary>
        /// Click and page handlers are removed before onExit and onDestroy run, so nothing fires
        /// into a page that is being destroyed.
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
