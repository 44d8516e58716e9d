/*
 * Runs the sign-up dialog for the current tournament. On entry it reads the current tournament,
 * asks for its rewards, binds the prize slots, tweens and panels, then fills in the hint and rule
 * texts. Button presses arrive through onFunction and page-refresh messages through
 * OnReceiveMessage. Both look up a string tag in one routing dictionary that onInit fills, so
 * onInit must run before either can act. Joining pays with coins or tickets by tournament type and
 * falls back to a coin quick-buy or a ticket request when the player has too little. Panels open
 * with scale and colour tweens, and they close by tweening out and then hiding after a coroutine
 * waits `delay` seconds.
 */
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Marks the class for XLua hotfix injection with the stateless flag.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class SignUpTournamentPage : BasePage
    {
        /// <summary>
        /// 比赛数据
        /// </summary>
        private Tournament tournamentData;

        /// <summary>
        /// 模式奖励项
        /// </summary>
        private List<TournamentRewardItem> rewardItems;

        /// <summary>
        /// 显示奖励的个数
        /// </summary>
        private int shownRweardCount;

        /// <summary>
        /// 奖励物体
        /// </summary>
        GameObject[] prizeObjs, prizeCoinObjs, prizeGiftObjs;

        /// <summary>
        /// 奖励描述
        /// </summary>
        Text[] prizeDescTxts, prizeValueTxts;

        /// <summary>
        /// animation运行时长
        /// </summary>
        private float defaultOpenInterval = 0.4f, defaultCloseInterval = 0.3f;

        /// <summary>
        /// 协程的延时时间
        /// </summary>
        private float delay = .3f;

        /// <summary>
        /// 功能动画
        /// </summary>
        DOTweenAnimation pageBGCloseAnim;

        /// <summary>
        /// Ease curves taken from two DOTweenAnimation components in InitAnims. They are used as
        /// the ease of every open and close scale tween on this page.
        /// </summary>
        AnimationCurve itemScaleOpenCurve, itemScaleCloseCurve;

        /// <summary>
        /// 报名容器
        /// </summary>
        RectTransform signUpRect;

        /// <summary>
        /// 报名失败物体
        /// </summary>
        Image failedContanierImg;
        /// <summary>
        /// Scaled in and out together with the fade of failedContanierImg by DisplayFailedPrompt
        /// and OnConfirmFailedMessage.
        /// </summary>
        RectTransform failedContentRect;

        /// <summary>
        /// 比赛规则
        /// </summary>
        RectTransform ruleRect;

        /// <summary>
        /// 帮助信息
        /// </summary>
        Image helpContentBGImg;
        /// <summary>
        /// Scaled in and out while helpContentBGImg fades between bgShowColor and alphaColor in
        /// OnRules and OnCloseHelp.
        /// </summary>
        RectTransform helpContentRect;

        /// <summary>
        /// 透明颜色
        /// </summary>
        private Color bgShowColor = new Color(1f, 1f, 1f, 175f / 255f), alphaColor = new Color(1f, 1f, 1f, 0f);

        /// <summary>
        /// 方法存储字典
        /// </summary>
        Dictionary<string, Action> FunctionActions = new Dictionary<string, Action>();

        ///<summary>
        /// 注册方法路由表
        ///</summary>
        private void RegisterFuncAction(string tag, Action funcCallback)
        {
            // Only the first registration of a tag is kept. Returning early also avoids the
            // ArgumentException that Dictionary.Add throws on a duplicate key.
            if (FunctionActions.ContainsKey(tag))
            {
                return;
            }

            FunctionActions.Add(tag, funcCallback);
        }

        ///<summary>
        /// 获得方法路由表的方法
        ///</summary>
        private Action GetFuncAction(string tag)
        {
            // An unknown tag yields null, and both callers then do nothing instead of throwing.
            Action func = null;
            bool result = FunctionActions.TryGetValue(tag, out func);

            return result ? func : null;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void onInit()
        {
            // These tags are matched against button names passed to onFunction and against the
            // second parameter of UMSG_PAGE_REFRESH messages, so renaming one breaks both paths.
            RegisterFuncAction("onConfirm", OnConfirm);
            RegisterFuncAction("onMore", OnMore);
            RegisterFuncAction("onRules", OnRules);
            RegisterFuncAction("onClose", OnClose);
            RegisterFuncAction("onCloseRules", OnCloseRules);
            RegisterFuncAction("onCloseHelp", OnCloseHelp);
            RegisterFuncAction("onConfirmFailedMessage", OnConfirmFailedMessage);
            RegisterFuncAction("refreshTournamentReward", RefreshTournamentReward);
            RegisterFuncAction("hideContainer", HideContainer);
            RegisterFuncAction("showContainer", ShowContainer);
        }

        /// <summary>
        /// 进入页面
        /// </summary>
        public override void onEnter()
        {
            // The handler is removed again in onExit. Without that, refresh messages would still
            // reach this page after it leaves.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            //初始化比赛奖励资源
            MgrSingleton<RankingResourcesManager>.instance.Initialize();

            // Reads the tournament that another page set on the manager. OnClose clears it again
            // with SetCurrentTournament(null).
            tournamentData = MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament;

            // Rewards are only requested when a tournament is set. The list is shown later, when
            // the "refreshTournamentReward" tag is dispatched. The three Init calls below must run
            // before RefreshUI, which uses signUpRect and itemScaleOpenCurve.
            if (tournamentData != null)
            {
                //请求比赛奖励
                MgrSingleton<TournamentManager>.instance.GetTournamentReward(tournamentData.MatchID, tournamentData.TournamentDefinitionID);
            }

            //初始化奖励物体
            InitializePrizeObjs();

            //初始化动画
            InitAnims();

            //初始化容器信息数据
            InitContainerInfos();

            //更新界面
            RefreshUI();
        }

        /// <summary>
        /// 初始化动画
        /// </summary>
        private void InitAnims()
        {
            // The node holds several DOTweenAnimation components. The one with id "closecolor"
            // becomes the page close animation, and its duration plus start delay becomes `delay`,
            // the wait used by DelayExec and every DelayHide coroutine. For example, a duration of
            // 0.25 with a delay of 0.1 gives 0.35 seconds. If none matches, `delay` keeps 0.3 and
            // pageBGCloseAnim stays unset.
            DOTweenAnimation[] dota = getVarNode("SignUpContentBG").GetComponents<DOTweenAnimation>();

            for (int i = 0; i < dota.Length; i++)
            {
                if (dota[i].id == "closecolor")
                {
                    pageBGCloseAnim = dota[i];
                    delay = dota[i].duration + dota[i].delay;
                }
            }

            // Only the easeCurve of these components is used. The components serve as editable
            // curve holders.
            itemScaleOpenCurve = getVar<DOTweenAnimation>("ScaleOpenCurve").easeCurve;
            itemScaleCloseCurve = getVar<DOTweenAnimation>("ScaleCloseCurve").easeCurve;
        }

        /// <summary>
        /// 初始化容器组件
        /// </summary>
        private void InitContainerInfos()
        {
            // Panel references are looked up again on each entry, not cached across visits.
            signUpRect = getVarNode("SignUpContainer").GetComponent<RectTransform>();

            failedContanierImg = getVar<Image>("FailedContainer");
            failedContentRect = getVarNode("FailedContent").GetComponent<RectTransform>();
            ruleRect = getVarNode("RulesContainer").GetComponent<RectTransform>();
            helpContentBGImg = getVar<Image>("GameRulePage");
            helpContentRect = getVarNode("RawBackgroundHelp").GetComponent<RectTransform>();
        }

        /// <summary>
        /// 初始化奖励物体
        /// </summary>
        void InitializePrizeObjs()
        {
            // Three fixed slots: index 0 is first place, 1 is second and 2 is third.
            prizeObjs = new GameObject[3];
            prizeCoinObjs = new GameObject[3];
            prizeGiftObjs = new GameObject[3];
            prizeDescTxts = new Text[3];
            prizeValueTxts = new Text[3];

            prizeObjs[0] = getVarNode("FirstPrize");
            prizeCoinObjs[0] = getVarNode("CoinIconFirst");
            prizeGiftObjs[0] = getVarNode("GiftIconFirst");
            prizeValueTxts[0] = getVar<Text>("FirstPrizeValue");
            prizeDescTxts[0] = getVar<Text>("PrizeDescFirst");

            prizeObjs[1] = getVarNode("SecondPrize");
            prizeCoinObjs[1] = getVarNode("CoinIconSecond");
            prizeGiftObjs[1] = getVarNode("GiftIconSecond");
            prizeValueTxts[1] = getVar<Text>("SecondPrizeValue");
            prizeDescTxts[1] = getVar<Text>("PrizeDescSecond");

            prizeObjs[2] = getVarNode("ThirdPrize");
            prizeCoinObjs[2] = getVarNode("CoinIconThird");
            prizeGiftObjs[2] = getVarNode("GiftIconThird");
            prizeValueTxts[2] = getVar<Text>("ThirdPrizeValue");
            prizeDescTxts[2] = getVar<Text>("PrizeDescThird");

            // All slots start hidden. RefreshTournamentReward then turns on the first
            // shownRweardCount of them.
            for (int i = 0; i < 3; i++)
            {
                prizeObjs[i].SetActive(false);
            }
        }

        /// <summary>
        /// 退出页面
        /// </summary>
        public override void onExit()
        {
            // Drops the reward list and the shown count, so the next entry starts with no rewards
            // until a refresh arrives.
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            if (rewardItems != null)
            {
                rewardItems.Clear();
                rewardItems = null;
            }

            shownRweardCount = 0;
        }

        /// <summary>
        /// 方法分发
        /// </summary>
        /// <param name="name"></param>
        public override void onFunction(string name)
        {
            // The name comes from the UI event, and names with no registered tag are ignored.
            Action func = GetFuncAction(name);

            if (func != null)
            {
                func();
            }
        }

        /// <summary>
        /// 刷新界面中的信息
        /// </summary>
        void RefreshUI()
        {
            // Shows the sign-up panel and hides the failure and rules panels, then scales the
            // sign-up panel to full size. ClosePage leaves it at scale zero, so this tween is what
            // makes it visible again.
            common.setNodesVisible(this, new Dictionary<string, bool>() { { "SignUpContainer", true }, { "FailedContainer", false }, { "RulesContainer", false } });

            signUpRect.DOScale(Vector3.one, defaultOpenInterval).SetEase(itemScaleOpenCurve);

            //设置界面数据
            getVar<Text>("RewardHint").text = string.Format(LanguageController.GetString("@rewardCountHintTxt"), tournamentData.DefinitonNode.Definition.RewardTotalCount);

            // A per-room limit above 999999 makes the hint show MinimumClients instead. For
            // example, a limit of 50 shows 50, while 1000000 shows the minimum client count.
            if (tournamentData.DefinitonNode.Definition.ClientPerRoomLimit > 999999)
            {
                getVar<Text>("HintTxt").text = string.Format(LanguageController.GetString("@TournamentPrizeTipsTxt3"), tournamentData.DefinitonNode.Definition.MinimumClients);
            }
            else
            {
                getVar<Text>("HintTxt").text = string.Format(LanguageController.GetString("@TournamentPrizeTipsTxt3"), tournamentData.DefinitonNode.Definition.ClientPerRoomLimit);
            }

            // The rule texts are chosen by MatchPageManager's MatchType, while OnConfirm, OnRules
            // and RefreshTournamentReward branch on CurrentTournamentType. If neither type
            // matches, the texts keep their prefab values.
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
            {
                // The coin rules receive the full price (Fee plus Cost) and Cost alone. For
                // example, Fee 100 and Cost 20 give 120 and 20.
                getVar<Text>("RulesTxet").text = string.Format(LanguageController.GetString("@coinsRulesTxt"), tournamentData.DefinitonNode.Definition.Fee + tournamentData.DefinitonNode.Definition.Cost, tournamentData.DefinitonNode.Definition.Cost);
                getVar<Text>("RuleBtnText").text = LanguageController.GetString("@howToPlay");
            }
            else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                getVar<Text>("RulesTxet").text = LanguageController.GetString("@giftRulesTxt");
                getVar<Text>("RuleBtnText").text = LanguageController.GetString("@PrizeDesc");
            }
        }

        /// <summary>
        /// 显示确认按钮
        /// </summary>
        /// <param name="show"></param>
        void ShowConfirmBtn(bool show)
        {
            // The confirm button and the coin and ticket buttons are shown in opposite states.
            getVarNode("onConfirm").SetActive(show);
            getVarNode("onUseCoin").SetActive(!show);
            getVarNode("onUseTicket").SetActive(!show);
        }

        /// <summary>
        /// 确认报名
        /// </summary>
        private void OnConfirm()
        {
            // Tournament types other than Coin and Reward make the confirm button do nothing.
            if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == DRAROVO.GoalOn.Frontend.Protocol.TournamentType.TournamentType_Coin)
            {
                JoinWithCoin();
            }
            else if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == DRAROVO.GoalOn.Frontend.Protocol.TournamentType.TournamentType_Reward)
            {
                JoinWithTicket();
            }
        }

        /// <summary>
        /// 用金币报名
        /// </summary>
        void JoinWithCoin()
        {
            // The price is Fee plus Cost, checked against the displayed balance. For example, a
            // balance of 90 against a price of 120 starts a quick buy for the missing 30.
            if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < tournamentData.DefinitonNode.Definition.Fee + tournamentData.DefinitonNode.Definition.Cost)
            {
                BriefBuyCoin();
            }
            else
            {
                // Both join paths send the same request with 0 as the third argument. Only the
                // pre-check differs.
                MgrSingleton<TournamentManager>.instance.RequestJoinTournament(tournamentData.MatchID, tournamentData.TournamentDefinitionID, 0, tournamentData.DefinitonNode.Definition.JoinType);
            }
        }

        /// <summary>
        /// 用门票报名
        /// </summary>
        void JoinWithTicket()
        {
            // TotalTickets is tested for null before the ticket count is trusted. Short-circuiting
            // means a null TotalTickets goes straight to the deficit branch.
            if (MgrSingleton<DRAROVOAccountManager>.instance.TotalTickets != null && MgrSingleton<DRAROVOAccountManager>.instance.TournamentTicketCount >= tournamentData.DefinitonNode.Definition.JoinTicketNum)
            {
                MgrSingleton<TournamentManager>.instance.RequestJoinTournament(tournamentData.MatchID, tournamentData.TournamentDefinitionID, 0, tournamentData.DefinitonNode.Definition.JoinType);
            }
            else
            {
                // The deficit is the required ticket count minus the tickets held. For example,
                // needing 3 with 1 held requests templates for 2.
                int defecitTicket = tournamentData.DefinitonNode.Definition.JoinTicketNum - MgrSingleton<DRAROVOAccountManager>.instance.TournamentTicketCount;
                MgrSingleton<TicketManager>.instance.RequestGetTicketTemplatesForActivity(defecitTicket);
            }
        }

        /// <summary>
        /// Flags a quick coin purchase of exactly the missing amount on the store manager and then
        /// requests the discount list. The flags are set first so they are in place when that
        /// request is made.
        /// </summary>
        void BriefBuyCoin()
        {
            MgrSingleton<DRAROVOStorePageManager>.instance.QuickBuyCoin = true;
            MgrSingleton<DRAROVOStorePageManager>.instance.NeededCoin = tournamentData.DefinitonNode.Definition.Fee + tournamentData.DefinitonNode.Definition.Cost - MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance;

            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        /// <summary>
        /// 查看更多奖励
        /// </summary>
        void OnMore()
        {
            // The page is created from its prefab first, so that pushPage can find it by the same
            // name.
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<TournamentPrizeViewPage>("TournamentPrizeViewPage", true, true);
            MgrSingleton<PageManager>.instance.pushPage("TournamentPrizeViewPage");
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        void OnClose()
        {
            // The current tournament is cleared before the close animation starts, so anything
            // reading it during the animation already sees null.
            MgrSingleton<DRAROVOTournamentManager>.instance.SetCurrentTournament(null);

            ClosePage();
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        void ClosePage()
        {
            // Plays the "closecolor" background animation and shrinks the sign-up panel. The page
            // is popped only after `delay`, so the animation finishes while the page is still on
            // screen.
            pageBGCloseAnim.DOPlay();

            signUpRect.DOScale(Vector3.zero, defaultCloseInterval).SetEase(itemScaleCloseCurve);

            StartCoroutine(DelayExec());
        }

        /// <summary>
        /// 延时执行
        /// </summary>
        IEnumerator DelayExec()
        {
            // mPageName identifies this page instance to the page manager.
            yield return new WaitForSeconds(delay);

            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        /// <summary>
        /// 查看赛规
        /// </summary>
        void OnRules()
        {
            // Coin tournaments open the rules panel with a scale tween. Reward tournaments open
            // the help panel with a background fade and a scale tween. The node is activated first
            // so the tween is visible.
            if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == DRAROVO.GoalOn.Frontend.Protocol.TournamentType.TournamentType_Coin)
            {
                getVarNode("RulesContainer").SetActive(true);
                ruleRect.DOScale(Vector3.one, defaultOpenInterval).SetEase(itemScaleOpenCurve);
            }
            else if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == DRAROVO.GoalOn.Frontend.Protocol.TournamentType.TournamentType_Reward)
            {
                getVarNode("HelpContent").SetActive(true);
                helpContentBGImg.DOColor(bgShowColor, defaultOpenInterval);
                helpContentRect.DOScale(Vector3.one, defaultOpenInterval).SetEase(itemScaleOpenCurve);
            }
        }

        /// <summary>
        /// 关闭赛规界面
        /// </summary>
        void OnCloseRules()
        {
            // The panel is scaled out first and deactivated only after `delay`, so the shrink is
            // seen before it disappears.
            ruleRect.DOScale(Vector3.zero, defaultCloseInterval).SetEase(itemScaleCloseCurve);

            StartCoroutine(DelayHideRule());
        }

        /// <summary>
        /// 延时关闭赛规界面
        /// </summary>
        private IEnumerator DelayHideRule()
        {
            yield return new WaitForSeconds(delay);

            getVarNode("RulesContainer").SetActive(false);
        }

        /// <summary>
        /// 关闭帮助界面
        /// </summary>
        void OnCloseHelp()
        {
            // Fades the background and shrinks the content at the same time. DelayHideHelp then
            // deactivates HelpContent once `delay` has passed.
            helpContentBGImg.DOColor(alphaColor, defaultCloseInterval);

            helpContentRect.DOScale(Vector3.zero, defaultCloseInterval).SetEase(itemScaleCloseCurve);

            StartCoroutine(DelayHideHelp());
        }

        /// <summary>
        /// 延时关闭帮助界面
        /// </summary>
        private IEnumerator DelayHideHelp()
        {
            yield return new WaitForSeconds(delay);

            getVarNode("HelpContent").SetActive(false);
        }

        /// <summary>
        /// 失败信息的确认按钮
        /// </summary>
        void OnConfirmFailedMessage()
        {
            // Reverses DisplayFailedPrompt: the background fades to transparent and the content
            // scales to zero before the container is deactivated.
            failedContanierImg.DOColor(alphaColor, defaultCloseInterval);

            failedContentRect.DOScale(Vector3.zero, defaultCloseInterval).SetEase(itemScaleCloseCurve);

            StartCoroutine(DelayHideFailed());
        }

        /// <summary>
        /// 延时关闭错误界面
        /// </summary>
        IEnumerator DelayHideFailed()
        {
            yield return new WaitForSeconds(delay);

            getVarNode("FailedContainer").SetActive(false);
        }

        /// <summary>
        /// 弹出失败提示
        /// </summary>
        public void DisplayFailedPrompt(string message)
        {
            // Public so code outside the page can report a failed sign-up. The container is
            // activated before the tweens so the fade and scale are visible. The message text is
            // set at once, not after the tween.
            getVarNode("FailedContainer").SetActive(true);

            failedContanierImg.DOColor(bgShowColor, defaultOpenInterval);

            failedContentRect.DOScale(Vector3.one, defaultOpenInterval).SetEase(itemScaleOpenCurve);

            getVar<Text>("FailedTxt").text = message;
        }

        /// <summary>
        /// 隐藏全部容器
        /// </summary>
        void HideContainer()
        {
            // Hides every panel under allContainer at once. It is reachable by the "hideContainer"
            // tag from a button or a refresh message.
            getVarNode("allContainer").SetActive(false);
        }

        /// <summary>
        /// 显示全部容器
        /// </summary>
        void ShowContainer()
        {
            getVarNode("allContainer").SetActive(true);
        }

        /// <summary>
        /// 刷新奖金
        /// </summary>
        void RefreshTournamentReward()
        {
            // When the manager returns null, nothing changes and the slots keep their previous
            // state.
            rewardItems = MgrSingleton<DRAROVOTournamentManager>.instance.TournamentRewardItems;

            if (rewardItems != null)
            {
                // The "more prizes" button and the reward hint appear only with more than three
                // rewards. Exactly three fit in the slots, so both are hidden.
                if (rewardItems.Count > 3)
                {
                    getVarNode("moreprize").SetActive(true);
                    getVarNode("RewardHint").SetActive(true);
                }
                else
                {
                    getVarNode("moreprize").SetActive(false);
                    getVarNode("RewardHint").SetActive(false);
                }

                // The shown count is the smaller of the list size and 3. For example, 5 rewards
                // show 3, and 2 rewards show 2 with the third slot left as it was.
                if (rewardItems.Count >= 3)
                {
                    shownRweardCount = 3;
                }
                else
                {
                    shownRweardCount = rewardItems.Count;
                }

                for (int i = 0; i < shownRweardCount; i++)
                {
                    prizeObjs[i].SetActive(true);

                    if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == TournamentType.TournamentType_Coin)
                    {
                        prizeCoinObjs[i].SetActive(true);
                        prizeGiftObjs[i].SetActive(false);
                        prizeDescTxts[i].gameObject.SetActive(false);
                        prizeValueTxts[i].gameObject.SetActive(true);
                        // Coin tournaments show only the coin icon and the bonus, written as a
                        // whole number through the int cast.
                        prizeValueTxts[i].text = string.Format("{0}", (int)rewardItems[i].Bonus);
                    }
                    else if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == TournamentType.TournamentType_Reward)
                    {
                        prizeCoinObjs[i].SetActive(false);
                        prizeValueTxts[i].gameObject.SetActive(false);

                        // The icon path is built from RewardIconID. When no sprite loads, the
                        // reward description text is shown in place of the gift icon.
                        Sprite s = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/PrizeIcon/PrizeIcon{0}", rewardItems[i].RewardIconID));
                        if (s == null)
                        {
                            prizeGiftObjs[i].SetActive(false);
                            prizeDescTxts[i].gameObject.SetActive(true);
                            prizeDescTxts[i].text = rewardItems[i].RewardDescription;
                        }
                        else
                        {
                            prizeGiftObjs[i].SetActive(true);
                            prizeGiftObjs[i].GetComponent<Image>().sprite = s;
                            prizeDescTxts[i].gameObject.SetActive(false);
                        }

                        // RewardType is compared as a string. Types "4" and "5" hide the amount,
                        // and every other type shows RewardAmount as given.
                        if (rewardItems[i].RewardType != "4" && rewardItems[i].RewardType != "5")
                        {
                            prizeValueTxts[i].gameObject.SetActive(true);
                            prizeValueTxts[i].text = rewardItems[i].RewardAmount;
                        }
                        else
                        {
                            prizeValueTxts[i].gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects params[0] to be the target page name and params[1] the tag. Messages with fewer
        /// than two params or for another page are ignored. Matching tags run through the same
        /// routing table as onFunction.
        /// </summary>
        void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string tagname = msgParams[1] as string;

                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        Action func = GetFuncAction(tagname);
                        if (func != null)
                        {
                            func();
                        }
                    }
                }
            }
        }
    }
}
