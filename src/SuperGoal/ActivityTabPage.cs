/*
 * Shows a single activity item: the two teams' logos and names, an optional prize icon, and, for
 * time-limited items, a countdown to the item's end time. Setup is then handed to a Lua script.
 * onEnter registers the "exit" page event and draws the countdown once before InitData runs.
 * onExecute then redraws the countdown about once per second. onFunction routes named actions to
 * manager singletons, unless the item carries a Url, in which case it opens that page in a web
 * view. ExitPage runs onExit and then onDestroy.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ActivityTabPage : BasePageLua
    {
        public NewActivityItem itemData;
        /// <summary>
        /// Seconds gathered from Time.deltaTime since the last countdown redraw. onEnter resets it
        /// so each visit starts counting from zero.
        /// </summary>
        float timer = 0;
        Text countDownText;
        GameObject HomeTeamLogo;
        GameObject AwayTeamLogo;
        Action luaOnInit;

        public override void onEnter()
        {
            RegPageEvent("exit", ExitPage);
            timer = 0;
            countDownText = this.getVar<Text>("countDownTxt");
            if (itemData.IsTimeLimit && countDownText != null)
            {
                // The remaining time is the end time minus the current UTC time, plus the server
                // time offset held by GeneralDataManager. Hours are shown as Days*24+Hours, so
                // periods longer than a day are not wrapped. For example, 1 day, 3 h, 5 m, 9 s is
                // shown as "27:05:09".
                var timeCount = common.LongToDateTime(itemData.EndTime) - DateTime.UtcNow + SuperGoal.MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
                countDownText.text = string.Format("{0}:{1}:{2}", (timeCount.Days * 24 + timeCount.Hours).ToString("D2"), timeCount.Minutes.ToString("D2"), timeCount.Seconds.ToString("D2"));
            }
            InitData();
        }

        public void InitData()
        {
            // The Lua environment has to be loaded before onInit can be fetched from scriptEnv.
            // luaOnInit is only invoked at the end of this method, after the logos, names and
            // prize icon have been assigned.
            InitLua("Lua/ActivityTab_lua");
            scriptEnv.Get("onInit", out luaOnInit);
            // Logos are looked up by team ID under Textures/TeamLogo. If no sprite is found for
            // the ID, the generic default_home or default_away sprite is used instead.
            var homeTeamLogo = common.GetSprite("Textures/TeamLogo/" + itemData.HomeTeamID);
            if (homeTeamLogo == null)
            {
                homeTeamLogo = common.GetSprite("Textures/TeamLogo/default_home");
            }
            var awayTeamLogo = common.GetSprite("Textures/TeamLogo/" + itemData.AwayTeamID);
            if (awayTeamLogo == null)
            {
                awayTeamLogo = common.GetSprite("Textures/TeamLogo/default_away");
            }
            if (itemData.RewardID !=null)
            {
                if (!string.IsNullOrEmpty(itemData.RewardID))
                {
                    // The path is built from the reward ID. For example, RewardID "5" gives
                    // "Bundle/PrizeIcon/PrizeIcon5".
                    var prizeIcon = common.GetSprite("Bundle/PrizeIcon" + "/" + "PrizeIcon" + itemData.RewardID);
                    var prizeIconGO = getVarNode("prizeIcon");
                    if (prizeIconGO != null)
                    {
                        prizeIconGO.GetComponent<Image>().sprite = prizeIcon;
                    }
                }
            }
            HomeTeamLogo = getVarNode("team1");
            if (HomeTeamLogo != null)
            {
                HomeTeamLogo.GetComponent<Image>().sprite = homeTeamLogo;
            }
            AwayTeamLogo = getVarNode("team2");
            if (AwayTeamLogo != null)
            {
                AwayTeamLogo.GetComponent<Image>().sprite = awayTeamLogo;
            }
            var homeTeamName = getVarNode("homeTeamName");
            if (homeTeamName != null)
            {
                // Team names are passed through HandleStringLength with a limit of 20 before being
                // displayed.
                homeTeamName.GetComponent<Text>().text = common.HandleStringLength(itemData.HomeTeamName, 20);
            }
            var awayTeamName = getVarNode("awayTeamName");
            if (awayTeamName != null)
            {
                awayTeamName.GetComponent<Text>().text = common.HandleStringLength(itemData.AwayTeamName, 20);
            }
            luaOnInit();
        }

        public override void onExecute()
        {
            if (itemData.IsTimeLimit && countDownText != null)
            {
                timer += Time.deltaTime;
                // The countdown is redrawn only after more than one second has gathered. Any
                // fraction beyond one second is dropped when timer is reset to 0.
                if (timer > 1)
                {
                    // This check compares the raw end time with UTC now and does not include the
                    // server offset. Once the end time is no longer in the future, the text stays
                    // at "00:00:00".
                    if (common.LongToDateTime(itemData.EndTime) > DateTime.UtcNow)
                    {
                        var timeCount = common.LongToDateTime(itemData.EndTime) - DateTime.UtcNow + SuperGoal.MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer;
                        countDownText.text = string.Format("{0}:{1}:{2}", (timeCount.Days*24+timeCount.Hours).ToString("D2"), timeCount.Minutes.ToString("D2"), timeCount.Seconds.ToString("D2"));
                    }
                    else
                    {
                        countDownText.text = "00:00:00";
                    }
                    timer = 0;
                }
            }
        }

        public override void onFunction(string name)
        {
            CustomDebug.DebugLog.Invoke("  C# onFunction name is :" + name);
            // A non-empty Url takes priority over every named action, so none of the manager calls
            // below run for such items.
            if (string.IsNullOrEmpty(itemData.Url))
            {
                // The match type is set for every action name, based on whether IsCoinsTournament
                // equals 1. "OnSoloMatch" then overrides it with SinglePlayer.
                if (itemData.IsCoinsTournament == 1)
                {
                    SuperGoal.MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.CoinsTournamet);
                }
                else
                {
                    SuperGoal.MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
                }
                if (name== "OnStore")
                {
                    SuperGoal.MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                }
                else if (name == "OnSlotMachine")
                {
                    SuperGoal.MgrSingleton<SlotMachineManager>.instance.GetSlotMachine("1.0.0", DRAROVO.GoalOn.Frontend.Protocol.SlotMachineType.Other);
                }
                else if (name == "OnTournamentList")
                {
                    SuperGoal.MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
                }
                else if (name == "OnSoloMatch")
                {
                    SuperGoal.MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.SinglePlayer);
                    SuperGoal.MgrSingleton<TradingManager>.instance.RequestGetGameRunner(itemData.MatchID);
                }
                else if (name == "OnSoloMatchList")
                {
                    SuperGoal.MgrSingleton<SoloMatchListManager>.instance.isInHomePage = true;
                    SuperGoal.MgrSingleton<MatchRequest>.instance.RequestGetMatchParticipants();
                }
                else if (name == "OnTournamentMatch")
                {
                    SuperGoal.MgrSingleton<DRAROVOTournamentManager>.instance.SetIsInHomePageToJoinTournament(true, itemData.TournamentDefinitionID);
                    SuperGoal.MgrSingleton<TournamentManager>.instance.RequestTournamentData(itemData.MatchID);
                }
                else if(name== "onNotice")
                {
                    // Int32.Parse throws if ActivityId is not a decimal integer string.
                    SuperGoal.MgrSingleton<ActivityManager>.instance.GetNoticeByID(Int32.Parse(itemData.ActivityId));
                }
                else if(name== "onSpecial")
                {
                    SuperGoal.MgrSingleton<PageManager>.instance.PushLoadingPage(30);
                    SuperGoal.MgrSingleton<DRAROVOHomePopupManager>.instance.SetAllowPopup(true);
                    SuperGoal.MgrSingleton<PromotionManager>.instance.GetAllPromotions();
                }
                // The base handler still receives the name, including names that matched none of
                // the branches above.
                base.onFunction(name);
            }
            else
            {
                WebPageViewer.OpenWebView(itemData.Title, itemData.Url);
            }
        }

        void ExitPage(object[] args)
        {
            // onExit runs before onDestroy, so the update and event registrations are removed
            // before the page is destroyed.
            onExit();
            onDestroy();
        }

        public override void onExit()
        {
            base.onExit();
            UnRegUpdate();
            UnRegPageAllEvent();
        }
    }
}
