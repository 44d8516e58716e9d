/*
 * Share popup shown after a tournament match: it displays the player's rank and reward for the
 * current match and switches from a prompt to share content. Button names reach handlers through
 * onFunction, which looks them up in a name-to-Action table filled in onInit. Data arrives as a
 * UMSG_PAGE_REFRESH message whose first parameter equals this page's name; the second parameter is
 * a "points|ranking" string that is split and passed to setShareData. Entering hides MatchPage's
 * effect, and confirming or going back pops the page and shows the effect again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Client.Sdk.Message.Entities;
using static SuperGoal.CustomDebug;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class RankSharePage : BasePage
    {


        public RankSharePage()
        {

        }

        override public void onEnter()
        {
            // Registered on every entry; onConfirm and onExit both remove it.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            MgrSingleton<PageManager>.instance.refreshPage("MatchPage", "hideEffect");
        }

        override public void onInit()
        {
            _addFuncAction("onConfirm", onConfirm);
            _addFuncAction("onShare", onShare);
            _addFuncAction("onConfirmShare", onConfirmShare);
            // Back uses the same handler as confirm.
            _addFuncAction("onBack", onConfirm);
        }

        /// <summary>
        /// The handler is removed before popping so no refresh reaches the closed page; then
        /// MatchPage's effect, hidden in onEnter, is restored.
        /// </summary>
        private void onConfirm()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<PageManager>.instance.refreshPage("MatchPage", "showEffect");
        }

        /// <summary>
        /// Swaps SharePop for ShareContent and picks the icon by match type; other match types
        /// leave both icons as they were.
        /// </summary>
        private void onShare()
        {
            common.setNodesVisible(this, new Dictionary<string, bool> { { "SharePop", false }, { "ShareContent", true } });

            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
            {
                common.setNodesVisible(this, new Dictionary<string, bool> { { "GiftIcon_1", false }, { "MoneyIcon_1", true } });
            }
            else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                common.setNodesVisible(this, new Dictionary<string, bool> { { "GiftIcon_1", true }, { "MoneyIcon_1", false } });
            }
        }

        private void onConfirmShare()
        {

        }

        private void setShareData(string points, string ranking)
        {
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet)
            {
                common.setNodesVisible(this, new Dictionary<string, bool> { { "GiftIcon", false }, { "MoneyIcon", true } });
                this.getVar<Text>("RewardPoints").text = string.Format(LanguageController.GetString("@coinNum"), points);
                this.getVar<Text>("RewardRank").text = string.Format(LanguageController.GetString("@rewardRank"), ranking, points);
                this.getVar<Text>("mNumber").text = string.Format(LanguageController.GetString("@coinNum"), points);
            }
            else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                common.setNodesVisible(this, new Dictionary<string, bool> { { "GiftIcon", true }, { "MoneyIcon", false } });
                this.getVar<Text>("RewardPoints").text = points;
                this.getVar<Text>("RewardRank").text = string.Format(LanguageController.GetString("@rewardRank2"), ranking, points);
                this.getVar<Text>("mNumber").text = points;
            }

            this.getVar<Text>("Ranking").text = ranking;
            this.getVar<Text>("ShareRank").text = string.Format(LanguageController.GetString("@shareDesc"), MgrSingleton<DRAROVOUserManager>.instance.NickName, ranking);
            var match = MgrSingleton<DRAROVOTournamentManager>.instance.curMatchData;
            this.getVar<Text>("Home_team_name").text = common.HandleStringLength(common.GetLocale(match.HomeTeam), 17);
            this.getVar<Text>("Away_team_name").text = common.HandleStringLength(common.GetLocale(match.AwayTeam), 17);
           
            // The parsed match time is marked as UTC so ToLocalTime shifts it by the device's
            // offset before formatting as "MM-dd HH:mm".
            DateTime EventStartTime = DateTime.SpecifyKind(DateTime.Parse(match.MatchTime), DateTimeKind.Utc);
            DateTime LocalEventStartTime = EventStartTime.ToLocalTime();
            this.getVar<Text>("mMatchTime").text = LocalEventStartTime.ToString("MM-dd HH:mm");
        }
        
        /// <summary>
        /// Handlers keyed by the button name that onFunction receives.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        private void _addFuncAction(string tag, Action funcCallback)
        {
            // The first registration for a tag wins; later duplicates are ignored.
            if (_onFunctionActions.ContainsKey(tag)) return;
            _onFunctionActions.Add(tag, funcCallback);
        }

        private Action _getFuncAction(string tag)
        {
            Action functionAction = null;
            bool isSucc = _onFunctionActions.TryGetValue(tag, out functionAction);
            // An unknown tag yields null, and onFunction then does nothing.
            return !isSucc ? null : functionAction;
        }

        override public void onFunction(string name)
        {
            var funcAction = _getFuncAction(name);
            if (funcAction == null) return;
            funcAction();
        }
        
        override public void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
        }

        public void onReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            switch (msg)
            {
                case eUIMessage.UMSG_PAGE_REFRESH:
                    {
                        if (msgParams != null && msgParams.Length > 0)
                        {
                            string pageName = msgParams[0] as string;
                            if (!string.IsNullOrEmpty(pageName) && pageName == this.mPageName)
                            {
                                // For example, "1500|3" gives points "1500" and ranking "3".
                                string shareMsg = msgParams[1] as string;
                                string[] temp = shareMsg.Split('|');
                                setShareData(temp[0], temp[1]);
                            }
                        }
                        break;
                    }
            }
        }

        public void updateLayout(string points)
        {
            var button = getVarNode("onConfirm");
            var rect = button.GetComponent<RectTransform>();
            rect.anchoredPosition = new Vector2(0, rect.anchoredPosition.y);


            getVarNode("onShare").SetActive(false);
            getVarNode("RewardRank").SetActive(false);
            this.getVar<Text>("RewardPoints").text = string.Format(LanguageController.GetString("@coinNum"), points);
        }

    }

}
