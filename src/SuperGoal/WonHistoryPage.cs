/*
 * Shows the first pending entry of the incentives manager's won-history list as a result popup, in
 * a solo layout or a tournament layout with a coin or gift prize. It also shows the match score,
 * the team names and a share badge driven by a per-day share counter in PlayerPrefs. While open it
 * listens for page-refresh messages addressed to itself, which hide or show its container or
 * re-check the share badge. Closing plays the close tweens, pops the page after the longer one,
 * and removes the shown entry from the list. It then may trigger the jackpot check and always ends
 * in the comment dialog, whose callback asks the home popup manager to check for more pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class WonHistoryPage : BasePage
    {
        /// <summary>
        /// Fallback close wait, replaced by tween lengths in InitAnims when the matching tweens
        /// exist.
        /// </summary>
        float delay = 0.3f;
        DOTweenAnimation pageBGAnim;
        DOTweenAnimation pageScaleAnim;
        /// <summary>
        /// The entry being displayed; it is always index 0 of the manager's list, and DelayExec
        /// removes that same index on close.
        /// </summary>
        WonHistoryData wonHistoryData;
        /// <summary>
        /// Toggled by "hideContainer" and "displayContainer" refresh messages.
        /// </summary>
        GameObject Container;
        public override void onEnter()
        {
            // Registered before the empty-list check, so it is also registered when the page pops
            // itself straight away; onExit removes it.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            InitAnims();
            Container = getVarNode("mContainer");
            // With nothing to show, the page pops at once and hands control back to the home popup
            // queue without drawing anything.
            if(MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList.Count <= 0)
            {
                MgrSingleton<PageManager>.instance.popPage(mPageName);
                MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
                return;
            }
            wonHistoryData = MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList[0];
            switch (wonHistoryData.WonHistoryType)
            {
                case HistoryType.SINGLE:
                    common.setNodesVisible(this, new Dictionary<string, bool>() { { "SingleContent", true }, { "TournamentContent", false} });
                    // Amount formatted with group separators, e.g. 1234567 becomes "1,234,567" in
                    // en-US culture.
                    getVar<Text>("mSingleCoins").text = string.Format(LanguageController.GetString("@coinNum"), wonHistoryData.WonAmount.ToString("#,##0"));
                    // The VIP bonus line appears only for a VIP level above 0; SoloWonBenefit is
                    // shown as a whole percent, e.g. 0.15 as 15 percent.
                    if (MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount != null && MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount.VipLevel > 0)
                    {
                        getVar<Text>("RewardAdditionTxt").text = string.Format(LanguageController.GetString("@vipSoloWonBenefitTip"), MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount.VipLevel, MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount.SoloWonBenefit.ToString("p0"));
                    }
                    else
                    {
                        getVarNode("RewardAdditionTxt").SetActive(false);
                    }
                    break;
                case HistoryType.COINS:
                    common.setChatAvatar(getVar<Image>("Avatar"), MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
                    common.setNodesVisible(this, new Dictionary<string, bool>() { { "SingleContent", false }, { "TournamentContent", true }, { "CoinImg", true }, {"GiftImg", false} });
                    getVar<Text>("Prize").text = string.Format("{0}: {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@coinNum"), wonHistoryData.WonAmount.ToString("#,##0")));
                    SetRanking(wonHistoryData.Ranking);
                    break;
                case HistoryType.GIFT:
                    common.setChatAvatar(getVar<Image>("Avatar"), MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
                    common.setNodesVisible(this, new Dictionary<string, bool>() { { "SingleContent", false }, { "TournamentContent", true }, { "CoinImg", false }, { "GiftImg", true } });
                    getVar<Text>("Prize").text = string.Format("{0}: {1}", LanguageController.GetString("@prize"), wonHistoryData.GiftDescription);
                    SetRanking(wonHistoryData.Ranking);
                    string giftID = string.Empty;
                    // Only an ID of exactly two underscore-separated parts supplies a suffix, e.g.
                    // "gift_7" loads "RewardPrizeIcon7"; any other shape appends nothing to the
                    // path.
                    string[] giftIDArray = wonHistoryData.GiftID.Split('_');
                    if (giftIDArray.Length == 2)
                    {
                        giftID = giftIDArray[1];
                    }
                    Sprite giftBg = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", giftID));
                    // When the sprite fails to load, both images keep whatever sprite the prefab
                    // already had.
                    if (giftBg != null)
                    {
                        getVarNode("GiftImg").GetComponent<Image>().sprite = giftBg;
                        getVarNode("GiftImgglow").GetComponent<Image>().sprite = giftBg;
                    }
                    break;
            }
            // An empty home score means no result yet, so a "vs" label stands in; otherwise e.g.
            // "2" and "1" show as "2 : 1".
            if (string.IsNullOrEmpty(wonHistoryData.HomeTeamScore))
            {
                getVar<Text>("score").text = LanguageController.GetString("@vsTxt");

            }
            else
            {
                getVar<Text>("score").text = wonHistoryData.HomeTeamScore + " : " + wonHistoryData.AwayTeamScore;
            }
            common.setTextLabel(this, new Dictionary<string, string>() {
                { "homeTeamName", common.HandleStringLength(wonHistoryData.HomeTeamName,16) },
                { "awayTeamName",common.HandleStringLength(wonHistoryData.AwayTeamName,16) }
            });

            InitShareTournamentIcon();


        }

        private void InitAnims()
        {
            // Same tween search as the account history page, but the backdrop node here is "mask";
            // the close wait ends up as the longer close tween.
            DOTweenAnimation[] bgAnim = getVarNode("mask").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < bgAnim.Length; i++)
            {
                if (bgAnim[i].id == "closecolor")
                {
                    pageBGAnim = bgAnim[i];
                    delay = bgAnim[i].duration + bgAnim[i].delay;
                }
            }
            DOTweenAnimation[] scaleAnim = getVarNode("BG").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < scaleAnim.Length; i++)
            {
                if (scaleAnim[i].id == "closescale")
                {
                    pageScaleAnim = scaleAnim[i];
                    if (scaleAnim[i].duration + scaleAnim[i].delay > delay)
                    {
                        delay = scaleAnim[i].duration + scaleAnim[i].delay;
                    }
                }
            }
        }

        private void SetRanking(int ranking)
        {
            // Three display cases: 0 or below hides every rank node; 1 to 3 shows a medal image,
            // e.g. 2 loads "RankingNum2"; 4 and up shows the number as text on a plain background,
            // e.g. 12 shows "12".
            if (ranking <= 0)
            {
                common.setNodesVisible(this, new Dictionary<string, bool>() { { "Ranking", false }, { "NormalRankBG", false }, { "giftRanking", false } });
            }
            else if (ranking <= 3)
            {
                common.setNodesVisible(this, new Dictionary<string, bool>() { { "Ranking", true }, { "NormalRankBG", false }, { "giftRanking", false } });
                Sprite sp = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/RankingPage/RankingNum{0}", ranking));
                if (sp == null)
                {
                    sp = new Sprite();
                }
                getVar<Image>("Ranking").sprite = sp;
            }
            else
            {
                common.setNodesVisible(this, new Dictionary<string, bool>() { { "Ranking", false }, { "NormalRankBG", true }, { "giftRanking", true } });
                getVar<Text>("giftRanking").text = ranking.ToString();
            }
        }

        private void InitShareTournamentIcon()
        {
            // The saved key is the day of year joined to the user ID, e.g. day 45 and user 1001
            // give "45_1001"; when it differs, the key for the current day replaces it, so counts
            // are read per user per day.
            string key = PlayerPrefs.GetString("lastShareTournamentData");
            if (!key.Equals(DateTime.Now.DayOfYear + "_" + MgrSingleton<DRAROVOUserManager>.instance.UserID))
            {
                key = DateTime.Now.DayOfYear + "_" + MgrSingleton<DRAROVOUserManager>.instance.UserID;
                PlayerPrefs.SetString("lastShareTournamentData", key);
            }
            // The share count lives under that day key; GetInt returns 0 when nothing has been
            // stored, so the badge shows until 3 shares are recorded.
            int shareCnt = PlayerPrefs.GetInt(key);
            if (shareCnt < 3)
            {
                getVarNode("ShareGift").SetActive(true);
            }
            else
            {
                getVarNode("ShareGift").SetActive(false);
            }
        }

        private void RefreshShareCount()
        {
            // Reuses the key saved by InitShareTournamentIcon instead of recomputing it, so it
            // reads the same day's counter the page opened with.
            string key = PlayerPrefs.GetString("lastShareTournamentData");
            int shareCnt = PlayerPrefs.GetInt(key);
            if (shareCnt < 3)
            {
                if (getVarNode("ShareGift") != null)
                {
                    getVarNode("ShareGift").SetActive(true);
                }
            }
            else
            {
                if (getVarNode("ShareGift") != null)
                {
                    getVarNode("ShareGift").SetActive(false);
                }
            }
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (eUIMessage.UMSG_PAGE_REFRESH == msg)
            {
                // A refresh message must carry at least two entries: the target page name first,
                // then the refresh type; others are ignored.
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string refreshType = msgParams[1] as string;
                    // Only messages naming this page act; unknown refresh types do nothing.
                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        if (refreshType == "hideContainer")
                        {
                            Container.SetActive(false);
                        }
                        else if (refreshType == "displayContainer")
                        {
                            Container.SetActive(true);
                        }
                        else if (refreshType == "refreshShareCount")
                        {
                            RefreshShareCount();
                        }
                    }
                }
            }
        }


        public override void onFunction(string name)
        {
            if (name == "onClose")
            {
                ClosePage();
            }
            else if (name == "onView")
            {
                // COINS also sets the tournament level before requesting the tournament account;
                // GIFT skips that; solo requests the game runner and sets the won-history
                // tournament ID to 0.
                if (wonHistoryData.WonHistoryType == HistoryType.COINS)
                {
                    MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.CoinsTournamet);
                    MgrSingleton<DRAROVOTournamentManager>.instance.SetCurrentTournamentLevel(wonHistoryData.TournamentLevel);
                    MgrSingleton<TournamentManager>.instance.RequestGetTournamentAccount(wonHistoryData.MatchID, wonHistoryData.TournamentID);
                    MgrSingleton<TournamentManager>.instance.SetWonHistoryTournamentID(wonHistoryData.TournamentID);
                }
                else if (wonHistoryData.WonHistoryType == HistoryType.GIFT)
                {
                    MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
                    MgrSingleton<TournamentManager>.instance.RequestGetTournamentAccount(wonHistoryData.MatchID, wonHistoryData.TournamentID);
                    MgrSingleton<TournamentManager>.instance.SetWonHistoryTournamentID(wonHistoryData.TournamentID);
                }
                else
                {
                    MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.SinglePlayer);
                    MgrSingleton<TradingManager>.instance.RequestGetGameRunner(wonHistoryData.MatchID);
                    MgrSingleton<TournamentManager>.instance.SetWonHistoryTournamentID(0);
                }
            }
            else if (name == "onShare")
            {
                // Both tournament types share one share type; every other type counts as a solo
                // win.
                if (wonHistoryData.WonHistoryType == HistoryType.COINS || wonHistoryData.WonHistoryType == HistoryType.GIFT)
                {
                    MgrSingleton<ShareManager>.instance.SetShareType(DRAROVO.GoalOn.Frontend.Protocol.ShareType.TournamentWonSharing);
                }
                else
                {
                    MgrSingleton<ShareManager>.instance.SetShareType(DRAROVO.GoalOn.Frontend.Protocol.ShareType.SoloWonSharing);
                }
                // The share page is created, pushed, then configured as an out-of-match result
                // share before it refreshes.
                ScreenshotSharePage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ScreenshotSharePage>("ScreenshotSharePage", false, true);
                MgrSingleton<PageManager>.instance.pushPage("ScreenshotSharePage");
                page.isInMatch = false;
                page.RefreshPage(ShareUIType.RESULTSHARE);
            }
        }
        void ClosePage()
        {
            // The tweens start at once while the pop waits for the computed delay, so the page
            // stays up until the longer close tween has had time to finish.
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }
        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            if (MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList.Count > 0)
            {
                // Removes the entry just shown, so the next open of this page displays the
                // following one.
                MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList.Remove(MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList[0]);
            }
            // The jackpot check runs only once the last pending won-history entry has been
            // consumed.
            if (MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList.Count <= 0)
            {
                MgrSingleton<IncentiveManager>.instance.CheckUserJackpotClaimed();
            }
            // The home popup check runs inside the dialog callback whatever its success flag, so
            // queued pages continue only after the comment dialog reports back.
            FavourableCommentMgr.ShowCommentDialog((bool succ) => {
                CustomDebug.DebugLog.Invoke("---------FavourableCommentMgr  ShowCommentDialog :");
                MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
            });
        }
    }

}
