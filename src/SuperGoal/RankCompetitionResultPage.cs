/*
 * Defines the DEBUG symbol for this file only; C# requires it before the using directives, and any
 * code here that is conditional on DEBUG compiles regardless of build settings. Shows the local
 * player's weekly leaderboard result from the first pending bonus message held by the ranking
 * manager: rank badge, avatar, ranking score line and prize. onInit binds click actions and page
 * events by name. onEnter caches the UI nodes, then either closes the page at once when no message
 * is pending or fills each section from the message at index 0. Closing drops that front message,
 * so the next entry to the page reads the following one. A per-day, per-user share counter in
 * PlayerPrefs decides whether the ShareGift badge shows; it is read on entry and again on the
 * refreshShareCount page event.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;
using static SuperGoal.CustomDebug;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// XLua's Hotfix attribute marks this class so its methods can be patched from Lua.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class RankCompetitionResultPage : BasePage
    {


        public RankCompetitionResultPage()
        {

        }

        /// <summary>
        /// Set only in onEnter, and only when the list has an entry; ShowWeeklyWonText,
        /// ShowPrizeInfo and OnShare read it directly.
        /// </summary>
        BoardBonusMessage currentBoardBounsMsg;
        /// <summary>
        /// Suffix for the prize icon path, written by ShowPrizeInfo's switch; it is left unchanged
        /// when PropType matches no case.
        /// </summary>
        string iconID = string.Empty;
        GameObject container;
        Text weeklyWonTxt;
        Image avatarImg;
        Text currentRewardTxt;
        Image prizeImg;
        GameObject coinObj;
        Text prizeDescTxt;

        /// <summary>
        /// Handlers are registered by name; onExit removes every click and page registration made
        /// here.
        /// </summary>
        public override void onInit()
        {
            RegClickEvent("onFullResult", OnFullResult);
            RegClickEvent("onShare", OnShare);
            RegClickEvent("onClose", OnClose);

            // Page events are addressed to this page by name: two toggle the mContainer root, and
            // one rereads the share counter.
            RegPageEvent("hideContainer", HideContainer);
            RegPageEvent("displayContainer", DisplayContainer);
            RegPageEvent("refreshShareCount", RefreshShareCount);
        }

        public override void onEnter()
        {
            // The nodes are cached first because every later step and the page-event handlers use
            // these fields.
            InitializeObjs();

            // With nothing pending, the page removes itself and asks the home popup manager to
            // check again, as OnClose also does.
            if (MgrSingleton<DRAROVORankingManager>.instance.BonusMsgList.Count <= 0)
            {
                MgrSingleton<PageManager>.instance.popPage(mPageName);
                MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
            }
            else
            {
                // The front entry is always the one shown; OnClose removes it, so entries appear
                // in list order.
                currentBoardBounsMsg = MgrSingleton<DRAROVORankingManager>.instance.BonusMsgList[0];

                if (currentBoardBounsMsg != null)
                {
                    SetRanking(currentBoardBounsMsg.Ranking);
                    SetAvatar();
                    ShowWeeklyWonText();
                    ShowPrizeInfo();
                    InitShareTournamentIcon();
                }
            }
        }

        public override void onExit()
        {
            UnRegClickAllEvent();
            UnRegPageAllEvent();
        }

        void InitializeObjs()
        {
            container = getVarNode("mContainer");
            weeklyWonTxt = getVar<Text>("WeeklyWonText");
            avatarImg = getVar<Image>("Avatar");
            currentRewardTxt = getVar<Text>("prizeInfoTxt");
            prizeImg = getVar<Image>("PrizeIcon");
            coinObj = getVarNode("CoinIcon");
            prizeDescTxt = getVar<Text>("PrizeDescTxt");
        }

        /// <summary>
        /// Three display modes. A ranking of 0 or below hides all rank nodes. Rankings 1 to 3 show
        /// an image badge; for example, 2 loads "Textures/UI/RankingPage/RankingNum2". Anything
        /// higher shows the number as text over the normal background; for example, 17 sets
        /// giftRanking to "17".
        /// </summary>
        void SetRanking(int ranking)
        {
            if (ranking <= 0)
            {
                common.setNodesVisible(this, new Dictionary<string, bool> 
                { 
                    { "Ranking", false }, 
                    { "NormalRankBG", false }, 
                    { "giftRanking", false } 
                });
            }
            else if (ranking <= 3)
            {
                common.setNodesVisible(this, new Dictionary<string, bool> 
                { 
                    { "Ranking", true },
                    { "NormalRankBG", false }, 
                    { "giftRanking", false } 
                });

                var topRankingSprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/RankingPage/RankingNum{0}", ranking));
                // A missing texture falls back to an empty Sprite instance, so the Image still
                // gets a sprite assigned.
                if (topRankingSprite == null)
                {
                    topRankingSprite = new Sprite();
                }
                getVar<Image>("Ranking").sprite = topRankingSprite;
            }
            else
            {
                common.setNodesVisible(this, new Dictionary<string, bool> 
                { 
                    { "Ranking", false }, 
                    { "NormalRankBG", true }, 
                    { "giftRanking", true } 
                });
                getVar<Text>("giftRanking").text = ranking.ToString();
            }
        }

        void SetAvatar()
        {
            // The avatar comes from the current user's info, not from the bonus message.
            common.setChatAvatar(avatarImg, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization,
                MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
        }

        void ShowWeeklyWonText()
        {
            switch (currentBoardBounsMsg.RankingType)
            {
                case BoardRankingType.Board_WinningRanking:
                    weeklyWonTxt.text = string.Format("{0}    {1}", LanguageController.GetString("@weeklyWinningsTxt"), string.Format(LanguageController.GetString("@coinNum"), currentBoardBounsMsg.RankValue));
                    break;
                case BoardRankingType.Board_WonCountRanking:
                    weeklyWonTxt.text = string.Format("{0}    {1}", LanguageController.GetString("@weeklyWonCountTxt"), currentBoardBounsMsg.RankValue);
                    break;
                case BoardRankingType.Board_TournamentRanking:
                    weeklyWonTxt.text = string.Format("{0}    {1}", LanguageController.GetString("@weeklyTourCreditTxt"), currentBoardBounsMsg.RankValue);
                    break;
            }
        }

        /// <summary>
        /// Each case sets the icon suffix, toggles the coin icon against the prize image, and
        /// writes the prize line from Denomination through a localized format. Prop_MobileFlow
        /// prints Denomination without one. The three slot-coin cases share the same text and
        /// differ only in suffix.
        /// </summary>
        void ShowPrizeInfo()
        {
            switch (currentBoardBounsMsg.PropType)
            {
                case (int)BoardBounsPropType.Prop_Coin:
                    iconID = "C";
                    coinObj.SetActive(true);
                    prizeImg.gameObject.SetActive(false);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@coinNum"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_SlotCoin:
                    iconID = "S";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@slotCoinRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_TournamentTickets:
                    iconID = "T";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@ticketRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_JDCard:
                    iconID = "J";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@jdCardRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_AmazonCode:
                    iconID = "A";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@amazonRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_Diamond:
                    iconID = "D";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@diamondRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_MobileFlow:
                    iconID = "007";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), currentBoardBounsMsg.Denomination);
                    break;
                case (int)BoardBounsPropType.Prop_SlotCoin_100W:
                    iconID = "S100";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@slotCoinRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_SlotCoin_1000W:
                    iconID = "S1000";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@slotCoinRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_Experience:
                    iconID = "E";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@expPointsRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
                case (int)BoardBounsPropType.Prop_GoldenTicket:
                    iconID = "V";
                    coinObj.SetActive(false);
                    prizeImg.gameObject.SetActive(true);
                    currentRewardTxt.text = string.Format("{0}:  {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@vipCreditRewardTxt"), currentBoardBounsMsg.Denomination));
                    break;
            }

            // The loaded sprite then decides the final layout and overrides the prizeImg
            // visibility set in the switch, while coinObj stays as the switch left it. For
            // example, Prop_Coin sets "C" and loads "Bundle/RewardPrizeIcon/RewardPrizeIconC"; if
            // that sprite exists, prizeImg is shown at native size even though the case hid it. If
            // it is missing, the message's Content text is shown instead.
            Sprite prizeSprite = null;
            prizeSprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", iconID));
            if (prizeSprite != null)
            {
                prizeDescTxt.gameObject.SetActive(false);
                prizeImg.gameObject.SetActive(true);
                prizeImg.sprite = prizeSprite;
                prizeImg.SetNativeSize();
            }
            else
            {
                prizeDescTxt.gameObject.SetActive(true);
                prizeImg.gameObject.SetActive(false);
                prizeDescTxt.text = currentBoardBounsMsg.Content;
            }
        }

        /// <summary>
        /// The counter key is "&lt;day of year&gt;_&lt;user id&gt;"; for example, day 45 and user
        /// 1001 give "45_1001". The saved key is replaced whenever it differs from today's, so a
        /// new day or a different user starts at 0, which GetInt returns for an absent key. This
        /// page only reads the count.
        /// </summary>
        void InitShareTournamentIcon()
        {
            var lastShareTournamentData = PlayerPrefs.GetString("lastShareTournamentData");
            if (!lastShareTournamentData.Equals(DateTime.Now.DayOfYear + "_" + MgrSingleton<DRAROVOUserManager>.instance.UserID))
            {
                lastShareTournamentData = DateTime.Now.DayOfYear + "_" + MgrSingleton<DRAROVOUserManager>.instance.UserID;
                PlayerPrefs.SetString("lastShareTournamentData", lastShareTournamentData);
            }

            var lastShareTournamentCount = PlayerPrefs.GetInt(lastShareTournamentData);
            // The badge shows while fewer than 3 shares have been counted under today's key.
            if (lastShareTournamentCount < 3)
            {
                getVarNode("ShareGift").SetActive(true);
            }
            else
            {
                getVarNode("ShareGift").SetActive(false);
            }
        }

        /// <summary>
        /// The stored key is reread without being recomputed, so this uses whatever
        /// InitShareTournamentIcon last saved. The null checks cover the node lookup returning
        /// null.
        /// </summary>
        private void RefreshShareCount(object[] msgParams)
        {
            var lastShareTournamentData = PlayerPrefs.GetString("lastShareTournamentData");
            var lastShareTournamentCount = PlayerPrefs.GetInt(lastShareTournamentData);
            if (lastShareTournamentCount < 3)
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

        /// <summary>
        /// Reuses an existing RankingPage or creates one from its prefab, then preselects this
        /// message's ranking type. IsThisWeek is cleared before changePage, so the ranking page
        /// already sees it when it opens.
        /// </summary>
        void OnFullResult()
        {
            RankingPage page = MgrSingleton<PageManager>.instance.GetPage("RankingPage") as RankingPage;
            if (page == null)
                page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<RankingPage>("RankingPage");
            if (currentBoardBounsMsg != null)
                page.SetDefaultRanking(currentBoardBounsMsg.RankingType);
            MgrSingleton<DRAROVORankingManager>.instance.IsThisWeek = false;
            MgrSingleton<PageManager>.instance.changePage("RankingPage", false);
        }

        /// <summary>
        /// Maps the ranking type to a share type, keeping SoloWonSharing for any other type. The
        /// type is set on ShareManager before the share page is pushed.
        /// </summary>
        void OnShare()
        {
            ShareType shareType = ShareType.SoloWonSharing;

            switch (currentBoardBounsMsg.RankingType)
            {
                case BoardRankingType.Board_WinningRanking:
                    shareType = ShareType.WonRankingWonSharing;
                    break;
                case BoardRankingType.Board_WonCountRanking:
                    shareType = ShareType.WonCountRankingWonSharing;
                    break;

                case BoardRankingType.Board_TournamentRanking:
                    shareType = ShareType.TournamentRankingWonSharing;
                    break;
            }

            MgrSingleton<ShareManager>.instance.SetShareType(shareType);

            ScreenshotSharePage page = MgrSingleton<PageManager>.instance.GetPage("ScreenshotSharePage") as ScreenshotSharePage;
            if (page == null)
                page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ScreenshotSharePage>("ScreenshotSharePage");

            // The page is pushed first and then refreshed with the rank-reward layout.
            MgrSingleton<PageManager>.instance.pushPage("ScreenshotSharePage");

            page.RefreshPage(ShareUIType.RANK_REWARD);
        }

        /// <summary>
        /// Pops the page, then removes the front entry, which is the one onEnter displayed. The
        /// comment-dialog callback ignores its result and runs the popup check either way.
        /// </summary>
        void OnClose()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<DRAROVORankingManager>.instance.BonusMsgList.Remove(MgrSingleton<DRAROVORankingManager>.instance.BonusMsgList[0]);

            FavourableCommentMgr.ShowCommentDialog((succ) =>
            {
                DebugLog.Invoke("---------FavourableCommentMgr  ShowCommentDialog :");
                MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
            });
        }

        /// <summary>
        /// Reached through a page event; the null check covers an event arriving before
        /// InitializeObjs has set container.
        /// </summary>
        private void DisplayContainer(object[] msgParams)
        {
            
            if (container != null)
            {
                container.SetActive(true);
            }
        }

        /// <summary>
        /// Mirrors DisplayContainer with the same null check.
        /// </summary>
        private void HideContainer(object[] msgParams)
        {
            if (container != null)
            {
                container.SetActive(false);
            }
        }
    }
}
