/*
 * Loads the ticket templates on offer for an activity and then runs a purchase of one of them,
 * both as protobuf envelopes posted over HTTPS. RequestGetTicketTemplatesForActivity records the
 * needed ticket count and requests the templates; its callback stores them in TicketTemplates and
 * opens BuyTicketPage. BuyTicketRequestRequest posts the chosen template's price. Its callback
 * refreshes the bag and account, then shows a success prompt that closes BuyTicketPage when
 * dismissed.
 */
namespace SuperGoal
{
    using System;
    using System.Collections.Generic;

    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;

    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public  class TicketManager : MgrSingleton<TicketManager>
    {
        /// <summary>
        /// Relative path, prefixed with HttpsUtil.PreUrl when the purchase is posted.
        /// </summary>
        string BuyTicketRequestUrl = "/api/prop/ticket/buytickets";
        int needTicketNum = 0;
        public int NeedTicketNum {
            get {
                return needTicketNum;
            }
        }
        static Action pendingAction;
        List<TicketTemplate> ticketTemplates = new List<TicketTemplate>();
        public List<TicketTemplate> TicketTemplates {
            get {
                return ticketTemplates;
            }
        }
        /// <summary>
        /// When true, the purchase success message gets an extra line; nothing in this class sets
        /// or resets it.
        /// </summary>
        public bool QuickBuyTicket = false;

        public void RequestGetTicketTemplatesForActivity(int ticketNum)
        {
            // Stored before the request is sent, so NeedTicketNum already holds the new count when
            // the page opens in the callback.
            needTicketNum = ticketNum;
            GetTicketTemplateForActivityRequest message = new GetTicketTemplateForActivityRequest();
            message.ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            message.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            message.NeedTicketNum = ticketNum;

            byte[] msgData = HttpsUtil.PackEvenlope(message);
            Ucss.UCSS.HTTP.PostBytesDetail(HttpsUtil.GetTicketTemplatesForActivity, msgData, HttpsUtil.HEARD_HTTPS, GetTicketTemplateCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);

        }
        void GetTicketTemplateCallback(byte[] data, string transactionId)
        {
            GetTicketTemplateForActivityResponse response = ProtobufConvert.DeserializeObjectByte<GetTicketTemplateForActivityResponse>(data);
            // Replaces the whole list instead of merging, so TicketTemplates reflects only the
            // latest response.
            ticketTemplates = response.Templates;
            // The page is built from its prefab first and then pushed by the same name.
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<BuyTicketPage>("BuyTicketPage");
            MgrSingleton<PageManager>.instance.pushPage("BuyTicketPage");
        }

        public void BuyTicketRequestRequest(DRAROVO.GoalOn.Frontend.Protocol.TicketTemplate t)
        {
            LanguageType language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            // A positive discount wins; otherwise the normal price is used. With DiscountPrice 0
            // and NormalPrice 100, 100 coins are sent; with DiscountPrice 80, 80 are sent.
            double coins = (t.DiscountPrice > 0 ? t.DiscountPrice : t.NormalPrice);
            BuyTicketRequest message = new BuyTicketRequest();
            message.ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            message.Denomination = t.Denomination;
            message.Coins = coins;
            byte[] msgData = HttpsUtil.PackEvenlope(message);
            Ucss.UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + BuyTicketRequestUrl, msgData, HttpsUtil.HEARD_HTTPS, BuyTicketRequestCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }

        void BuyTicketRequestCallback(byte[] data, string transactionId)
        {
            BuyTicketResponse response = ProtobufConvert.DeserializeObjectByte<BuyTicketResponse>(data);

            // On a null response the error is logged and nothing else changes.
            if (response == null) {
                CustomDebug.DebugLogErrorFormat("{0} - response of BuyTicketRequest is null.   ", System.DateTime.Now);
                return;
            }
            // Any code other than BuyTicket_None logs and stops before the bag or account is
            // touched.
            if (response.ErrorCode != DRAROVO.GoalOn.Frontend.Protocol.BuyTicketErrorCode.BuyTicket_None) {
                CustomDebug.DebugLogErrorFormat(" responseErrorCode:    {0}", response.ErrorCode.ToString());
                return;
            }

            MgrSingleton<PageManager>.instance.sendPageMessage("BagPage", "RefreshBag");
            // The account returned by the server replaces the local account state.
            MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(response.Account);

            string showString = string.Format(LanguageController.GetString("@BuyTicketSuccess"), response.Denomination);
            if (QuickBuyTicket) {
                showString += "\n" + LanguageController.GetString("@canGoTournament");
            }
            // BuyTicketPage is closed only from the prompt's callback, not immediately on success.
            SuperGoal.PromptSuccessPage.ShowPage(showString, () => {
                MgrSingleton<PageManager>.instance.sendPageMessage("BuyTicketPage", "closePage");
            });
        }
    }
}
