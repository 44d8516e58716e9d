/*
 * Runs a coupon redemption page that also walks the user through binding an email address, using
 * child panels (confirm, success, resend-email and my-redeem list) inside one page. Button presses
 * arrive through onFunction and server results arrive as UMSG_PAGE_REFRESH messages. Both resolve
 * through the same tag-to-action table filled in onInit, so a tag reaches the same method either
 * way. ShowRedeemList and ShowEmail create the page and set curChildPage before pushing it, and
 * onEnter reads that field to choose the first panel. The 60-second resend cooldown is measured
 * from the mail manager's last send time, so it carries across leaving and reopening the page.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using System;
using XLua;

namespace SuperGoal 
{
    [Hotfix(HotfixFlag.Stateless)]
    public class RedeemMailPage : BasePage
    {
        /// <summary>
        /// Maps a tag string to its handler. _addFuncAction keeps the first callback registered for
        /// a tag, and _getFuncAction returns null for an unknown tag, which onFunction and
        /// OnReceiveMessage then ignore.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();
        private int itemCount;
        private CouponTemplate emptyCoupon;
        /// <summary>
        /// Rebuilt from MallManager.Coupons on each InitItemData call; created fresh in onEnter.
        /// </summary>
        private List<CouponTemplate> coupons;
        private RectTransform couponItemParent;
        private InputField emailInputField;
        private InputField confirmEmailInputField;
        private MyRedeemSVController myRedeemSVController;
        private DOTweenAnimation myRedeemListAni;
        private DOTweenAnimation redeemConfirmAni;
        private DOTweenAnimation redeemSucceccAni;
        private DOTweenAnimation resendEmailAni;
        /// <summary>
        /// One-shot follow-up set by ShowEmail. DisplayRedeemContent clears it before invoking it,
        /// so it runs at most once per assignment.
        /// </summary>
        private Action bangdEmailCB;
        private static Action buy;
        /// <summary>
        /// onEnter has a case for RedeemList, Email and ConFirm only; Succecc has no case, so
        /// entering with it leaves every panel hidden.
        /// </summary>
        private enum PageEnum
        {
            RedeemList,
            Email,
            ConFirm,
            Succecc,
        }
        
        /// <summary>
        /// Defaults to Email, so a page created without ShowRedeemList starts on the email check.
        /// </summary>
        private PageEnum curChildPage = PageEnum.Email;

        private void _addFuncAction(string tag, Action funcCallback)
        {
            // Without this guard, Dictionary.Add would throw on a repeated tag if onInit ran
            // again.
            if (_onFunctionActions.ContainsKey(tag))
                return;
            _onFunctionActions.Add(tag, funcCallback);
        }

        private Action _getFuncAction(string tag)
        {
            Action _action = null;
            bool _ret = _onFunctionActions.TryGetValue(tag,out _action);
            return _ret ? _action : null;
        }
        public override void onInit()
        {
            _addFuncAction("onBack", this.OnClose);
            _addFuncAction("onMyRedeem", this.OnMyRedeem);
            _addFuncAction("onCloseRedeemConfirm", this.onCloseRedeemConfirm);
            _addFuncAction("onRedeem", this.OnRedeem);
            _addFuncAction("onConfirmSendEmail", this.OnConfirmSendEmail);
            _addFuncAction("onConfirmRedeemSuccess", this.OnConfirmRedeemSuccess);
            _addFuncAction("onReSendEmail", this.OnReSendEmail);
            _addFuncAction("onCloseMyRedeemList", this.OnCloseMyRedeemList);
            _addFuncAction("onRule", this.onRule);
            _addFuncAction("displayRedeemContent", this.DisplayRedeemContent);
            _addFuncAction("redeemSuccess", this.RedeemSuccess);
            _addFuncAction("guideBindEmail", this.GuideBindEmail);
            _addFuncAction("displayMyRedeemTransaction", this.DisplayMyRedeemTransaction);
            _addFuncAction("refreshEmailBindingState", this.RefreshEmailBindingState);
            _addFuncAction("resendEmail", this.ResendEmail);
            _addFuncAction("sendEmailSuccess", this.SendEmailSuccess);
        }

        /// <summary>
        /// Marks the mall as being on the redeem page and registers the refresh handler before
        /// requesting binding info, so a reply delivered as a refresh message can reach this page.
        /// </summary>
        public override void onEnter() 
        {
            MgrSingleton<MallManager>.instance.SetIsInRedeemPage(true);
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();

            // Both flags reset on each entry; they later steer SendEmailSuccess and RedeemSuccess.
            isReSendEmail = false;
            isFirstBindEmail = false;
            emailInputField = getVarNode("emailInputField").GetComponent<InputField>();
            confirmEmailInputField = getVarNode("confirmEmailInputField").GetComponent<InputField>();
            coupons = new List<CouponTemplate>();
            resendBtn = getVar<Button>("onReSendEmail");
            timeCounter = getVar<Text>("TimeCounter");
            // The countdown label stays hidden until TimeCountDown shows it.
            timeCounter.gameObject.SetActive(false);
            myRedeemSVController = getVarNode("MyRedeemContainer").GetComponent<MyRedeemSVController>();

            // All four panels start hidden; the switch below reopens only the one curChildPage
            // asks for.
            getVarNode("RedeemConfirmContent").SetActive(false);
            getVarNode("RedeemSucceccContent").SetActive(false);
            getVarNode("ResendEmailContent").SetActive(false);
            getVarNode("MyRedeemListContent").SetActive(false);

            redeemConfirmAni= getVarNode("RedeemConfirmAni").GetComponent<DOTweenAnimation>();
            redeemSucceccAni= getVarNode("RedeemSucceccAni").GetComponent<DOTweenAnimation>();
            resendEmailAni= getVarNode("ResendEmailAni").GetComponent<DOTweenAnimation>();
            myRedeemListAni= getVarNode("MyRedeemListAni").GetComponent<DOTweenAnimation>();

            switch (curChildPage)
            {
                case PageEnum.RedeemList:
                    OnMyRedeem();
                    break;
                case PageEnum.Email:
                    OnCheckEmail();
                    break;
                case PageEnum.ConFirm:
                    getVarNode("RedeemConfirmContent").SetActive(true);
                    break;
            }
        }

        public static void ShowRedeemList()
        {
            // curChildPage must be set before pushPage, because onEnter reads it to pick the first
            // panel.
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<RedeemMailPage>("RedeemMailPage", false, true);
            page.curChildPage = PageEnum.RedeemList;
            MgrSingleton<PageManager>.instance.pushPage("RedeemMailPage");
        }

        public static void ShowEmail(Action cb)
        {
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<RedeemMailPage>("RedeemMailPage", false, true);
            page.curChildPage = PageEnum.Email;
            MgrSingleton<PageManager>.instance.pushPage("RedeemMailPage");
            // The callback is stored on the page instance and is consumed the next time
            // DisplayRedeemContent sees the Binded state.
            page.bangdEmailCB = cb;
        }

        private void InitItemData()
        {
            coupons.Clear();
            coupons.AddRange(MgrSingleton<MallManager>.instance.Coupons);

            // Scrolling is enabled only above six coupons: 7 coupons scroll, while 6 or fewer sit
            // fixed.
            if (coupons.Count > 6)
            {
                getVarNode("redeemScrollVeiw").GetComponent<ScrollRect>().enabled = true;
            }
            else
            {
                getVarNode("redeemScrollVeiw").GetComponent<ScrollRect>().enabled = false;
            }

            // Each coupon gets its own RedeemItemContent loaded from prefab, bound to the coupon
            // and parented under couponItemParent.
            for (int i = 0; i < coupons.Count; i++)
            {
                var item = new RedeemItemContent();
                item.loadPrefabs("RedeemItemContent", false, true);
                item.SetCoupon(coupons[i]);
                item.setParent(couponItemParent);
                item.onEnter();
            }
        }

        public override void onExit()
        {
            // Hands curTime to the mail manager, then drops the button and label references and
            // unregisters the handler added in onEnter.
            MgrSingleton<MailBindPageManager>.instance.CurrentCountTime = curTime;
            resendBtn = null;
            timeCounter = null;
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            MgrSingleton<MallManager>.instance.SetIsInRedeemPage(false);
        }

        public override void onFunction(string name)
        {
            Action _action = _getFuncAction(name);
            if (_action != null)
                _action();
        }

        /// <summary>
        /// Branches on the bind state. Binded shows the account email and hides the input area.
        /// Sended skips the confirm panel and shows the resend panel instead. Any other state
        /// clears both inputs and shows the input area.
        /// </summary>
        private void DisplayRedeemContent()
        {
            MailBindPageManager.BindState _state = MgrSingleton<MailBindPageManager>.instance.GetEmailState();
            if (_state == MailBindPageManager.BindState.Binded)
            {
                // Once bound, the follow-up stored by ShowEmail (BagPage's or RedeemConfigPage's) runs
                // in place of this page.
                if (bangdEmailCB != null)
                {
                    Action cb = bangdEmailCB;
                    bangdEmailCB = null;
                    OnClose();
                    cb();
                    return;
                }
                getVar<Text>("EmailConfirmTxt").text = MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email;
                getVarNode("notBindingContent").SetActive(false);
            }
            else if (_state == MailBindPageManager.BindState.Sended)
            {
                GuideBindEmail();
                return;
            }
            else
            {
                emailInputField.text = string.Empty;
                confirmEmailInputField.text = string.Empty;
                getVarNode("notBindingContent").SetActive(true);
            }
            
            // Reached only for Binded without a callback, or for unbound states. It opens the
            // confirm panel with its animation and hides the success panel.
            getVarNode("RedeemConfirmContent").SetActive(true);
            redeemConfirmAni.DORestart();
            getVarNode("RedeemSucceccContent").SetActive(false);
        }

        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            // msgParams[0] is the target page name and msgParams[1] is the action tag. Messages
            // with fewer than two parameters are ignored.
            if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null && msgParams.Length > 1)
            {
                var pageName = msgParams[0] as string;
                var action = msgParams[1] as string;

                // Accepts either the literal "RedeemPage" or this page's own mPageName.
                if (!string.IsNullOrEmpty(pageName) && (pageName == "RedeemPage" || pageName == mPageName))
                {
                    Action _action = _getFuncAction(action);
                    if (_action != null)
                        _action();
                }
            }
        }
        private void OnClose()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        /// <summary>
        /// Only requests data. The list panel opens when the displayMyRedeemTransaction tag is
        /// handled; binding info is refreshed too if the email is not yet confirmed.
        /// </summary>
        private void OnMyRedeem()
        {
            MgrSingleton<MallManager>.instance.RequestUserCouponTransactions();
            if (!MgrSingleton<DRAROVOUserManager>.instance.UserInfo.EmailConfirmed)
            {
                MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();
            }
        }

        private void onCloseRedeemConfirm()
        {
            // Scales the panel from 1 to 0 over 0.3 s and closes the page after 0.35 s, so the
            // page stays until the shrink finishes.
            MgrSingleton<PageManager>.instance.DelayCall(CloseThisPage, 0.35f);
            var animNode = getVarNode("RedeemConfirmAni");
            animNode.transform.localScale = Vector3.one;
            animNode.transform.DOScale(0f, 0.3f).SetEase(Ease.InQuad);
        }

        /// <summary>
        /// Requests fresh binding info only when the state is not Binded. It then renders at once
        /// with the state already known.
        /// </summary>
        public void OnCheckEmail()
        {
            MailBindPageManager.BindState _state = MgrSingleton<MailBindPageManager>.instance.GetEmailState();
            if (_state != MailBindPageManager.BindState.Binded)
            {
                MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();
            }
            RefreshEmailBindingState();
        }

        private void OnRedeem()
        {
            isReSendEmail = false;
            MailBindPageManager.BindState _state = MgrSingleton<MailBindPageManager>.instance.GetEmailState();
            // Redeems only once an email is bound or a binding mail was sent, passing the fields
            // of the coupon currently chosen in MallManager.
            if (_state == MailBindPageManager.BindState.Binded || _state == MailBindPageManager.BindState.Sended)
            {
                MgrSingleton<MallManager>.instance.RequestRedeemCoupon(
                    MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.ID, 
                    MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Coin,
                    MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Denomination,
                    MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.PropType);
            }
            else
            {
                // With no binding, the two fields must match by exact string equality before the
                // address is sent. isFirstBindEmail then makes RedeemSuccess show the resend panel
                // instead of the success panel.
                if (emailInputField.text == confirmEmailInputField.text)
                {
                    isFirstBindEmail = true;
                    MgrSingleton<MailBindPageManager>.instance.SendEmailToServer(emailInputField.text);
                }
                else
                {
                    // On a mismatch, a prompt is shown whose callback pops that prompt.
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@emailNotMatch", 0, "@confirm", "@cancel", false, null, null, null,()=> { MgrSingleton<PageManager>.instance.popPage("PromptPage"); });
                }
            }
        }

        private void OnConfirmSendEmail()
        {
            MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();
            // When the redeem list is open beneath, only the resend panel is closed; otherwise the
            // whole page is closed.
            if (this.getVarNode("MyRedeemListContent").activeSelf)
            {
                getVarNode("ResendEmailContent").SetActive(false);
            }
            else
            {
                OnClose();
            }
        }

        private void OnConfirmRedeemSuccess()
        {
            getVarNode("RedeemSucceccContent").SetActive(false);
        }

        /// <summary>
        /// isReSendEmail stops SendEmailSuccess from swapping panels again. The typed address is
        /// used when present, else the account email.
        /// </summary>
        private void OnReSendEmail()
        {
            isReSendEmail = true;
            if(string.IsNullOrEmpty(emailInputField.text))
            {
                MgrSingleton<MailBindPageManager>.instance.SendEmailToServer(MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email);
            }
            else
            {
                MgrSingleton<MailBindPageManager>.instance.SendEmailToServer(emailInputField.text);
            }
            
            // StopAllCoroutines keeps a single countdown running, but it also stops any pending
            // DelayShowRedeemRecord.
            StopAllCoroutines();
            StartCoroutine(TimeCountDown());
        }

        private void OnCloseMyRedeemList()
        {
            // Same shrink-then-close timing as onCloseRedeemConfirm, applied to the list panel.
            MgrSingleton<PageManager>.instance.DelayCall(CloseThisPage, 0.35f);
            var animNode = getVarNode("MyRedeemListAni");
            animNode.transform.localScale = Vector3.one;
            animNode.transform.DOScale(0f, 0.3f).SetEase(Ease.InQuad);
        }

        private void CloseThisPage()
        {
            OnClose();
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        /// <summary>
        /// Resend cooldown length in seconds.
        /// </summary>
        private const float sumTime = 60f;
        private float curTime = 0f;
        private Button resendBtn;
        private Text timeCounter;
        private bool isReSendEmail = false;
        private bool isFirstBindEmail = false;
        /// <summary>
        /// Remaining time is 60 minus the seconds since the last send. For example, a mail sent
        /// 15.4 s ago gives 44.6, shown as "(44s)". The button stays disabled while the value is
        /// positive, and the label updates each second. If the cooldown has already expired after
        /// the 0.3 s wait, the loop is skipped and the button is re-enabled at once.
        /// </summary>
        private IEnumerator TimeCountDown()
        {
            timeCounter.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.3f);
            float curTime = sumTime - (Time.realtimeSinceStartup - MgrSingleton<MailBindPageManager>.instance.lastSendMailTime);
            while (curTime > 0f)
            {
                curTime = sumTime - (Time.realtimeSinceStartup - MgrSingleton<MailBindPageManager>.instance.lastSendMailTime);
                timeCounter.text = $"({(int)curTime}s)";
                if(resendBtn.interactable == true)
                {
                    resendBtn.interactable = false;
                }
                yield return new WaitForSeconds(1f);
            }

            resendBtn.interactable = true;
            timeCounter.gameObject.SetActive(false);
           
        }

        private void onRule()
        {
            // Shows a confirm prompt; only its confirm path calls onRuleCB.
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@openWebWindowPrompt", 0, "@confirm", "@cancel", true, null, onRuleCB, null,null);
        }

        private void onRuleCB()
        {
            string page = LanguageController.GetString("@termsOfUs");
            string titleText = LanguageController.GetString("@termsOfUsTitle");
            // Builds the URL from the content server, the localized page name and the channel id,
            // ending in .htm.
            string url = $"{ResConfig.ContentServer}/{page}/{Const.ChannelID}.htm";

            WebPageViewer.OpenWebView(titleText, url);
        }

        private void RedeemSuccess()
        {
            
            // After a normal redemption, the confirm panel is swapped for the success panel and
            // the account email is shown. After a first-time bind, the confirm panel is closed and
            // the resend panel is shown instead.
            if (!isFirstBindEmail)
            {
                common.setNodesVisible(this, new Dictionary<string, bool>()
                {
                    { "RedeemConfirmContent", false },
                    { "RedeemSucceccContent", true }
                });

                redeemSucceccAni.DORestart();
                getVar<Text>("RedeemSucceccEmail").text = LanguageController.GetString("@checkMailboxLabel") + ": " +  MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email;
            }
            else
            {
                common.setNodesVisible(this, new Dictionary<string, bool>()
                {
                    { "RedeemConfirmContent", false}
                });

                ResendEmail();
            }
        }

        /// <summary>
        /// A pending email verification reuses the resend panel.
        /// </summary>
        private void GuideBindEmail()
        {
            ResendEmail();
        }

        private void DisplayMyRedeemTransaction()
        {
            // The empty-state node is set at once. The records are pushed only after 0.4 s, once
            // the open animation has had time to play.
            getVarNode("MyRedeemListContent").SetActive(true);
            myRedeemListAni.DORestart();
            StartCoroutine(DelayShowRedeemRecord(0.4f));
        }

        private IEnumerator DelayShowRedeemRecord(float delayDuration)
        {
            getVarNode("panelHaveNoData").SetActive(MgrSingleton<MallManager>.instance.RedeemedCoupons.Count == 0);
            yield return new WaitForSeconds(delayDuration);
            // Clears the scroll view before pushing, so repeated calls do not stack records.
            myRedeemSVController.clearData();
            myRedeemSVController.PushData(MgrSingleton<MallManager>.instance.RedeemedCoupons);
            myRedeemSVController.refresh();
        }

        private void RefreshEmailBindingState()
        {
            DisplayRedeemContent();
        }

        /// <summary>
        /// Restarts the countdown only while inside the 60-second window since the last send.
        /// Outside it, any running countdown is left as is.
        /// </summary>
        private void ResendEmail()
        {
            getVarNode("ResendEmailContent").SetActive(true);

            if((Time.realtimeSinceStartup - MgrSingleton<MailBindPageManager>.instance.lastSendMailTime) < sumTime)
            {
                StopAllCoroutines();
                StartCoroutine(TimeCountDown());
            }

            resendEmailAni.DORestart();
            // Fills both email labels, so whichever panel is showing reads the account address.
            getVar<Text>("RedeemSucceccEmail").text = LanguageController.GetString("@checkMailboxLabel") + ": " + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email;
            getVar<Text>("RedeemSucceccEmail2").text = LanguageController.GetString("@checkMailboxLabel") + ": " + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email;
        }

        private void SendEmailSuccess()
        {
            // After a first send from the confirm panel, that panel is swapped for the resend
            // panel. During a resend, the resend panel is already up, so nothing changes.
            if (!isReSendEmail)
            {
                getVarNode("RedeemConfirmContent").SetActive(false);
                ResendEmail();
            }
        }
    }
}
