/*
 * Drives a profile page that shows the current user's name, level, balances, experience bar,
 * country flag and social-account binding badges, and shows bind success or failure panels. onInit
 * fills a tag-to-Action table once, and both onFunction (UI events by name) and OnReceiveMessage
 * (page-refresh messages addressed to this page) dispatch through that same table. onEnter
 * resolves the node and component fields that most handlers use. A bind button stores a localized
 * platform name in `platform`, which BindingSuccess later puts into its message. Closing plays two
 * tweens and pops the page only after the longer one finishes.
 */
namespace SuperGoal
{
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using UnityEngine;
    using UnityEngine.UI;
    using DG.Tweening;
    using DRAROVO.GoalOn.Frontend.Protocol;

   [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class UserInfoPage : BasePage
    {
        private User userInfo;
        private Image experienceBar;
        private Image nationFlag;
        private GameObject Container;

        private GameObject BindSuccessObj;
        private GameObject BindFailedObj;

        /// <summary>
        /// Localized name of the platform whose bind was last started; set by OnWeChat, OnFacebook
        /// and OnTwitter and read only by BindingSuccess.
        /// </summary>
        private string platform;

        private DOTweenAnimation bindSuccessContentAni;
        private DOTweenAnimation bindFailedContentAni;

        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        private Text expLimitedHint;
        /// <summary>
        /// Fallback wait before popping the page; InitializeObjects overwrites it when it finds a
        /// "closecolor" tween and raises it when the "closescale" tween runs longer.
        /// </summary>
        private float delay = 0.3f;

        /// <summary>
        /// Level cap: at or above 30 the experience bar is drawn full and the max-level hint
        /// replaces the daily-limit hint.
        /// </summary>
        private const int maxUserLevel = 30;

        /// <summary>
        /// Shared by onFunction and OnReceiveMessage, so a handler registered once is reachable
        /// both from UI events and from refresh messages.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        public UserInfoPage()
        {
        }
        /// <summary>
        /// The first registration for a tag wins and later ones are ignored, so distinct tags such
        /// as "onClose" and "closePage" can point to the same handler.
        /// </summary>
        void _addFuncAction(string tag, Action funcCallback)
        {
            if (_onFunctionActions.ContainsKey(tag))
            {
                return;
            }

            _onFunctionActions.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for an unknown tag; both callers check for null and then do nothing.
        /// </summary>
        Action _getFuncAction(string tag)
        {
            Action action = null;
            bool hasTag = _onFunctionActions.TryGetValue(tag, out action);
            if (!hasTag)
            {
                return null;
            }

            return action;
        }
        /// <summary>
        /// Runs before onEnter and only fills the dispatch table; no nodes are resolved yet, so no
        /// handler here may touch the view.
        /// </summary>
        public override void onInit()
        {
            _addFuncAction("onClose", OnClose);
            _addFuncAction("onBindingWechat", OnWeChat);
            _addFuncAction("onBindingFacebook", OnFacebook);
            _addFuncAction("onBindingTwitter", OnTwitter);
            _addFuncAction("onTicketHelp", OnTicketHelp);
            _addFuncAction("onExpTip", OnExpObtainHelp);
            _addFuncAction("onAccountHistory", OnAccountHistory);
            _addFuncAction("onMyBets", OnMyBets);
            _addFuncAction("onCancel", OnCancel);
            _addFuncAction("onTry", OnTry);
            _addFuncAction("onConfirmSuccess", OnConfirmSuccess);
            _addFuncAction("onAvatar", OnTitleClick);
            _addFuncAction("leftEdage", OnleftEdage);
            _addFuncAction("closePage", OnClose);
            _addFuncAction("refreshPage", RefreshPage);
            _addFuncAction("displayContainer", DisplayContainer);
            _addFuncAction("hideContainer", HideContainer);
            _addFuncAction("bindingSuccess", BindingSuccess);
            _addFuncAction("refreshTournamentTickets", RefreshTournamentTickets);
            _addFuncAction("refreshExpLimitedStatus", RefreshExperienceLimitedStatus);
        }

        public override void onEnter()
        {
            // Sends "hideGlow" and "hideEffect" refresh requests to two other pages while this one
            // is shown; onExit sends "showGlow" back to JackpotCollectPage.
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "hideGlow");
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "hideEffect");
            // Registered here and removed in onExit, so refresh messages reach this page only
            // while it is entered.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            Container = getVarNode("mContainer");
            BindSuccessObj = getVarNode("BindingSucceccContent");
            BindFailedObj = getVarNode("BindingFailedContent");
            this.experienceBar = this.getVar<Image>("mExperienceBar");
            this.nationFlag = this.getVar<Image>("NationFlag");
            bindSuccessContentAni = getVarNode("BindingSucceccAni").GetComponent<DOTweenAnimation>();
            bindFailedContentAni = getVarNode("BindingFailedAni").GetComponent<DOTweenAnimation>();
            expLimitedHint = this.getVar<Text>("MaxExpHintTxt");
            // Hidden by default; RefreshPage shows it at the level cap and
            // RefreshExperienceLimitedStatus decides it below the cap.
            expLimitedHint.gameObject.SetActive(false);

            ShowDiamonds();
            BindSuccessObj.SetActive(false);
            BindFailedObj.SetActive(false);
            // Must come after the getVar calls above because RefreshPage writes to experienceBar,
            // nationFlag and expLimitedHint.
            RefreshPage();
            InitializeObjects();
            InitBandingButtoonStatus();

            // Asks for the experience log from 0 up to today's UTC midnight, converted to a long
            // by common.DateTimeToLong.
            MgrSingleton<AccountManager>.instance.GetUserExperienceLog(0, common.DateTimeToLong(DateTime.UtcNow.Date));
        }

        void InitBandingButtoonStatus()
        {
        }

        void InitializeObjects()
        {
            // Among the tweens on the background node, keeps the one with id "closecolor" and
            // takes its duration plus delay as the wait, e.g. 0.25 + 0.05 gives 0.3 seconds.
            DOTweenAnimation[] pageBgAnims = this.getVarNode("Pulice_resources_black").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < pageBgAnims.Length; i++)
            {
                if (pageBgAnims[i].id == "closecolor")
                {
                    pageBGAnim = pageBgAnims[i];
                    delay = pageBgAnims[i].duration + pageBgAnims[i].delay;
                }
            }

            DOTweenAnimation[] pageBgAnims2 = this.getVarNode("Pulice resources-1").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < pageBgAnims2.Length; i++)
            {
                if (pageBgAnims2[i].id == "closescale")
                {
                    pageScaleAnim = pageBgAnims2[i];
                    // Keeps the larger total so the page is popped only after both close tweens
                    // end; e.g. colour 0.3 and scale 0.2 + 0.2 give a delay of 0.4.
                    if (pageBgAnims2[i].duration + pageBgAnims2[i].delay > delay)
                    {
                        delay = pageBgAnims2[i].duration + pageBgAnims2[i].delay;
                    }
                }
            }
        }

        void RefreshPage()
        {
            userInfo = MgrSingleton<DRAROVOUserManager>.instance.UserInfo;

            Image avatar = this.getVar<Image>("mAvatar");
            common.setChatAvatar(avatar, userInfo.AvatarCustomization, userInfo.AvatarID);

            common.setTextLabel(this, new Dictionary<string, string>()
            {
                { "mNickName", MgrSingleton<DRAROVOUserManager>.instance.NickName},
                { "mUserLevel", "Lv. " + MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.UserLevel.ToString()},
                { "mBalance",  MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance.ToString("#,##0")},
                { "mTicketNum",  MgrSingleton<DRAROVOAccountManager>.instance.DisplayDiamondCount.ToString("#,##0")},
                { "mCoinsNumsText", string.Format(LanguageController.GetString("@coinNum"), MgrSingleton<DRAROVOIncentivesManager>.instance.UserWeekyWonAmount.ToString("#,##0"))},
                { "VipLevelTxt", MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipLevel.ToString()}
            });

            //刷新玩家经验进度
            if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel < maxUserLevel)
            {
                // Progress within the current level: with 1500 points, a level minimum of 1000 and
                // 2000 needed for the next level, this is 500 / 1000 = 0.5 fill; a range of zero
                // or less gives 0 instead of dividing by it.
                float experiencePoints = (float)MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.ExperiencePoints - MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.CurrentLevelMinPoints;
                float range = MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.NextLevelRequiredPoints - MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.CurrentLevelMinPoints;
                var ratio = range <= 0 ? 0 : experiencePoints / range;
                experienceBar.fillAmount = ratio;
            }
            else
            {
                // At the cap the bar stays full and the max-level hint is shown.
                experienceBar.fillAmount = 1;
                expLimitedHint.text = LanguageController.GetString("@maxExpLimited");
                expLimitedHint.gameObject.SetActive(true);
            }

            // Looks up the flag sprite by the user's country value appended to the path; if none
            // is found, a fixed default country sprite is used.
            var nationFlagSprite = common.GetSprite("Textures/TeamLogo/country_" + userInfo.Country);
            if (nationFlagSprite == null)
            {
                nationFlagSprite = common.GetSprite("Textures/TeamLogo/country_10000");
            }
            nationFlag.sprite = nationFlagSprite;

            // Each badge shows when the account has been bound to that platform or was created as
            // that platform's user type.
            if (userInfo.FacebookBind == true || userInfo.UserType == UserType.FaceBookUser)
            { 
                getVarNode("bindingFBSuccess").SetActive(true);
            }
            else
            {
                getVarNode("bindingFBSuccess").SetActive(false);
            }

            if (userInfo.TwitterBind == true || userInfo.UserType == UserType.TwitterUser)
            {
                getVarNode("bindingTwitterSuccess").SetActive(true);
            }
            else
            {
                getVarNode("bindingTwitterSuccess").SetActive(false);
            }

            if (userInfo.WechatBind == true || userInfo.UserType == UserType.WeChatUser)
            {
                getVarNode("bindingWechatSuccess").SetActive(true);
            }
            else
            {
                getVarNode("bindingWechatSuccess").SetActive(false);
            }
        }

        public override void onExit()
        {
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "showGlow");
            // With these cleared, a later BindingSuccess or SetErrorCode call skips the tween
            // restart instead of replaying it.
            bindSuccessContentAni = null;
            bindFailedContentAni = null;
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        /// <summary>
        /// UI event entry point; names not in the table are ignored.
        /// </summary>
        public override void onFunction(string name)
        {
            Action action = _getFuncAction(name);
            if (action != null)
            {
                action();
            }
        }

        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (eUIMessage.UMSG_PAGE_REFRESH == msg)
            {
                // Expects params as [page name, handler tag]; with fewer than two entries,
                // non-string values or a page name other than this page's, nothing runs.
                if (msgParams != null && msgParams.Length > 1)
                {
                    var pageName = msgParams[0] as string;
                    var msgName = msgParams[1] as string;

                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        Action action = _getFuncAction(msgName);
                        if (action != null)
                        {
                            action();
                        }
                    }
                }
            }
        }

        void ShowDiamonds()
        {
            // The diamond background shows only while the mall is available.
            getVarNode("ticketBG").SetActive(MgrSingleton<GeneralDataManager>.instance.IsMallAvailable);            
        }

        void OnClose()
        {
            ClosePage();
        }

        void ClosePage()
        {
            // Both close tweens start together and DelayExec waits for the longer of them, so the
            // pop does not cut the animation short.
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);

            // Removes this page by its own name once the wait ends.
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        void OnWeChat()
        {
            platform = LanguageController.GetString("@wechatTxt");
            // Sets the option type to Bind before starting OAuth so the platform manager handles
            // the result as a binding.
            MgrSingleton<PlatformManager>.instance.optionType = PlatformManager.OptionType.Bind;
            MgrSingleton<PlatformManager>.instance.WeChatOAuth();
        }

        void OnFacebook()
        {
            platform = LanguageController.GetString("@facebookTxt");
            MgrSingleton<PlatformManager>.instance.optionType = PlatformManager.OptionType.Bind;
            MgrSingleton<PlatformManager>.instance.FacebookOAuth();
        }

        void OnTwitter()
        {
            platform = LanguageController.GetString("@twitterTxt");
            MgrSingleton<PlatformManager>.instance.optionType = PlatformManager.OptionType.Bind;
            MgrSingleton<PlatformManager>.instance.TwitterOAuth();
        }

        void OnTicketHelp()
        {
            // Opens a prompt with no title, body text from the "@diamondDesc" key and a single
            // "@confirm" button.
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@diamondDesc", 0f, "@confirm", string.Empty, false);
        }

        void OnExpObtainHelp()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<ExperienceObtainRulePage>("ExperienceObtainRulePage");
            MgrSingleton<PageManager>.instance.pushPage("ExperienceObtainRulePage");
        }

        void OnAccountHistory()
        {
            MgrSingleton<AccountManager>.instance.RequestUserTransactionSummary();
        }

        void OnMyBets()
        {
            // Sets the transaction page type to ALL before asking for the user's orders.
            MgrSingleton<DRAROVOTransactionsManager>.instance.SetTransactionPageType(TransactionPageType.ALL);
            MgrSingleton<OrderManager>.instance.RequestUserOrders(0L, MgrSingleton<DRAROVOUserManager>.instance.UserID, 0L);
        }

        void OnCancel()
        {
            // OnCancel, OnTry and OnConfirmSuccess do the same thing: close both result panels and
            // restore the icon and particle nodes that BindingSuccess and SetErrorCode hide.
            BindSuccessObj.SetActive(false);
            BindFailedObj.SetActive(false);
            getVarNode("goldIcon").SetActive(true);
            getVarNode("ticketParticleSystem").SetActive(true);
        }

        void OnTry()
        {
            BindSuccessObj.SetActive(false);
            BindFailedObj.SetActive(false);
            getVarNode("goldIcon").SetActive(true);
            getVarNode("ticketParticleSystem").SetActive(true);
        }

        void OnConfirmSuccess()
        {
            BindSuccessObj.SetActive(false);
            BindFailedObj.SetActive(false);
            getVarNode("goldIcon").SetActive(true);
            getVarNode("ticketParticleSystem").SetActive(true);
        }

        int btnClickTimes = 0;
        void OnTitleClick()
        {
            // The count lives on the page instance; every sixth tap opens StateViewPage and starts
            // the count again.
            btnClickTimes++;
            if (btnClickTimes > 5)
            {
                CustomDebug.DebugLog.Invoke("-------OnTitleClick");
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<StateViewPage>("StateViewPage");
                MgrSingleton<PageManager>.instance.pushPage("StateViewPage");
                btnClickTimes = 0;
            }
        }

        int leftEdageTimes = 0;
        void OnleftEdage()
        {
            // Every tenth tap switches on debug log mode, initialises CustomDebug and resets the
            // count.
            leftEdageTimes++;
            if (leftEdageTimes > 9)
            {
                Debug.Log("-------OnleftEdage");
                Const.UseDebugLogMode = true;
                CustomDebug.Init();
                leftEdageTimes = 0;
            }
        }

        void HideContainer()
        {
            Container.SetActive(false);
        }

        void DisplayContainer()
        {
            Container.SetActive(true);
        }

        void BindingSuccess()
        {
            // Shows the success panel and hides the failure panel, the gold icon and the
            // particles; the OnCancel-style handlers undo this.
            common.setNodesVisible(this, new Dictionary<string, bool>()
            {
                { "BindingSucceccContent", true},
                { "BindingFailedContent", false},
                { "goldIcon", false},
                { "ticketParticleSystem", false}
            });

            if (bindSuccessContentAni != null)
            {
                bindSuccessContentAni.DORestart();
            }

            // Inserts the platform name stored when the bind started into the localized success
            // message.
            getVar<Text>("BindingSuccessTxt").text = string.Format(LanguageController.GetString("@bindSucceccTxt"), platform);

            // Refreshes so the new binding badge and any changed values appear.
            RefreshPage();
        }

        /// <summary>
        /// Public entry for a failed bind: shows the failure panel with the given text as it stands
        /// and, unlike BindingSuccess, does not refresh the page.
        /// </summary>
        public void SetErrorCode(string errorcode)
        {
            CustomDebug.DebugLog.Invoke("UserInfoPage set ErrorCode");

            common.setNodesVisible(this, new Dictionary<string, bool>()
            {
                { "BindingSucceccContent", false},
                { "BindingFailedContent", true},
                { "goldIcon", false},
                { "ticketParticleSystem", false}
            });

            if (bindFailedContentAni != null)
            {
                bindFailedContentAni.DORestart();
            }

            getVar<Text>("failedTxt").text = errorcode;
        }

        void RefreshTournamentTickets()
        {
            var coinText = getVar<Text>("mTicketNum");
            // Writes the ticket count as a grouped long (12345 becomes "12,345") into the same
            // label that RefreshPage fills with the diamond count.
            coinText.text = ((long)MgrSingleton<DRAROVOAccountManager>.instance.TournamentTicketCount).ToString("#,##0");
            // Shows the "ticket" node when at least one ticket exists and the "ticket0" node
            // otherwise.
            if (MgrSingleton<DRAROVOAccountManager>.instance.TournamentTicketCount > 0)
            {
                getVarNode("ticket0").SetActive(false);
                getVarNode("ticket").SetActive(true);
            }
            else
            {
                getVarNode("ticket0").SetActive(true);
                getVarNode("ticket").SetActive(false);
            }
        }

        void RefreshExperienceLimitedStatus()
        {
            // Below the cap, the daily-limit hint shows only while today's experience is maxed; at
            // the cap, the max-level hint always shows.
            if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel < maxUserLevel)
            {
                expLimitedHint.text = LanguageController.GetString("@todayExpLimited");
                expLimitedHint.gameObject.SetActive(MgrSingleton<DRAROVOAchievementManager>.instance.UserExpMaxed);
            }
            else
            {
                expLimitedHint.text = LanguageController.GetString("@maxExpLimited");
                expLimitedHint.gameObject.SetActive(true);
            }
        }
    }

}
