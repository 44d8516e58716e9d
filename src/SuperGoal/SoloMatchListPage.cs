/*
 * Lists solo matches under four tabs and keeps the list, the tab buttons and the jackpot red dots
 * in step with shared manager state. onInit binds string tags to the tab, back, hide and jackpot
 * handlers; those handlers run either through onFunction or through UMSG_PAGE_REFRESH messages
 * addressed to this page by name. onEnter caches the scroll controller and UI nodes, chooses the
 * starting tab and fills the list, so it must run before any handler that touches those cached
 * fields. Each tab handler stores a new list type on DRAROVOSoloMatchListManager and calls
 * RefreshScrollView, which reads that type to pick which SoloMatchListManager map to load.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal {
[global::XLua.Hotfix(global::XLua.HotfixFlag.Stateless)]
internal class SoloMatchListPage : BasePage
{

    /// <summary>
    /// Transform of the mMatchContainer node, cached in onEnter; the MatchSVController on it
    /// renders the list and is cached alongside it.
    /// </summary>
    private Transform matchContentPartent;

    private MatchSVController matchSVController;

    /// <summary>
    /// Tag-to-handler table; RegisterFuncAction keeps the first callback for a tag and ignores
    /// later ones.
    /// </summary>
    private Dictionary<string, Action> FunctionActions = new Dictionary<string, Action>();

    /// <summary>
    /// Map currently shown, keyed by a string group and then by a long. RefreshScrollView replaces
    /// it and pushes each group to the controller. The tab handlers read its Count before replacing
    /// it, so at that point it still holds the previous tab's map.
    /// </summary>
    public Dictionary<string, Dictionary<long, Match>> curMatchMap;

    /// <summary>
    /// Tab button tweens, cached in onEnter and restarted by the matching tab handler on each
    /// press.
    /// </summary>
    private DOTweenAnimation hotBtnEffect;

    private DOTweenAnimation fixturesBtnEffect;

    private DOTweenAnimation resultsBtnEffect;

    private DOTweenAnimation myGameBtnEffect;

    /// <summary>
    /// Both red dots are set to the same value, HasUnclaimedJackpot, in UpdateJackpotStatus.
    /// </summary>
    private GameObject redDot1;

    private GameObject redDot2;

    /// <summary>
    /// One static XLua DelegateBridge per method. When one is assigned, its method forwards this
    /// (and any arguments) to it and skips the C# body that follows.
    /// </summary>
    private static DelegateBridge _c__Hotfix0_ctor;

    private static DelegateBridge __Hotfix0_RegisterFuncAction;

    private static DelegateBridge __Hotfix0_GetFuncAction;

    private static DelegateBridge __Hotfix0_onInit;

    private static DelegateBridge __Hotfix0_onEnter;

    private static DelegateBridge __Hotfix0_onResume;

    private static DelegateBridge __Hotfix0_onPause;

    private static DelegateBridge __Hotfix0_InitTabButton;

    private static DelegateBridge __Hotfix0_onExit;

    private static DelegateBridge __Hotfix0_onFunction;

    private static DelegateBridge __Hotfix0_RefreshScrollView;

    private static DelegateBridge __Hotfix0_RefreshScrollViewData;

    private static DelegateBridge __Hotfix0_RefreshJackpots;

    private static DelegateBridge __Hotfix0_OnReceiveMessage;

    private static DelegateBridge __Hotfix0_OnHot;

    private static DelegateBridge __Hotfix0_OnFixtures;

    private static DelegateBridge __Hotfix0_OnResults;

    private static DelegateBridge __Hotfix0_OnMyGame;

    private static DelegateBridge __Hotfix0_OnClose;

    private static DelegateBridge __Hotfix0_HidePage;

    private static DelegateBridge __Hotfix0_UpdateJackpotStatus;

    public SoloMatchListPage() {
        if (null != _c__Hotfix0_ctor) {
            _c__Hotfix0_ctor.__Gen_Delegate_Imp13(this);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RegisterFuncAction(string tag, Action funcCallback)
    {
        if(null != __Hotfix0_RegisterFuncAction) {
            __Hotfix0_RegisterFuncAction.__Gen_Delegate_Imp56(this, tag, funcCallback);
        } else {
        // A repeated tag returns early instead of throwing, so re-running onInit leaves the first
        // bindings in place.
        if (this.FunctionActions.ContainsKey(tag))
                return;
        this.FunctionActions.Add(tag, funcCallback);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Action GetFuncAction(string tag)
    {
        if(null != __Hotfix0_GetFuncAction) {
            return __Hotfix0_GetFuncAction.__Gen_Delegate_Imp347(this, tag);
        }
        Action actionOut = null;
            bool success = this.FunctionActions.TryGetValue(tag, out actionOut);
            // An unknown tag yields null; both onFunction and OnReceiveMessage skip a null
            // handler.
            return (!success) ? (null) : actionOut;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onInit()
    {
        if(null != __Hotfix0_onInit) {
            __Hotfix0_onInit.__Gen_Delegate_Imp13(this);
        } else {
        // "onBack" is bound to OnClose and "hideSoloMatchListPage" to HidePage. These seven tags
        // are the only names onFunction and OnReceiveMessage can act on.
        this.RegisterFuncAction("onHot", OnHot);
        this.RegisterFuncAction("onFixtures", OnFixtures);
        this.RegisterFuncAction("onResults", OnResults);
        this.RegisterFuncAction("onMyGame", OnMyGame);
        this.RegisterFuncAction("onBack", OnClose);
        this.RegisterFuncAction("refreshJackpotStatus", this.UpdateJackpotStatus);
            this.RegisterFuncAction("hideSoloMatchListPage", this.HidePage);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onEnter()
    {
        if(null != __Hotfix0_onEnter) {
            __Hotfix0_onEnter.__Gen_Delegate_Imp13(this);
        } else {
        // Registered on each enter and removed in onExit, so the two calls must stay paired.
        this.registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, this.OnReceiveMessage);
        PageManager.instance.ShowHeaderPage(true);
        // Marks the shared managers as being on this list rather than the home or rank page, and
        // sets the match type to single player; OnClose sets it back to None.
        SoloMatchListManager.instance.isInHomePage = false;
        SoloMatchListManager.instance.IsInRankPage = false;
        MatchPageManager.instance.SetMatchType(MatchType.SinglePlayer);
        MatchPageManager.instance.SetMatchTypeTest(true);
        // Nodes are cached here rather than in onInit. UpdateJackpotStatus and RefreshScrollView
        // below use them, so those calls must stay after this block.
        this.matchContentPartent = this.getVarNode("mMatchContainer").transform;
            this.matchSVController = this.matchContentPartent.GetComponent<MatchSVController>();
            this.hotBtnEffect = this.getVarNode("hotBtnEffect").GetComponent<DOTweenAnimation>();
        this.fixturesBtnEffect = this.getVarNode("FixturesBtnEffect").GetComponent<DOTweenAnimation>();
        this.resultsBtnEffect = this.getVarNode("resultsBtnEffect").GetComponent<DOTweenAnimation>();
        this.myGameBtnEffect = this.getVarNode("myGameBtnEffect").GetComponent<DOTweenAnimation>();
        this.redDot1 = this.getVarNode("RedDot1");
        this.redDot2 = this.getVarNode("RedDot2");
        // When no tab-switch animation is pending: if the hot or fixtures tab was clicked before,
        // the tab container is set straight to full scale; otherwise its intro tween plays.
        if (!DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation)
        {
            if (DRAROVOSoloMatchListManager.instance.isClickedHotBtn || DRAROVOSoloMatchListManager.instance.isClickedNotFinishedBtn)
            {
                this.getVarNode("tabBtnContariner").GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            }
            else
            {
                this.getVarNode("tabBtnContariner").GetComponent<DOTweenAnimation>().DOPlay();
            }
        }
        DRAROVOSoloMatchListManager.instance.InitCurve(this.getVarNode("EaseCurve"));
        // A first visit with no list type defaults to Hot.
        if (DRAROVOSoloMatchListManager.instance.listType == DRAROVOSoloMatchListManager.SoloMatchListType.None)
            DRAROVOSoloMatchListManager.instance.listType = DRAROVOSoloMatchListManager.SoloMatchListType.Hot;
        if (DRAROVOSoloMatchListManager.instance.listType == DRAROVOSoloMatchListManager.SoloMatchListType.Hot)
        {
            curMatchMap = SoloMatchListManager.instance.HotMatchs;
                // An empty hot list falls back to the fixtures list and shows the fixtures button
                // instead of the hot one. InitTabButton runs only on this Hot path, so entering
                // with another type leaves the tab buttons as they were.
                if (curMatchMap.Count == 0)
                {
                    DRAROVOSoloMatchListManager.instance.listType = DRAROVOSoloMatchListManager.SoloMatchListType.NotFinished;
                    this.InitTabButton(false);
                }
                else
                {
                    this.InitTabButton(true);
                }
        }
        // Jackpot dots are updated before the list is filled.
        this.UpdateJackpotStatus();
        this.RefreshScrollView();
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onResume()
    {
        if(null != __Hotfix0_onResume) {
            __Hotfix0_onResume.__Gen_Delegate_Imp13(this);
        } else {
        
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onPause()
    {
        if(null != __Hotfix0_onPause) {
            __Hotfix0_onPause.__Gen_Delegate_Imp13(this);
        } else {
        
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitTabButton(bool isHot)
    {
        if (null != __Hotfix0_InitTabButton) {
            __Hotfix0_InitTabButton.__Gen_Delegate_Imp34(this, isHot);
            return;
        }
        // Results and my-game buttons are always hidden here, and exactly one of hot or fixtures
        // is shown, chosen by isHot.
        this.setNodesVisible(new Dictionary<string, bool>() { { "resultsBtn", false }, { "myGameBtn", false } });
        if (isHot)
        {
            this.setNodesVisible(new Dictionary<string, bool>() { { "hotBtn", true }, { "fixturesBtn", false } });
        }
        else
        {
            this.setNodesVisible(new Dictionary<string, bool>() { { "hotBtn", false }, { "fixturesBtn", true } });
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onExit()
    {
        if(null != __Hotfix0_onExit) {
            __Hotfix0_onExit.__Gen_Delegate_Imp13(this);
        } else {
            // DisplayPushPages runs first, then the refresh handler registered in onEnter is
            // removed.
            DRAROVOSoloMatchListManager.instance.DisplayPushPages();
            this.removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, this.OnReceiveMessage);
        }

    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onFunction(string name)
    {
        if(null != __Hotfix0_onFunction) {
            __Hotfix0_onFunction.__Gen_Delegate_Imp31(this, name);
        } else {
            Action actionForHandle = this.GetFuncAction(name);
            // Names with no registered handler are ignored.
            if (actionForHandle != null)
            actionForHandle();
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshScrollView()
    {
        if(null != __Hotfix0_RefreshScrollView) {
            __Hotfix0_RefreshScrollView.__Gen_Delegate_Imp13(this);
        } else {
        // Clears the controller and hides all four empty-list placeholders, so at most one
        // placeholder is visible after the switch below.
        this.matchSVController.clearData();
        this.setNodesVisible(new Dictionary<string, bool>()
        {
            {"notHaveHotMatch", false },
            {"notHaveNotFinishedMatch", false },
            {"notHaveFinishedMatch", false },
            {"notHaveMyGames", false }
        });
        DRAROVOSoloMatchListManager.SoloMatchListType curListType = DRAROVOSoloMatchListManager.instance.listType;
        // A list type that matches no case, such as None, leaves curMatchMap as it was and shows
        // no placeholder.
        switch(curListType)
        {
            case DRAROVOSoloMatchListManager.SoloMatchListType.Hot:
                    curMatchMap = SoloMatchListManager.instance.HotMatchs;
                    if (curMatchMap.Count == 0)
                        this.getVarNode("notHaveHotMatch").SetActive(true);
                    break;
            case DRAROVOSoloMatchListManager.SoloMatchListType.NotFinished:
                    curMatchMap = SoloMatchListManager.instance.NotFinishedMatchs;
                    if (curMatchMap.Count == 0)
                        this.getVarNode("notHaveNotFinishedMatch").SetActive(true);
                    break;
            case DRAROVOSoloMatchListManager.SoloMatchListType.Finished:
                    curMatchMap = SoloMatchListManager.instance.FinishedMatchs;
                    if (curMatchMap.Count == 0)
                        this.getVarNode("notHaveFinishedMatch").SetActive(true);
                    break;
            case DRAROVOSoloMatchListManager.SoloMatchListType.MyGame:
                    curMatchMap = SoloMatchListManager.instance.MyGameMatchs;
                    if (curMatchMap.Count == 0)
                        this.getVarNode("notHaveMyGames").SetActive(true);
                    break;
        }
        // Each string group is pushed with its inner map; an empty map pushes nothing and leaves
        // only the placeholder showing.
        foreach(KeyValuePair<string, Dictionary<long, Match>> data in curMatchMap)
        {
            matchSVController.PushMatchData(data.Key, data.Value);
        }
        matchSVController.refresh();
            // The animation flag a tab handler sets is cleared once the list is rebuilt, so it
            // covers a single refresh.
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = false;
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RefreshScrollViewData(Match newMatchData)
    {
        if(null != __Hotfix0_RefreshScrollViewData) {
            __Hotfix0_RefreshScrollViewData.__Gen_Delegate_Imp31(this, newMatchData);
        } else {
            // Passes one updated match to the controller instead of rebuilding the whole list.
            matchSVController.RefreshMatchContentData(newMatchData);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RefreshJackpots()
    {
        if (null != __Hotfix0_RefreshJackpots) {
            __Hotfix0_RefreshJackpots.__Gen_Delegate_Imp13(this);
        } else {
            matchSVController.RefreshJackpot();
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
    {
        if(null != __Hotfix0_OnReceiveMessage) {
            __Hotfix0_OnReceiveMessage.__Gen_Delegate_Imp287(this, msg, msgParams);
        } else {
        // Acts only when at least two params arrive, the first equal to this page's mPageName and
        // the second a registered tag; for example [mPageName, "refreshJackpotStatus"] runs
        // UpdateJackpotStatus. A first param that is not a string reads as null and the message is
        // ignored.
        if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null)
        {
                if (msgParams.Length > 1)
                {
                    if (!string.IsNullOrEmpty(msgParams[0] as string) && (msgParams[0] as string).Equals(this.mPageName))
                    {
                        Action actionForHandle = GetFuncAction((msgParams[1] as string));
                        if (actionForHandle != null)
                            actionForHandle();
                    }
                }
        }
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnHot()
    {
        if(null != __Hotfix0_OnHot) {
            __Hotfix0_OnHot.__Gen_Delegate_Imp13(this);
        } else {
        // curMatchMap here is still the map of the tab shown before the press. The switch
        // animation is flagged only on the first press of Hot while that map has entries;
        // isClickedHotBtn then stays set, so later presses do not animate.
        if (DRAROVOSoloMatchListManager.instance.isClickedHotBtn || curMatchMap.Count == 0)
        {
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = false;
        }
        else
        {
            DRAROVOSoloMatchListManager.instance.isClickedHotBtn = true;
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = true;
        }
        hotBtnEffect.DORestart();
        // listType must be set before RefreshScrollView, which reads it to load HotMatchs.
        DRAROVOSoloMatchListManager.instance.listType = DRAROVOSoloMatchListManager.SoloMatchListType.Hot;
        this.RefreshScrollView();
        this.setNodesVisible(new Dictionary<string, bool>() { { "hotBtn", true }, { "fixturesBtn", false }, { "resultsBtn", false }, { "myGameBtn", false } });
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnFixtures()
    {
        if(null != __Hotfix0_OnFixtures) {
            __Hotfix0_OnFixtures.__Gen_Delegate_Imp13(this);
        } else {
        // Same rule as OnHot, tracked by isClickedNotFinishedBtn; the fixtures tab maps to the
        // NotFinished list type.
        if (DRAROVOSoloMatchListManager.instance.isClickedNotFinishedBtn || curMatchMap.Count == 0)
        {
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = false;
        }
        else
        {
            DRAROVOSoloMatchListManager.instance.isClickedNotFinishedBtn = true;
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = true;
        }
        fixturesBtnEffect.DORestart();
        DRAROVOSoloMatchListManager.instance.listType = DRAROVOSoloMatchListManager.SoloMatchListType.NotFinished;
        this.RefreshScrollView();
        this.setNodesVisible(new Dictionary<string, bool>() { { "hotBtn", false }, { "fixturesBtn", true }, { "resultsBtn", false }, { "myGameBtn", false } });
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnResults()
    {
        if(null != __Hotfix0_OnResults) {
            __Hotfix0_OnResults.__Gen_Delegate_Imp13(this);
        } else {
        // Same rule, tracked by isClickedFinishedBtn; the results tab maps to the Finished list
        // type.
        if (DRAROVOSoloMatchListManager.instance.isClickedFinishedBtn || curMatchMap.Count == 0)
        {
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = false;
        }
        else
        {
            DRAROVOSoloMatchListManager.instance.isClickedFinishedBtn = true;
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = true;
        }
        resultsBtnEffect.DORestart();
        DRAROVOSoloMatchListManager.instance.listType = DRAROVOSoloMatchListManager.SoloMatchListType.Finished;
        this.RefreshScrollView();
        this.setNodesVisible(new Dictionary<string, bool>() { { "hotBtn", false }, { "fixturesBtn", false }, { "resultsBtn", true }, { "myGameBtn", false } });
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnMyGame()
    {
        if(null != __Hotfix0_OnMyGame) {
            __Hotfix0_OnMyGame.__Gen_Delegate_Imp13(this);
        } else {
        // Same rule, tracked by isClickedMyGameBtn.
        if (DRAROVOSoloMatchListManager.instance.isClickedMyGameBtn || curMatchMap.Count == 0)
        {
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = false;
        }
        else
        {
            DRAROVOSoloMatchListManager.instance.isClickedMyGameBtn = true;
            DRAROVOSoloMatchListManager.instance.isPlaySwitchTabAnimation = true;
        }
        myGameBtnEffect.DORestart();
        DRAROVOSoloMatchListManager.instance.listType = DRAROVOSoloMatchListManager.SoloMatchListType.MyGame;
        // HandleMyGameMatchMap is called after the list type is set and before RefreshScrollView
        // reads MyGameMatchs.
        SoloMatchListManager.instance.HandleMyGameMatchMap();
        this.RefreshScrollView();
        this.setNodesVisible(new Dictionary<string, bool>() { { "hotBtn", false }, { "fixturesBtn", false }, { "resultsBtn", false }, { "myGameBtn", true } });
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnClose()
    {
        if (null != __Hotfix0_OnClose) {
            __Hotfix0_OnClose.__Gen_Delegate_Imp13(this);
        } else {
            // Clears the solo list manager's data, goes back one page, then resets the match type
            // that onEnter set to SinglePlayer.
            DRAROVOSoloMatchListManager.instance.ClearData();
            PageManager.instance.BackPage(false);
            MatchPageManager.instance.SetMatchType(MatchType.None);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HidePage()
    {
        if (null != __Hotfix0_HidePage) {
            __Hotfix0_HidePage.__Gen_Delegate_Imp13(this);
        } else {
            // Only deactivates the page's container; the page is not popped, and its message
            // handler stays registered until onExit.
            this.mContainer.SetActive(false);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateJackpotStatus()
    {
        if (null != __Hotfix0_UpdateJackpotStatus) {
            __Hotfix0_UpdateJackpotStatus.__Gen_Delegate_Imp13(this);
        } else {
            this.redDot1.SetActive(DRAROVOSoloMatchListManager.instance.HasUnclaimedJackpot);
            this.redDot2.SetActive(DRAROVOSoloMatchListManager.instance.HasUnclaimedJackpot);
            // After the dots, the controller's jackpot display is refreshed through
            // RefreshJackpots, so both stay in step on each call.
            this.RefreshJackpots();
        }
    }
}
}
