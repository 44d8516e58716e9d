/*
 * Shows a reward popup that plays a sound and displays the balance and reward amount supplied by
 * SetRewardValue, which must run before onEnter reads them. The popup closes in one of three ways:
 * the confirm button, a refresh message naming this page with "closePage", or the coin animation
 * reaching "Finished" while isUpdate is set. Each path applies the stored account, if any, before
 * popping the page.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class UserRewardPage : BasePage
    {
        private bool isUpdate;
        private Animator coinsMoveAnimator;
        private int userAccountBalnace;
        private int rewardValue;
        private Text UserBalanceText;
        /// <summary>
        /// Set by SetRewardValue; when it is null, closing the page leaves the account manager's
        /// account untouched.
        /// </summary>
        private Account newAccount;

        public override void onEnter()
        {
            base.registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new Action<eUIMessage, object[]>(this.OnReceiveMessage));

            AudioController.Instance.SoundPlay("novicesReward", 0.8f);

            this.getVarNode("UserBalance").SetActive(false);
            this.isUpdate = false;
            UserBalanceText = this.getVar<Text>("UserCoinAccount");
            // Shows the balance from before the reward; if SetRewardValue was never called, this
            // value and the reward below are both 0.
            UserBalanceText.text = userAccountBalnace.ToString();
            
            this.coinsMoveAnimator = getVarNode("Coins_move_effect").GetComponent<Animator>();
            this.getVarNode("CoinsEffect").SetActive(false);

            this.getVar<Text>("receiveCoinsTxt").text = string.Format(LanguageController.GetString("@coinNum"), rewardValue);
        }

        public void SetRewardValue(int currentAccountBalance, int value, Account account = null)
        {
            userAccountBalnace = currentAccountBalance;
            rewardValue = value;
            newAccount = account;
        }

        public override void onExecute()
        {
            if (isUpdate)
            {
                UserBalanceText.text = userAccountBalnace.ToString();
                AnimatorStateInfo animatorStateInfo = this.coinsMoveAnimator.GetCurrentAnimatorStateInfo(0);
                // Checks animator layer 0 each frame; once its state is named "Finished" the page
                // closes, and PlayCloseAnimation clears isUpdate so this runs only once.
                if (animatorStateInfo.IsName("Finished"))
                {
                    PlayCloseAnimation();
                }
            }
        }

        public override void onExit()
        {
            // A new delegate over the same instance method compares equal to the one registered in
            // onEnter, so this can match that registration.
            base.removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new Action<eUIMessage, object[]>(this.OnReceiveMessage));
        }

        public override void onFunction(string name)
        {
            if (name == "onConfirm")
            {
                if (newAccount != null)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(newAccount);
                }
                MgrSingleton<PageManager>.instance.popPage(mPageName);
            }
        }

        private void PlayCloseAnimation()
        { 
            this.isUpdate = false;
            if (newAccount != null)
            {
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(newAccount);
            }
            MgrSingleton<PageManager>.instance.popPage(mPageName);           
        }

        void ClosePage()
        {
            PlayCloseAnimation();
        }

        private void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            // Needs at least two parameters, the target page name and the event name. For example,
            // { mPageName, "closePage" } closes this page, while another page's name or any other
            // event is ignored.
            if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null && msgParams.Length > 1)
            {
                var pName = msgParams[0] as string;
                var eventName = msgParams[1] as string;
                if (!string.IsNullOrEmpty(pName) && pName == mPageName && eventName == "closePage")
                {
                    ClosePage();
                }
            }
        }  
    }
}
