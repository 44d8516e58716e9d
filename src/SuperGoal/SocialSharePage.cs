/*
 * Shows a share card for the current match and the signed-in user, and dims effects on the match
 * pages beneath it while it is open. onInit binds two button tags in a string-to-Action table, and
 * onFunction dispatches incoming tag names through that table. onEnter fills the card and sends
 * "hideEffect" to eight pages; onBack pops this page and sends "showEffect" to the same eight.
 * Each method that has a matching static DelegateBridge field checks it first and, when it is set,
 * runs it instead of the C# body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Assets.Scripts.Client.Sdk.Message.Entities;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal {
[global::XLua.Hotfix(global::XLua.HotfixFlag.Stateless)]
public class SocialSharePage : BasePage
{

    /// <summary>
    /// One static XLua DelegateBridge per method. When one is assigned, its method forwards this
    /// (and any arguments) to it and skips the C# body that follows.
    /// </summary>
    private static DelegateBridge _c__Hotfix0_ctor;

    private static DelegateBridge __Hotfix0_onEnter;

    private static DelegateBridge __Hotfix0_onInit;

    private static DelegateBridge __Hotfix0_onConfirmShare;

    private static DelegateBridge __Hotfix0_delayToClosePage;

    private static DelegateBridge __Hotfix0_onBack;

    private static DelegateBridge __Hotfix0__addFuncAction;

    private static DelegateBridge __Hotfix0__getFuncAction;

    private static DelegateBridge __Hotfix0_onFunction;

    private static DelegateBridge __Hotfix0_setShareData;

    /// <summary>
    /// Tag-to-handler table, filled by onInit through _addFuncAction and read by onFunction through
    /// _getFuncAction.
    /// </summary>
    private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

    public SocialSharePage() {
        if (null != _c__Hotfix0_ctor) {
            _c__Hotfix0_ctor.__Gen_Delegate_Imp13(this);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onEnter()
    {
        if(null != __Hotfix0_onEnter) {
            __Hotfix0_onEnter.__Gen_Delegate_Imp13(this);
        } else {
        // The card is filled before effects are hidden. The eight page names below must stay
        // matched with the eight in onBack, or an effect hidden on entry is never shown again.
        this.setShareData();
        PageManager.instance.refreshPage("MatchPage", "hideEffect");
        PageManager.instance.refreshPage("MatchOddsContent", "hideEffect");
        PageManager.instance.refreshPage("NextTeamToScoreContent", "hideEffect");
        PageManager.instance.refreshPage("OddEvenContent", "hideEffect");
        PageManager.instance.refreshPage("OverallContent", "hideEffect");
        PageManager.instance.refreshPage("TotalGoalsContent", "hideEffect");
        PageManager.instance.refreshPage("oneOverall", "hideEffect");
        PageManager.instance.refreshPage("oneGoal", "hideEffect");
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onInit()
    {
        if(null != __Hotfix0_onInit) {
            __Hotfix0_onInit.__Gen_Delegate_Imp13(this);
        } else {
        // These tags are the exact names onFunction must receive to reach each handler.
        this._addFuncAction( "onConfirmShare", this.onConfirmShare);
        this._addFuncAction( "onBack", this.onBack);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void onConfirmShare()
    {
        if(null != __Hotfix0_onConfirmShare) {
            __Hotfix0_onConfirmShare.__Gen_Delegate_Imp13(this);
        } else {
        
        }
    }
    
    [DebuggerHidden]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private IEnumerator delayToClosePage()
    {
        if(null != __Hotfix0_delayToClosePage) {
            return __Hotfix0_delayToClosePage.__Gen_Delegate_Imp51(this);
        }
        return this.delayToClosePageRoutine();
    }

    private IEnumerator delayToClosePageRoutine()
    {
        // Waits one second of scaled game time, then closes through onBack, so the page name pop
        // and effect restore happen exactly as for a direct back action.
        yield return new WaitForSeconds(1f);
        this.onBack();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void onBack()
    {
        if(null != __Hotfix0_onBack) {
            __Hotfix0_onBack.__Gen_Delegate_Imp13(this);
        } else {
        // Pops this page by its own mPageName first, then restores effects on the same pages that
        // onEnter hid.
        PageManager.instance.popPage(this.mPageName);
        PageManager.instance.refreshPage("MatchPage", "showEffect");
        PageManager.instance.refreshPage("MatchOddsContent", "showEffect");
        PageManager.instance.refreshPage("NextTeamToScoreContent", "showEffect");
        PageManager.instance.refreshPage("OddEvenContent", "showEffect");
        PageManager.instance.refreshPage("OverallContent", "showEffect");
        PageManager.instance.refreshPage("TotalGoalsContent", "showEffect");
        PageManager.instance.refreshPage("oneOverall", "showEffect");
        PageManager.instance.refreshPage("oneGoal", "showEffect");
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void _addFuncAction(string tag, Action funcCallback)
    {
        if(null != __Hotfix0__addFuncAction) {
            __Hotfix0__addFuncAction.__Gen_Delegate_Imp56(this, tag, funcCallback);
        } else {
        // A repeated tag is ignored rather than replacing the handler or throwing, so the first
        // callback registered for a tag wins.
        if(this._onFunctionActions.ContainsKey(tag))
                return;
        this._onFunctionActions.Add(tag, funcCallback);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Action _getFuncAction(string tag)
    {
        if(null != __Hotfix0__getFuncAction) {
            return __Hotfix0__getFuncAction.__Gen_Delegate_Imp347(this, tag);
        }
        Action actionOut = null;
            // An unknown tag leaves success false and yields null, which onFunction treats as
            // nothing to do.
            bool success = this._onFunctionActions.TryGetValue(tag, out actionOut);
            return (!success) ? (null) : actionOut;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void onFunction(string name)
    {
        if(null != __Hotfix0_onFunction) {
            __Hotfix0_onFunction.__Gen_Delegate_Imp31(this, name);
        } else {
            Action actionForHandle = this._getFuncAction(name);
            // Names with no registered handler are dropped without error.
            if (null == actionForHandle)
                return;
            actionForHandle();
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void setShareData()
    {
        if(null != __Hotfix0_setShareData) {
            __Hotfix0_setShareData.__Gen_Delegate_Imp13(this);
        } else {
            CMatchData cMatchData = DRAROVOTournamentManager.instance.curMatchData;
            // Team names are localized through common.GetLocale before common.HandleStringLength
            // is applied with a limit of 17.
            this.getVar<Text>("Home_team_name").text = common.HandleStringLength(common.GetLocale(cMatchData.HomeTeam), 17);
            this.getVar<Text>("Away_team_name").text = common.HandleStringLength(common.GetLocale(cMatchData.AwayTeam), 17);
            // MatchTime is parsed, then relabelled as UTC whatever kind Parse gave it, so
            // ToLocalTime shifts it into the device zone; on a device at UTC+8 a parsed 12:00
            // shows as 20:00.
            DateTime dateTime = DateTime.Parse(cMatchData.MatchTime);
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
            DateTime dd = dateTime.ToLocalTime();
            // Shows month and day, then 24-hour hours and minutes, with no year or seconds.
            this.getVar<Text>("mMatchTime").text = dd.ToString("MM-dd HH:mm");
            // The avatar image is set from the user's customization data and avatar ID together,
            // and the nickname is read from the same user manager.
            common.setChatAvatar(this.getVar<Image>("mAvatar"), 
                DRAROVOUserManager.instance.UserInfo.AvatarCustomization, DRAROVOUserManager.instance.UserInfo.AvatarID);
            this.getVar<Text>("mNickName").text = DRAROVOUserManager.instance.NickName;
        }
    }
}
}
