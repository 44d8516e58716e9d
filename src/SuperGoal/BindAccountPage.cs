/*
 * Runs a popup that asks the player to link the account to WeChat, Facebook or Twitter, then shows
 * either a success panel or a failure panel. Button tags from onFunction and refresh messages
 * addressed to this page both resolve through one tag-to-action table filled in onInit, so the
 * same actions can be driven from the UI or from other code. Picking a platform records its
 * localized name and starts that platform's OAuth in guide-bind mode. A later bindingSuccess shows
 * that name in the success text, while SetErrorCode switches to the failure panel. Each close path
 * plays the mask backwards, shrinks the visible panel and pops the page.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using System;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class BindAccountPage : BasePage
    {
        /// <summary>
        /// Callers may set this before the page is entered. When it is null or empty, InitUI fills
        /// it with the localized default prompt and keeps that value.
        /// </summary>
        public string promptTitle;
        private User userInfo;
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        private string errorCode;
        /// <summary>
        /// Localized name of the platform whose button was pressed last. BindingSuccess formats it
        /// into the success text, so it is still null if success arrives before any platform button
        /// was pressed.
        /// </summary>
        private string platform;

        private DOTweenAnimation bindContentAni;
        private DOTweenAnimation bindSuccessContentAni;
        private DOTweenAnimation bindFailedContentAni;

        /// <summary>
        /// The first action registered for a tag is kept, and later registrations for the same tag
        /// are ignored without error.
        /// </summary>
        private void _addFuncAction(string tag, Action funcCallback)
        {
            if (_onFunctionActions.ContainsKey(tag))
            {
                return;
            }
            _onFunctionActions.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for an unknown tag, and both dispatch paths then do nothing.
        /// </summary>
        private Action _getFuncAction(string tag)
        {
            Action f = null;
            bool hasAction = _onFunctionActions.TryGetValue(tag, out f);
            if (!hasAction)
            {
                return null;
            }
            return f;
        }

        public override void onInit()
        {
            _addFuncAction("onClose", OnClose);
            _addFuncAction("onBindingWechat", OnWeChat);
            _addFuncAction("onBindingFacebook", OnFacebook);
            _addFuncAction("onBindingTwitter", OnTwitter);
            _addFuncAction("onConfirmSuccess", OnConfirmSuccess);
            _addFuncAction("onCancel", OnCancel);
            _addFuncAction("onTry", OnTry);
            _addFuncAction("bindingSuccess", BindingSuccess);
        }

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            userInfo = MgrSingleton<DRAROVOUserManager>.instance.UserInfo;
            InitObject();
            InitUI();
            // InitObject must run first because it assigns the three animation fields used here
            // and by the later panel switches.
            bindContentAni.DORestart(false);
            InitBandingButtoonStatus();
        }
        private void InitObject()
        {
            bindContentAni = getVarNode("BindContent").GetComponent<DOTweenAnimation>();
            bindSuccessContentAni = getVarNode("BindingSucceccContent").GetComponent<DOTweenAnimation>();
            bindFailedContentAni = getVarNode("BindingFailedContent").GetComponent<DOTweenAnimation>();
        }

        private void InitUI() 
        {
            if (string.IsNullOrEmpty(promptTitle))
            {
                promptTitle = LanguageController.GetString("@BingingPromptTxt");
            }
			getVar<Text>("promptTxt-1").text = promptTitle;
            common.setNodesVisible(this, new Dictionary<string, bool>() { { "BindContent", true }, { "BindingSucceccContent", false }, { "BindingFailedContent", false } });
            // Each platform's success marker follows the bind flags of the user read in onEnter.
            if (userInfo.FacebookBind)
            {
                getVarNode("bindingFBSuccess").SetActive(true);

            }
            else
            {
                getVarNode("bindingFBSuccess").SetActive(false);
            }
            if (userInfo.TwitterBind)
            {
                getVarNode("bindingTwitterSuccess").SetActive(true);
            }
            else
            {
                getVarNode("bindingTwitterSuccess").SetActive(false);
            }
            if (userInfo.WechatBind)
            {
                getVarNode("bindingWechatSuccess").SetActive(true);
            }
            else
            {
                getVarNode("bindingWechatSuccess").SetActive(false);
            }
        }

		private void InitBandingButtoonStatus()
		{
		}

        public override void onFunction(string name)
        {
            Action f = _getFuncAction(name);
			if (f != null)
			{
				f();
			}
        }

        public override void onExit()
        {

            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        /// <summary>
        /// Acts only on UMSG_PAGE_REFRESH with at least two parameters whose first equals this
        /// page's name. The second parameter is looked up as an action tag, so {pageName,
        /// "bindingSuccess"} calls BindingSuccess.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH
                && msgParams != null && msgParams.Length > 1)
            {
                string p = msgParams[0] as string;
                string m = msgParams[1] as string;
                if (p == mPageName)
                {
                    Action f = _getFuncAction(m);
                    if (f != null)
                    {
                        f();
                    }
                }
            }
        }

      
        /// <summary>
        /// The page is popped only after the 0.1 second shrink completes. Unlike the success and
        /// cancel closes, this path also asks the home popup manager to recheck pending pages.
        /// </summary>
        private void OnClose()
        {
            getVarNode("mask").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            getVarNode("BindContent").GetComponent<RectTransform>()
.DOScale(Vector3.zero, 0.1f).OnComplete(() =>
    {
        MgrSingleton<PageManager>.instance.popPage(mPageName);
        MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
    });
        }

        private void OnWeChat()
        {
            platform =  LanguageController.GetString("@wechatTxt");
            MgrSingleton<PlatformManager>.instance.optionType = PlatformManager.OptionType.GuideBind;
            MgrSingleton<PlatformManager>.instance.WeChatOAuth();
        }

        private void OnFacebook()
        {
            platform = LanguageController.GetString("@facebookTxt");
            MgrSingleton<PlatformManager>.instance.optionType = PlatformManager.OptionType.GuideBind;
            MgrSingleton<PlatformManager>.instance.FacebookOAuth();
        }

        private void OnTwitter()
        {
            platform = LanguageController.GetString("@twitterTxt");
            MgrSingleton<PlatformManager>.instance.optionType = PlatformManager.OptionType.GuideBind;
            MgrSingleton<PlatformManager>.instance.TwitterOAuth();
        }

        private void OnConfirmSuccess()
        {
            getVarNode("mask").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            getVarNode("BindingSucceccContent").GetComponent<RectTransform>()
.DOScale(Vector3.zero, 0.1f).OnComplete(() =>
    {
        MgrSingleton<PageManager>.instance.popPage(mPageName);
    });
        }

        private void OnCancel()
        {
            getVarNode("mask").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            getVarNode("BindingFailedContent").GetComponent<RectTransform>()
.DOScale(Vector3.zero, 0.1f).OnComplete(() =>
    {
        MgrSingleton<PageManager>.instance.popPage(mPageName);
    });
        }

        /// <summary>
        /// Returns from the failure panel to the platform choices without replaying any animation.
        /// </summary>
        private void OnTry()
        {
            common.setNodesVisible(this, new Dictionary<string, bool>() { { "BindContent", true }, { "BindingSucceccContent", false }, { "BindingFailedContent", false } });
        }

        private void BindingSuccess()
        {
            common.setNodesVisible(this, new Dictionary<string, bool>() { { "BindContent", false }, { "BindingSucceccContent", true }, { "BindingFailedContent", false } });

            bindSuccessContentAni.DORestart(false);
            getVar<Text>("BindingSuccessTxt").text = string.Format(LanguageController.GetString("@bindSucceccTxt"), platform);
        }

        /// <summary>
        /// Public entry for a failed bind. It stores the code, shows only the failure panel,
        /// replays its animation and prints the code as the failure text. It needs onEnter to have
        /// run first, because that is where bindFailedContentAni is assigned.
        /// </summary>
        public void SetErrorCode(string code)
        {
            CustomDebug.DebugLog("BindAccountPage set ErrorCode");
            errorCode = code;
            common.setNodesVisible(this, new Dictionary<string, bool>() { { "BindContent", false }, { "BindingSucceccContent", false }, { "BindingFailedContent", true } });
            bindFailedContentAni.DORestart(false);
            getVar<Text>("failedTxt").text = errorCode;
        }
    }
}
