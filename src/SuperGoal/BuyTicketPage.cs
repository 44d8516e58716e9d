/*
 * Shows a not-enough-tickets prompt that offers up to four ticket packs and buys the one the
 * player confirms. onEnter flags TicketManager's QuickBuyTicket, fills the prompt texts, sorts the
 * manager's templates by Denomination and clones one BuyTicketItem per shown template. A tapped
 * pack the balance cannot cover switches to the coin flow, setting the NeededCoin that BuyCoinPage
 * filters against. Otherwise the tap opens a confirmation whose callback requests the remembered
 * template. Closing plays the close tweens and pops the page after the longer one; onExit clears
 * QuickBuyTicket.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class BuyTicketPage : BasePage
    {
        private List<TicketTemplate> ticketTemplates;
        private TicketTemplate BuyConfirmTicket;
        private GameObject buyItemTmp;
        private GameObject itemContainer;
        private Text settingTitleTxt;
        private Text promptTxt;
        private Text hintTxt;
        private int itemCount = 0;
        private DOTweenAnimation pageBGAnim = null;
        private DOTweenAnimation pageScaleAnim = null;
        private float delay = 0.3f;

        public override void onInit()
        {
            RegClickEvent("onClose", OnClose, 2);
            RegPageEvent("closePage", ClosePage);
        }

        public override void onEnter()
        {
            MgrSingleton<TicketManager>.instance.QuickBuyTicket = true;
            InitializeObjs();            
            settingTitleTxt.text = LanguageController.GetString("@PromptTitle");
            // The needed ticket count fills the placeholder in the localized prompt.
            promptTxt.text = string.Format(LanguageController.GetString("@buyTicketPrompt"), MgrSingleton<TicketManager>.instance.NeedTicketNum);
            hintTxt.text = LanguageController.GetString("@ticketNotEnoughHint");
            
            
            InitializeObjects();
            ticketTemplates = MgrSingleton<TicketManager>.instance.TicketTemplates;
            ticketTemplates.Sort((a, b) =>
            {
                return a.Denomination.CompareTo(b.Denomination);
            });
            if(ticketTemplates !=null)
            itemCount = ticketTemplates.Count <= 4 ? ticketTemplates.Count : 4;

            for (int i=0;i< itemCount; i++)
            {
                var tmp = ticketTemplates[i];

                GameObject itemObj = UnityEngine.Object.Instantiate(buyItemTmp);

                itemObj.SetActive(true);
                common.addToParent(itemObj.transform, itemContainer.transform);

                BuyTicketItem ticketItem = itemObj.GetComponent<BuyTicketItem>();
                ticketItem.setData(tmp);
                ticketItem.SetHighLight(i == 0);
                ticketItem.OnClickCB = OnClickTicketItem;
                CustomDebug.DebugLogFormat("Content {0}  Denomination {1}   Description {2}   DiscountPercent{3}   DiscountPrice{4}   ExtraTicket{5}  NormalPrice  {6}   PricePerTicket {7}  IconID {8} ",
                    tmp.Content, tmp.Denomination, tmp.Description, tmp.DiscountPercent, tmp.DiscountPrice, tmp.ExtraTicket, tmp.NormalPrice, tmp.PricePerTicket, tmp.IconID);
            }
        }

        public override void onExit()
        {
            itemCount = 0;
            MgrSingleton<TicketManager>.instance.QuickBuyTicket = false;
            UnRegClickAllEvent();
            UnRegPageAllEvent();
            base.onExit();
        }

        private void InitializeObjects()
        {
            DOTweenAnimation[] PromptCoinAnim = getVarNode("PromptContainer").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < PromptCoinAnim.Length; ++i)
            {
                if (PromptCoinAnim[i].id == "closecolor")
                {
                    pageBGAnim = PromptCoinAnim[i];
                    // The rule matches the coin page: delay becomes the longer of the two close
                    // tweens' duration plus delay, and the first match replaces the 0.3 default.
                    delay = PromptCoinAnim[i].duration + PromptCoinAnim[i].delay;
                }
            }

            DOTweenAnimation[] MainCoinAnim = getVarNode("BG1").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < MainCoinAnim.Length; ++i)
            {
                if (MainCoinAnim[i].id == "closescale")
                {
                    pageScaleAnim = MainCoinAnim[i];
                    if ((MainCoinAnim[i].duration + MainCoinAnim[i].delay) > delay)
                    {
                        delay = MainCoinAnim[i].duration + MainCoinAnim[i].delay;
                    }
                }
            }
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
            yield return new WaitForSeconds(delay);
            // The page is popped only after the longest close tween has had time to play.
            MgrSingleton<PageManager>.instance.popPage(mPageName);

        }
        
        #region Init

        void InitializeObjs()
        {
            buyItemTmp = getVarNode("BuyItem");
            // The template is hidden so that only the activated clones appear in the container.
            buyItemTmp.SetActive(false);
            itemContainer = getVarNode("ContentContainer");
            this.settingTitleTxt = this.getVar<Text>("SettingTitle");
            this.promptTxt = this.getVar<Text>("buyTicketPrompt");
            this.hintTxt = this.getVar<Text>("buyTicketHint");
        }

        #endregion
        private void OnClickTicketItem(TicketTemplate tmp)
        {
            // A positive DiscountPrice takes precedence; zero or a negative value falls back to
            // NormalPrice.
            double needPay = tmp.DiscountPrice > 0 ? tmp.DiscountPrice : tmp.NormalPrice;
            if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < needPay)
            {
                //not enough
                MgrSingleton<DRAROVOStorePageManager>.instance.QuickBuyCoin = true;
                // For example, a price of 50 and a balance of 30 give a NeededCoin of 20, so
                // BuyCoinPage offers only packs above 20 coins.
                MgrSingleton<DRAROVOStorePageManager>.instance.NeededCoin = needPay - MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance;
                MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
            }
            else
            {
                // The template is kept here because BuyConfirm receives only a bool and needs to
                // know which template to request.
                BuyConfirmTicket = tmp;
                // The int cast truncates the price, so 49.9 is passed as 49.
                PromptConfirmBuyPage.ShowPage(BuyConfirm, tmp.Denomination, (int)needPay);
            }

        }

        private void BuyConfirm(bool isOk)
        {
            // Declining the confirmation sends nothing.
            if (isOk)
                MgrSingleton<TicketManager>.instance.BuyTicketRequestRequest(BuyConfirmTicket);
        }

    } // endl class
} // end namespace SuperGoal
