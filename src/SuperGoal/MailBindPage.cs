/*
 * Runs the mail-binding popup, a single page that switches among nine named panels and shows one
 * at a time. Button presses arrive by name through onFunction and are dispatched from a
 * tag-to-action table filled in onInit. On entry the page asks MailBindPageManager for binding
 * info. Refresh messages addressed to this page then choose the panel from the manager's bind
 * state and open type, and cache both for later "linkSended" messages.
 */
namespace SuperGoal {
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    public class MailBindPage : BasePage
    {
        private InputField _emailInputField;
        private MailBindPageManager.OpenType _openType;
        private MailBindPageManager.BindState _bindState;
        /// <summary>
        /// Maps a button tag to its handler; filled by onInit and read only through _getFuncAction.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        /// <summary>
        /// Panel node names that showPage treats as mutually exclusive: one matching entry is made
        /// visible and the rest are hidden.
        /// </summary>
        private HashSet<string> _pageNames = new HashSet<string>()
        {
            "CompetitionBD",
            "CompetitionWBD",
            "EmaiThreeDays",
            "PersonageEmail",
            "PersonageVerify",
            "ActivationEmail",
            "BindingEmail",
            "BindingSkip",
            "BindingOver",
        };

        /// <summary>
        /// Every tag here maps to _onClosePage, including ConfirmOverPage.
        /// </summary>
        private HashSet<string> _closeBtnNames = new HashSet<string>()
        {
            "CloseReceivePage",
            "CloseRewardBindPage",
            "CloseBindedPage",
            "CloseRetryPage",
            "CloseSendedPage",
            "CloseStartPage",
            "CloseFinishedPage",
            "CloseOverPage",
            "ConfirmOverPage",
        };

        public MailBindPage()
        {
        }

        private void _addFuncAction(string tag, Action funcCallback)
        {

            // Duplicate tags are ignored, so the first handler wins. This matters because onEnter
            // calls onInit on every entry, and Dictionary.Add would throw on the second pass.
            if (_onFunctionActions.ContainsKey(tag))
            {
                return;
            }

            _onFunctionActions.Add(tag, funcCallback);
        }

        private Action _getFuncAction(string tag)
        {
            Action funcCallback;
            // An unregistered tag yields null, which onFunction treats as a no-op.
            if (!_onFunctionActions.TryGetValue(tag, out funcCallback))
            {
                return null;
            }

            return funcCallback;
        }

        public override void onInit()
        {

			foreach(var name in _closeBtnNames)
            {
                _addFuncAction(name, _onClosePage);
            }

            _addFuncAction("ConfirmBindButton", _onConfirmBind);
            _addFuncAction("RetryButton", _onRetry);
            _addFuncAction("ButtonBind", _onBindEmail);
            _addFuncAction("ButtonReward", _onReward);
            _addFuncAction("CloseResultPage", _onResult);
            _addFuncAction("ButtonAccount", _onAccount);
            _addFuncAction("ButtonFinished", _onFinished);
        }

        private void _onResult()
        {

            _onClosePage();
        }

        private void _onClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        private void _onConfirmBind()
        {
            // Reads the input field looked up in onEnter, so this handler depends on onEnter
            // having run.
            MgrSingleton<MailBindPageManager>.instance.SendEmailToServer(_emailInputField.text);
        }

        private void _onRetry()
        {
            // Resends to the address the manager has stored rather than to the input field's text.
            MgrSingleton<MailBindPageManager>.instance.SendEmailToServer(MgrSingleton<MailBindPageManager>.instance.GetEmailInfo().Email);
            // Disabled after one resend; onEnter turns it back on.
            getVar<Button>("RetryButton").enabled = false;
        }

        private void _onBindEmail()
        {
            showPage("BindingEmail");
        }

        private void _onReward()
        {
        }

        private void _onAccount()
        {
            // This page is popped before UserInfoPage is created and pushed.
            MgrSingleton<PageManager>.instance.popPage(mPageName);

            MgrSingleton<PageManager>.instance.CreatePageByPrefab<UserInfoPage>("UserInfoPage", false, true);

            MgrSingleton<PageManager>.instance.pushPage("UserInfoPage");
        }

        private void _onFinished()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        public override void onEnter()
        {
            // Hides an effect on UserInfoPage while this page is open; onExit sends "showEffect"
            // to undo it.
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "hideEffect");
            var transform = getVarNode("EmailInputField");
            _emailInputField = transform.GetComponent<InputField>();
            // The handler is registered before the binding info request, so a refresh message
            // raised in reply can be handled.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            onInit();
            getVar<Button>("RetryButton").enabled = true;

            MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();
        }

        private void showPage(string pageName)
        {
            // A map of every panel name to whether it matches pageName. For example,
            // "BindingEmail" gives one true and eight false. A name not in _pageNames hides all
            // nine panels.
            var visibles = new Dictionary<string , bool>();
            foreach (var str in _pageNames)
            {
                visibles.Add(str , str == pageName);
            }

            common.setNodesVisible(this , visibles);
        }

        private void showEmaiText(string nodeName)
        {
            getVar<Text>(nodeName).text = MgrSingleton<MailBindPageManager>.instance.GetEmailInfo().Email;
        }

        private void showPageByEmailState(MailBindPageManager.BindState state , MailBindPageManager.OpenType openType)
        {
            // A Normal open type shows the plain binding panels, and any other open type shows the
            // Competition panels. Sended shows PersonageVerify for both. Each case that shows an
            // address writes the manager's stored email into its own text node. A state with no
            // case leaves the panels unchanged.
            switch (state)
            {
                case MailBindPageManager.BindState.NotBinded:
                {
                    if (openType == MailBindPageManager.OpenType.Normal)
                        showPage("BindingEmail");
                    else
                        showPage("CompetitionWBD");
                    break;
                }
                    
                case MailBindPageManager.BindState.Sended:
                {
                    showPage("PersonageVerify");
                    showEmaiText("SendedEmail");
                    break;
                }
                    
                case MailBindPageManager.BindState.Binded:
                {
                    if (openType == MailBindPageManager.OpenType.Normal)
                    {
                        showPage("PersonageEmail");
                        showEmaiText("BindedEmail");
                    }
                    else
                    {
                        showPage("CompetitionBD");
                        showEmaiText("RewardEmail");
                    }

                    break;
                }
            }
        }

        public override void onExit()
        {
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage" , "showEffect");
            // Unregisters the handler added in onEnter.
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
        }

        public override void onFunction(string name)
        {
            var  action = _getFuncAction(name);
            if (action == null)
            {
                return;
            }

            action();
        }

        public void onReceiveMessage(eUIMessage msg , object[] msgParams)
        {
            if (msg != eUIMessage.UMSG_PAGE_REFRESH)
            {
                return;
            }

            // Needs at least two parameters: [0] is the target page name and [1] is the function
            // name. Any extra parameters are ignored.
            if (msgParams == null || msgParams.Length <= 1)
            {
                return;
            }

            var pageName = msgParams[0] as string;
            var funcName = msgParams[1] as string;
            if (string.IsNullOrEmpty(pageName) || string.IsNullOrEmpty(funcName))
            {
                return;
            }

            // Refresh messages for other pages are dropped.
            if (pageName != mPageName)
            {
                return;
            }

            if (funcName == "linkSended")
            {        
                // Uses the state cached by the last "showPage" message, not a fresh query. A
                // Binded state matches neither branch and changes nothing.
                if (_bindState == MailBindPageManager.BindState.Sended)
                {
                    showPage("ActivationEmail");
                }
                else if (_bindState == MailBindPageManager.BindState.NotBinded)
                {
                    if (_openType == MailBindPageManager.OpenType.Normal)
                        showPage("BindingOver");
                    else
                        showPage("BindingSkip");
                }
            }
            else if (funcName == "showPage")
            {   
                // Cached here for the "linkSended" branch above.
                _openType = MgrSingleton<MailBindPageManager>.instance.GetOpenType();
                _bindState = MgrSingleton<MailBindPageManager>.instance.GetEmailState();
                showPageByEmailState(_bindState, _openType);
            }
            else if (funcName == "showRewardPage")
            {
                // Shows the EmaiThreeDays panel without checking the bind state.
                showPage("EmaiThreeDays");
            }
        }
    }
}
