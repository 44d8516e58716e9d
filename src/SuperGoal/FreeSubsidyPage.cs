/*
 * Shows a relief-fund amount and, when the claim button is pressed, sends a claim request for that
 * amount over the web socket. onEnter registers one click handler and two page-event handlers and
 * fills the amount text; onExit unregisters the same three names. The page closes itself only on
 * "ClaimSuccess"; "ClaimFailed" leaves it open.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix]
    public class FreeSubsidyPage : BasePage
    {
        public double incentiveAmount;
        private int displayAmount;
        private bool isPlayAni;

        public override void onEnter()
        {
            RegClickEvent("onClaim", Claim, 2f);
            RegPageEvent("ClaimSuccess", ClaimSuccess);
            RegPageEvent("ClaimFailed", ClaimFailed);

            isPlayAni = false;
            // The localized template gets incentiveAmount as its single format argument, so
            // incentiveAmount must be set before the page is entered.
            getVar<Text>("mIncentiveValue").text = string.Format(LanguageController.GetString("@freeSubsidy"),incentiveAmount);
            displayAmount = (int)MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance;
        }

        private string DisplayGoldValue(double goldValue)
        {
            // Values from 0 to 999,999 get thousands separators (1234.4 becomes "1,234"), larger
            // ones go to common.HandleMoneyFormat, and negatives fall through to the separator
            // format.
            if (goldValue >= 0 && goldValue < 1000000)
            {
                return goldValue.ToString("#,##0");
            }
            if (goldValue > 0 )
            {
                return common.HandleMoneyFormat(goldValue);
            }

            return goldValue.ToString("#,##0");
        }

        public override void onExit()
        {
            UnRegClickEvent("onClaim");
            UnRegPageEvent("ClaimSuccess");
            UnRegPageEvent("ClaimFailed");
        }

        private void Claim()
        {
            var req = new DRAROVO.GoalOn.Frontend.Protocol.ClaimReliefFundRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            // The request carries the same amount shown to the player, taken from incentiveAmount.
            req.Amount = incentiveAmount;
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(req,"authorization");
        }

        private void ClaimSuccess(params object[] args)
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        private void ClaimFailed(params object[] args)
        {
            
        }
    }
}
