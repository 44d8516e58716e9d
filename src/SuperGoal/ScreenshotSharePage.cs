using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    internal class ScreenshotSharePage : BasePage
    {
        private enum ShareType
        {
            ShareType_WeChat = 0,
            ShareType_Facebook = 1,
            ShareType_Twitter = 2,
            ShareType_GooglePlus = 3
        }

        public bool isInMatch = true;
        private Texture2D texture;
        private DOTweenAnimation bottomAni;
        private Image homeImage;
        private Image awayImage;
        private ShareType type;
        private RankingContentInfo myRankInfo = null;
        private Text rankNumTxt;
        private Text rankingLabelTxt;
        private Text passOtherTipTxt;
        private GameObject myRankNumImg;
        private Text myRankNumTxt;
        private Text myNoRankingTxt;
        private Image myAvatar;
        private Image[] myGloryImg;
        private Text myNickName;
        private Image myFlag;
        private GameObject myCoinObj;
        private Text myCoinNumTxt;
        private GameObject myWonCountObj;
        private Text myWonCountTxt;
        private GameObject myTourObj;
        private Text myPointValueTxt;
        private GameObject myUpArrow;
        private GameObject myDownArrow;
        private Text homeTeamScoreTxt;
        private Text awayTeamScoreTxt;
        private Color winTeamColor = new Color(31f / 255f, 254f / 255f, 0f / 255f);
        private Dictionary<string, System.Action> _onFunctionActions = new Dictionary<string, Action>();

        private void AddFuncAction(string tag, Action funcCallback)
        {
            if (_onFunctionActions.ContainsKey(tag))
                return;
            _onFunctionActions.Add(tag, funcCallback);
        }

        private Action GetFuncAction(string tag)
        {
            var action = default(Action);
            var hasAction = _onFunctionActions.TryGetValue(tag, out action);
            if (false == hasAction)
                return null;

            return action;
        }

        //注册功能列表
        public override void onInit()
        {
            AddFuncAction("onWeChat", this.OnWeChat);
            AddFuncAction("onFacebook", this.OnFacebook);
            AddFuncAction("onTwitter", this.OnTwitter);
            AddFuncAction("onGooglePlus", this.onGooglePlus);
            AddFuncAction("onBackButton", this.OnBackButton);
            AddFuncAction("resetPage", this.ResetPage);
            AddFuncAction("closePage", this.ClosePage);
        }

        public override void onEnter()
        {
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "hideGlow");
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "hideEffect");

            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, this.OnReceiveMessage);

            type = ShareType.ShareType_WeChat;

            homeImage = getVarNode("homeTeamLogo").GetComponent<Image>();
            awayImage = getVarNode("awayTeamLogo").GetComponent<Image>();

            bottomAni = getVarNode("BottomBtnContainer").GetComponent<DOTweenAnimation>();
            if (null != bottomAni)
            {
                bottomAni.onComplete.AddListener(() => {ButtonForShare();});
            }

            getVarNode("onGooglePlay").GetComponent<DOTweenAnimation>().onComplete.AddListener(() => { StartCoroutine(CaptureForShare());});
            InitializeRankChangeObjs();
        }

        /// <summary>
        /// 初始化简化版的排行榜变化
        /// </summary>
        private void InitializeRankChangeObjs()
        {
            rankNumTxt = getVar<Text>("RankChange_RankNumTxt");
            rankingLabelTxt = getVar<Text>("RankingTxt");
            passOtherTipTxt = getVar<Text>("PassOthersTip");
            myRankNumImg = getVarNode("MyRankNumBG");
            myRankNumTxt = getVar<Text>("MyRankNumTxt");
            myNoRankingTxt = getVar<Text>("NoRankingTxt");
            myAvatar = getVar<Image>("MyAvatar");
            myGloryImg = new Image[3];
            for (var i = 0; i < 3; i++)
            {
                myGloryImg[i] = getVar<Image>(string.Format("MyTopGloryBG{0}", i + 1));
            }

            EnableMyGloryImgs(false);
            myNickName = getVar<Text>("MyNickName");
            myFlag = getVar<Image>("MyFlag");
            myCoinObj = getVarNode("MyCoinIcon");
            myCoinNumTxt = getVar<Text>("MyCoinNum");
            myWonCountObj = getVarNode("MyWonCountObj");
            myWonCountTxt = getVar<Text>("MyWonCountTxt");
            myTourObj = getVarNode("MyTournamentInfo");
            myPointValueTxt = getVar<Text>("MyPointValue");
            myUpArrow = getVarNode("MyUpArrow");
            myDownArrow = getVarNode("MyDownArrow");
            homeTeamScoreTxt = getVar<Text>("homeTeamScore");
            awayTeamScoreTxt = getVar<Text>("awayTeamScore");
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshPage(ShareUIType shareUIType)
        {
            switch (shareUIType)
            {
                case ShareUIType.INPLAY_MULTI:
                    ShowInplayMulti();
                    break;
                case ShareUIType.INPLAYSHARE:
                    ShowInplayShareInfo();
                    break;
                case ShareUIType.RESULTSHARE:
                    ShowResultShareInfo();
                    break;
                case ShareUIType.RANK_REWARD:
                    CustomDebug.DebugLog("share rank won");
                    ShowRankRewardInfo();
                    break;
                case ShareUIType.RANK_CHANGE:
                    CustomDebug.DebugLog("share rank change");
                    ShowRankChangeShareInfo();
                    break;
            }
        }

        private void ShowInplayMulti()
        {
            common.setNodesVisible(this,
                new Dictionary<string, bool>
                {
                    {"InplayScreenshotBG", false},
                    {"ResultScreenshotBG", false},
                    {"InplayMultiBG", true},
                    { "RankRewardBG", false},
                    { "RankChangeBG", false}
                });

            Image homeTeamImage = getVarNode("multi_homeTeamLogo").GetComponent<Image>();
            Image awayTeamImage = getVarNode("multi_awayTeamLogo").GetComponent<Image>();

            WonHistoryData multiWonData = null;
            if (MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList.Count > 0)
            {
                multiWonData = MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList[0];
            }

            Match match = MgrSingleton<MatchPageManager>.instance.CurrentMatchData;

            Sprite homeIcon;
            Sprite awayIcon;
            if (!isInMatch && null != multiWonData && !string.IsNullOrEmpty(multiWonData.HomeTeamName))
            {
                homeIcon = common.GetSprite("Textures/TeamLogo/" + multiWonData.HomeTeamID);
                awayIcon = common.GetSprite("Textures/TeamLogo/" + multiWonData.AwayTeamID);
                common.setTextLabel(this, new Dictionary<string, string>()
                {
                    {"multi_homeTeamName", common.HandleStringLength(multiWonData.HomeTeamName, 20)},
                    {"multi_awayTeamName", common.HandleStringLength(multiWonData.AwayTeamName, 20)},
                    {"multi_time", common.GetLocalDateTime(common.LongToDateTime(multiWonData.MatchTime).ToLocalTime(), "g")}
                });
            }
            else
            {
                homeIcon = common.GetSprite("Textures/TeamLogo/" + match.HomeTeamID);
                awayIcon = common.GetSprite("Textures/TeamLogo/" + match.AwayTeamID);
                common.setTextLabel(this, new Dictionary<string, string>()
                {
                    {"multi_homeTeamName", common.HandleStringLength(match.HomeTeamName, 20)},
                    {"multi_awayTeamName", common.HandleStringLength(match.AwayTeamName, 20)},
                    {"multi_time", common.GetLocalDateTime(common.LongToDateTime(match.MatchTime).ToLocalTime(), "g")}
                });
            }

            if (null == homeIcon)
            {
                homeIcon = common.GetSprite("Textures/TeamLogo/default_home");
            }
            homeTeamImage.sprite = homeIcon;

            if (null == awayIcon)
            {
                awayIcon = common.GetSprite("Textures/TeamLogo/default_away");
            }
            awayTeamImage.sprite = awayIcon;

            Vector3 sizeV3 = new Vector3(1.5f, 1.5f, 1.5f);
            if (null != multiWonData && !string.IsNullOrEmpty(multiWonData.HomeTeamName))
            {
                if (!string.IsNullOrEmpty(multiWonData.TotalGiftID))
                {
                    Sprite prizeBG = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/PrizeIcon/PrizeIcon{0}", multiWonData.TotalGiftID));
                    if (null != prizeBG)
                    {
                        getVarNode("multi_prizeSprite").GetComponent<Image>().sprite = prizeBG;
                        getVarNode("multi_prizeSprite").GetComponent<RectTransform>().localScale = sizeV3;
                        getVarNode("multi_prizeSprite").GetComponent<Image>().SetNativeSize();
                        getVarNode("multi_prizeSprite").SetActive(true);
                    }
                    else
                    {
                        getVarNode("multi_prizeSprite").SetActive(false);
                    }
                }
                else
                {
                    getVarNode("multi_prizeSprite").SetActive(false);
                }
            }
            else
            {
                Tournament tournament = MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournament;
                if (!string.IsNullOrEmpty(tournament.DefinitonNode.Definition.RewardTotalIconID))
                {
                    Sprite prizeBG = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/PrizeIcon/PrizeIcon{0}", tournament.DefinitonNode.Definition.RewardTotalIconID));
                    if (null != prizeBG)
                    {
                        getVarNode("multi_prizeSprite").GetComponent<Image>().sprite = prizeBG;
                        getVarNode("multi_prizeSprite").GetComponent<RectTransform>().localScale = sizeV3;
                        getVarNode("multi_prizeSprite").GetComponent<Image>().SetNativeSize();
                        getVarNode("multi_prizeSprite").SetActive(true);
                    }
                    else
                    {
                        getVarNode("multi_prizeSprite").SetActive(false);
                    }
                }
                else
                {
                    getVarNode("multi_prizeSprite").SetActive(false);
                }
            }
        }

        /// <summary>
        /// 显示进行中分享界面信息
        /// </summary>
        private void ShowInplayShareInfo()
        {
            common.setNodesVisible(this,
                new Dictionary<string, bool>
                {
                    {"InplayScreenshotBG", true},
                    {"ResultScreenshotBG", false},
                    {"InplayMultiBG", false},
                    { "RankRewardBG", false},
                    { "RankChangeBG", false}
                });

            StartCoroutine(LoadImages());
        }

        /// <summary>
        /// 显示结果返回分享界面信息
        /// </summary>
        private void ShowResultShareInfo()
        {
            common.setNodesVisible(this,
                new Dictionary<string, bool>
                {
                    {"FirstIcon", false},
                    {"SecondIcon", false},
                    {"ThirdIcon", false}
                });

            common.setNodesVisible(this,
                new Dictionary<string, bool>
                {
                    {"InplayScreenshotBG", false},
                    {"ResultScreenshotBG", true},
                    {"InplayMultiBG", false},
                    { "RankRewardBG", false},
                    { "RankChangeBG", false}
                });

            ShowShareData();
        }

        /// <summary>
        /// 显示返回结果分享界面数据
        /// </summary>
        private void ShowShareData()
        {
            WonHistoryData chipHistory = MgrSingleton<DRAROVOIncentivesManager>.instance.WonHistoryDataList[0];

            common.setTextLabel(this,
                new Dictionary<string, string>()
                {
                    { "homeTeamName", chipHistory.HomeTeamName},
                    { "awayTeamName", chipHistory.AwayTeamName},
                    { "NickName", MgrSingleton<DRAROVOUserManager>.instance.NickName}
                });

            Image image = getVar<Image>("UserAvatar");
            if (null != image)
            {
                common.setChatAvatar(image, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization,
                    MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
            }

            getVar<Text>("RankNumTxt").text = chipHistory.Ranking.ToString();

            Sprite sprite = common.GetSprite("Textures/TeamLogo/" + chipHistory.HomeTeamID);
            if (sprite == null)
            {
                sprite = common.GetSprite("Textures/TeamLogo/" + "default_home");
            }

            homeImage.sprite = sprite;
            Sprite sprite2 = common.GetSprite("Textures/TeamLogo/" + chipHistory.AwayTeamID);
            if (sprite2 == null)
            {
                sprite2 = common.GetSprite("Textures/TeamLogo/" + "default_away");
            }

            awayImage.sprite = sprite2;

            if (string.IsNullOrEmpty(chipHistory.HomeTeamScore) || string.IsNullOrEmpty(chipHistory.AwayTeamScore))
            {
                homeTeamScoreTxt.gameObject.SetActive(false);
                awayTeamScoreTxt.gameObject.SetActive(false);
                getVar<Text>("vsTxt").text = LanguageController.GetString("@vsTxt");
            }
            else
            {
                homeTeamScoreTxt.text = chipHistory.HomeTeamScore;
                awayTeamScoreTxt.text = chipHistory.AwayTeamScore;
                getVar<Text>("vsTxt").text = ":";
                if (int.Parse(chipHistory.HomeTeamScore) > int.Parse(chipHistory.AwayTeamScore))
                {
                    homeTeamScoreTxt.color = winTeamColor;
                    awayTeamScoreTxt.color = Color.white;
                }
                else if (int.Parse(chipHistory.HomeTeamScore) < int.Parse(chipHistory.AwayTeamScore))
                {
                    homeTeamScoreTxt.color = Color.white;
                    awayTeamScoreTxt.color = winTeamColor;
                }
                else
                {
                    homeTeamScoreTxt.color = Color.white;
                    awayTeamScoreTxt.color = Color.white;
                }
            }

            ShowWonHistoryData(chipHistory);
        }

        private void ShowWonHistoryData(WonHistoryData data)
        {
            HistoryType historyType = data.WonHistoryType;
            switch (historyType)
            {
                case HistoryType.SINGLE:
                    getVarNode("SingleObj").SetActive(true);
                    getVarNode("TourObj").SetActive(false);
                    getVar<Text>("SingleRewardText").text = string.Format("{0}: {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@coinNum"), data.WonAmount.ToString("#,##0")));
                    break;
                case HistoryType.COINS:
                case HistoryType.GIFT:
                    getVarNode("SingleObj").SetActive(false);
                    getVarNode("TourObj").SetActive(true);
                    getVarNode("RankingIcon").SetActive(true);
                    getVarNode("TourCoinsIcon").SetActive(historyType == HistoryType.COINS);
                    getVarNode("GiftIcon").SetActive(historyType == HistoryType.GIFT);
                    if (historyType == HistoryType.COINS)
                        getVar<Text>("TourRewardText").text = string.Format("{0}: {1}", LanguageController.GetString("@prize"), string.Format(LanguageController.GetString("@coinNum"), data.WonAmount.ToString("#,##0")));
                    else
                    {
                        string giftSpriteName = string.Format("{0}", data.GiftID.Split('_')[1]);
                        Sprite prizeSprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", giftSpriteName));
                        if (null != prizeSprite)
                        {
                            getVarNode("GiftIcon").GetComponent<Image>().sprite = prizeSprite;
                            getVarNode("GiftIcon").GetComponent<Image>().SetNativeSize();
                        }
                        getVar<Text>("TourRewardText").text = string.Format("{0}: {1}", LanguageController.GetString("@prize"), data.GiftDescription);
                    }
                    break;
            }
        }

        private void ShowRankRewardInfo()
        {
            common.setNodesVisible(this,
                new Dictionary<string, bool>
                {
                    {"InplayScreenshotBG", false},
                    {"ResultScreenshotBG", false},
                    {"InplayMultiBG", false},
                    { "RankRewardBG", true},
                    { "RankChangeBG", false}
                });

            BoardBonusMessage bonusMessage = MgrSingleton<DRAROVORankingManager>.instance.BonusMsgList[0];

            getVar<Text>("NickNameTxt").text = MgrSingleton<DRAROVOUserManager>.instance.UserInfo.NickName;
            Image image = getVar<Image>("rankReward_Avatar");
            if (null != image)
            {
                common.setChatAvatar(image, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization,
                    MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
            }

            switch (bonusMessage.RankingType)
            {
                case BoardRankingType.Board_WinningRanking:
                    getVar<Text>("rankReward_WeeklyWonTxt").text = string.Format("{0}    {1}", LanguageController.GetString("@weeklyWinningsTxt"), string.Format(LanguageController.GetString("@coinNum"), bonusMessage.RankValue));
                    break;
                case BoardRankingType.Board_WonCountRanking:
                    getVar<Text>("rankReward_WeeklyWonTxt").text = string.Format("{0}    {1}", LanguageController.GetString("@weeklyWonCountTxt"), bonusMessage.RankValue);
                    break;
                case BoardRankingType.Board_TournamentRanking:
                    getVar<Text>("rankReward_WeeklyWonTxt").text = string.Format("{0}    {1}", LanguageController.GetString("@weeklyTourCreditTxt"), bonusMessage.RankValue);
                    break;
            }

            if (bonusMessage.Ranking <= 0)
            {
            }
            else if (bonusMessage.Ranking <= 3)
            {
                SetRankingBG((int)bonusMessage.Ranking);
                getVarNode("rankReward_RankBGX").SetActive(false);
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    getVarNode(string.Format("rankReward_RankBG{0}", i + 1)).SetActive(false);
                }

                getVarNode("rankReward_RankBGX").SetActive(true);
            }

            getVar<Text>("rankReward_RankTxt").text = bonusMessage.Ranking.ToString();

            ShowPrizeInfo(bonusMessage);
        }

        private void ShowPrizeInfo(BoardBonusMessage bonusMessage)
        {
            GameObject coinObj = getVarNode("CoinIcon");
            Image prizeImage = getVar<Image>("PrizeIcon");
            Image amazonprizeImage = getVar<Image>("AmazonPrizeIcon");
            Text prizeTxt = getVar<Text>("PrizeTxt");
            Text prizeDescTxt = getVar<Text>("PrizeDescTxt");

            //放置物品图片的路径
            string iconPath = string.Empty;
            switch (bonusMessage.PropType)
            {
                case 1:
                    coinObj.SetActive(true);
                    prizeImage.gameObject.SetActive(false);
                    amazonprizeImage.gameObject.SetActive(false);
                    iconPath = string.Format("Bundle/RewardPrizeIcon/RewardPrizeIconC");
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(true);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@coinNum"), bonusMessage.Denomination);
                    break;
                case 2:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(true);
                    amazonprizeImage.gameObject.SetActive(false);
                    iconPath = string.Format("Bundle/RewardPrizeIcon/RewardPrizeIconS");
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(true);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@slotCoinRewardTxt"), bonusMessage.Denomination);
                    break;
                case 3:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(true);
                    amazonprizeImage.gameObject.SetActive(false);
                    iconPath = string.Format("Bundle/RewardPrizeIcon/RewardPrizeIconT");
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(true);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@ticketRewardTxt"), bonusMessage.Denomination);
                    break;
                case 4:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(false);
                    amazonprizeImage.gameObject.SetActive(true);
                    iconPath = string.Format("Bundle/PrizeIcon/PrizeIcon{0}_J", bonusMessage.Denomination.ToString().PadLeft(3, '0'));
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(false);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@jdCardRewardTxt"), bonusMessage.Denomination);
                    break;
                case 5:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(false);
                    amazonprizeImage.gameObject.SetActive(true);
                    iconPath = string.Format("Bundle/PrizeIcon/PrizeIcon{0}_A", bonusMessage.Denomination.ToString().PadLeft(3, '0'));
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(false);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@amazonRewardTxt"), bonusMessage.Denomination);
                    break;
                case 6:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(true);
                    amazonprizeImage.gameObject.SetActive(false);
                    iconPath = string.Format("Bundle/RewardPrizeIcon/RewardPrizeIconD");
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(true);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@diamondRewardTxt"), bonusMessage.Denomination);
                    break;
                case 7:
                    break;
                case 8:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(true);
                    amazonprizeImage.gameObject.SetActive(false);
                    iconPath = string.Format("Bundle/RewardPrizeIcon/RewardPrizeIconS100");
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(true);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@slotCoinRewardTxt"), bonusMessage.Denomination);
                    break;
                case 9:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(true);
                    amazonprizeImage.gameObject.SetActive(false);
                    iconPath = string.Format("Bundle/RewardPrizeIcon/RewardPrizeIconS1000");
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(true);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@slotCoinRewardTxt"), bonusMessage.Denomination);
                    break;
                case 10:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(true);
                    amazonprizeImage.gameObject.SetActive(false);
                    iconPath = string.Format("Bundle/RewardPrizeIcon/RewardPrizeIconE");
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(true);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@expPointsRewardTxt"), bonusMessage.Denomination);
                    break;
                case 11:
                    coinObj.SetActive(false);
                    prizeImage.gameObject.SetActive(true);
                    amazonprizeImage.gameObject.SetActive(false);
                    iconPath = string.Format("Bundle/RewardPrizeIcon/RewardPrizeIconV");
                    prizeTxt.text = LanguageController.GetString("@prize");
                    prizeDescTxt.gameObject.SetActive(true);
                    prizeDescTxt.text = string.Format(LanguageController.GetString("@vipCreditRewardTxt"), bonusMessage.Denomination);
                    break;
            }

            Sprite prizeBG = null;
            prizeBG = DRAROVOResourceManager.loadResource<Sprite>(iconPath);
            if (null != prizeBG)
            {
                getVarNode("PrizeDescriptionTxt").SetActive(false);
                if (bonusMessage.PropType == 4 || bonusMessage.PropType == 5)
                {
                    amazonprizeImage.sprite = prizeBG;
                    amazonprizeImage.SetNativeSize();
                }
                else
                {
                    prizeImage.sprite = prizeBG;
                    prizeImage.SetNativeSize();
                }
            }
            else
            {
                amazonprizeImage.gameObject.SetActive(false);
                prizeImage.gameObject.SetActive(false);
                getVarNode("PrizeDescriptionTxt").SetActive(true);
                getVar<Text>("PrizeDescriptionTxt").text = prizeDescTxt.text;
            }
        }

        /// <summary>
        /// 显示简化版的排行榜变化
        /// </summary>
        private void ShowRankChangeShareInfo()
        {
            common.setNodesVisible(this,
                new Dictionary<string, bool>
                {
                    {"InplayScreenshotBG", false},
                    {"ResultScreenshotBG", false},
                    {"InplayMultiBG", false},
                    { "RankRewardBG", false},
                    { "RankChangeBG", true}
                });

            rankNumTxt.text = myRankInfo.RankingNumber.ToString();

            switch (myRankInfo.RankingType)
            {
                case BoardRankingType.Board_WinningRanking:
                    rankingLabelTxt.text = string.Format("{0} {1}", LanguageController.GetString("@winningsTxt"), LanguageController.GetString("@rankingTxt"));
                    break;
                case BoardRankingType.Board_WonCountRanking:
                    rankingLabelTxt.text = string.Format("{0} {1}", LanguageController.GetString("@wonCountBoardTxt"), LanguageController.GetString("@rankingTxt"));
                    break;
                case BoardRankingType.Board_TournamentRanking:
                    rankingLabelTxt.text = string.Format("{0} {1}", LanguageController.GetString("@tournamentWon"), LanguageController.GetString("@rankingTxt"));
                    break;
            }

            if (myRankInfo.LastRankingNumber <= 0)
            {
                passOtherTipTxt.text = string.Format(LanguageController.GetString("@share_rankingChange1"), myRankInfo.RankingNumber);
            }
            else
            {
                passOtherTipTxt.text = string.Format(LanguageController.GetString("@sharePassOthers"), myRankInfo.LastRankingNumber - myRankInfo.RankingNumber);
            }

            ShowMyRankInfo();
            ShowMyAvatar();
            ShowUpOrDown();
            ShowMyRankData();
        }

        private void ShowMyRankInfo()
        {
            EnableMyGloryImgs(false);
            if (myRankInfo.RankingNumber <= 0)
            {
                //未进入排行榜
                getVarNode("RankItem4").SetActive(true);
                for (var key = 0; key < 3; key++)
                {
                    getVarNode(string.Format("RankItem{0}", key + 1)).SetActive(false);
                }

                EnableMyGloryImgs(false);
                myRankNumImg.SetActive(true);
                myRankNumTxt.gameObject.SetActive(false);
                myNoRankingTxt.gameObject.SetActive(true);
                myNoRankingTxt.text = "--";
            }
            else if (myRankInfo.RankingNumber <= 3)
            {
                //荣誉榜1-3名
                getVarNode("RankItem4").SetActive(false);
                for (var key = 0; key < 3; key++)
                {
                    if (key + 1 == myRankInfo.RankingNumber)
                    {
                        getVarNode(string.Format("RankItem{0}", key + 1)).SetActive(true);
                    }
                    else
                    {
                        getVarNode(string.Format("RankItem{0}", key + 1)).SetActive(false);
                    }
                }

                myGloryImg[myRankInfo.RankingNumber - 1].gameObject.SetActive(true);
                myRankNumImg.SetActive(false);
                myRankNumTxt.gameObject.SetActive(false);
                myNoRankingTxt.gameObject.SetActive(false);
            }
            else
            {
                //荣誉榜前三名之后
                myRankNumImg.SetActive(true);
                getVarNode("RankItem4").SetActive(true);
                for (var key = 0; key < 3; key++)
                {
                    getVarNode(string.Format("RankItem{0}", key + 1)).SetActive(false);
                }
                ShowOtherRanks();
            }
        }

        private void ShowOtherRanks()
        {
            EnableMyGloryImgs(false);

            if (myRankInfo.RankingNumber > 100)
            {
                myRankNumTxt.gameObject.SetActive(false);
                myNoRankingTxt.gameObject.SetActive(true);
                myNoRankingTxt.text = "--";
                return;
            }

            myRankNumTxt.gameObject.SetActive(true);
            myNoRankingTxt.gameObject.SetActive(false);
            myRankNumTxt.text = myRankInfo.RankingNumber.ToString();
        }

        private void ShowMyAvatar()
        {
            common.setChatAvatar(myAvatar, myRankInfo.AvatarCustomization, myRankInfo.AvatarID);
            myNickName.text = myRankInfo.NickName;

            Sprite sprite = common.GetSprite("Textures/TeamLogo/country_" + myRankInfo.Country);
            if (null == sprite)
            {
                sprite = common.GetSprite("Textures/TeamLogo/country_10000");
            }

            myFlag.sprite = sprite;
        }

        private void ShowMyRankData()
        {
            switch (myRankInfo.RankingType)
            {
                case BoardRankingType.Board_WinningRanking:
                    myCoinObj.SetActive(true);
                    myCoinNumTxt.text = ((int)myRankInfo.WonAmount).ToString("#,##0");
                    myWonCountObj.SetActive(false);
                    myTourObj.SetActive(false);
                    break;
                case BoardRankingType.Board_WonCountRanking:
                    myCoinObj.SetActive(false);
                    myWonCountObj.SetActive(true);
                    myWonCountTxt.text = myRankInfo.WonCount.ToString();
                    myTourObj.SetActive(false);
                    break;
                case BoardRankingType.Board_TournamentRanking:
                    myCoinObj.SetActive(false);
                    myWonCountObj.SetActive(false);
                    myTourObj.SetActive(true);
                    myPointValueTxt.text = myRankInfo.PointValue.ToString("#,##0");
                    break;
            }
        }

        private void ShowUpOrDown()
        {
            if (myRankInfo.LastRankingNumber <= 0 && myRankInfo.RankingNumber > 0)
            {
                myUpArrow.SetActive(true);
                myDownArrow.SetActive(false);
                return;
            }

            if (myRankInfo.RankingNumber <= 0 && myRankInfo.LastRankingNumber > 0)
            {
                myUpArrow.SetActive(false);
                myDownArrow.SetActive(true);
                return;
            }

            if (myRankInfo.RankingNumber < myRankInfo.LastRankingNumber)
            {
                myUpArrow.SetActive(true);
                myDownArrow.SetActive(false);
            }
            else if (myRankInfo.RankingNumber > myRankInfo.LastRankingNumber)
            {
                myUpArrow.SetActive(false);
                myDownArrow.SetActive(true);
            }
            else
            {
                myUpArrow.SetActive(false);
                myDownArrow.SetActive(false);
            }
        }

        private void SetRankingBG(int ranking)
        {
            for (var key = 0; key < 3; key++)
            {
                if (ranking == key + 1)
                {
                    getVarNode(string.Format("rankReward_RankBG{0}", key + 1)).SetActive(true);
                }
                else
                {
                    getVarNode(string.Format("rankReward_RankBG{0}", key + 1)).SetActive(false);
                }
            }
        }

        public void UpdateRankData(RankingContentInfo rankInfo)
        {
            myRankInfo = rankInfo;
        }

        //清空显示
        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, this.OnReceiveMessage);
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "showGlow");
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "showEffect");
            if (null != bottomAni)
            {
                bottomAni.onComplete.RemoveAllListeners();
            }

            if (null != getVarNode("onGooglePlay"))
            {
                getVarNode("onGooglePlay").GetComponent<DOTweenAnimation>().onComplete.RemoveAllListeners();
            }

            //推出制造奖杯动画
            MgrSingleton<PageManager>.instance.popPage("TournamentChipsAnimation");
        }

        public override void onFunction(string name)
        {
            var onFunctionAction = GetFuncAction(name);
            if (null != onFunctionAction)
                onFunctionAction();
        }

        private IEnumerator LoadImages()
        {
            yield return null;
        }

        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH && null != msgParams && msgParams.Length > 1)
            {
                string pageName = msgParams[0] as string;
                string msgName = msgParams[1] as string;
                if (!string.IsNullOrEmpty(pageName) && pageName == this.mPageName)
                {
                    var onReceiveAction = GetFuncAction(msgName);
                    if (null != onReceiveAction)
                        onReceiveAction();
                }
            }
        }

        /// <summary>
        /// 启用或停用三甲奖杯图片
        /// </summary>
        private void EnableMyGloryImgs(bool enable)
        {
            for (var i = 0; i < 3; i++)
            {
                myGloryImg[i].gameObject.SetActive(enable);
            }
        }

        private void OnWeChat()
        {
            type = ShareType.ShareType_WeChat;
            bottomAni.DORestart();
        }

        private void OnFacebook()
        {
            type = ShareType.ShareType_Facebook;
            bottomAni.DORestart();
        }

        private void OnTwitter()
        {
            type = ShareType.ShareType_Twitter;
            bottomAni.DORestart();
        }

        private void onGooglePlus()
        {
            if (!isInstall(7))
            {
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@NotInstallGooglePlus", 0f);
            }
            else
            {
                type = ShareType.ShareType_GooglePlus;
                bottomAni.DORestart();
            }
        }


        bool isInstall(int plat)
        {
            Debug.LogFormat("----111  isInstall : {0}", true);
            var ret = 0;
            var bInstall = false;

#if UNITY_ANDROID
            ret = UnityActivity.current.Call<int>("IsInstallUm", plat);
            Debug.LogFormat("----andriod isInstall: {0}", ret);
            bInstall = (ret != 0);
#endif
            return bInstall;
        }

        private void OnBackButton()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        private void ButtonForShare()
        {

            if (null != MgrSingleton<Global>.instance.ClickEffectParent)
            {
                MgrSingleton<Global>.instance.ClickEffectParent.gameObject.SetActive(false);
            }

            getVarNode("onAppStore").GetComponent<DOTweenAnimation>().DORestart();
            getVarNode("onGooglePlay").GetComponent<DOTweenAnimation>().DORestart();
        }

        private IEnumerator CaptureForShare()
        {
            yield return new WaitForEndOfFrame();

            CustomDebug.DebugLog("capture success !!!!!   " + type);

            string path = Application.persistentDataPath + "/" + common.DateTimeToLong(DateTime.Now) + "ScreenShot.png";
            common.CaptureByRect2(new Rect(0, 0, Screen.width, Screen.height), path);
            switch (type)
            {
                case ShareType.ShareType_WeChat:
                    MgrSingleton<PlatformManager>.instance.WeChatShare(string.Empty, path);
                    break;
                case ShareType.ShareType_Facebook:
                    MgrSingleton<PlatformManager>.instance.FacebookShare(string.Empty, path);
                    break;
                case ShareType.ShareType_Twitter:
                    MgrSingleton<PlatformManager>.instance.TwitterShare(string.Empty, path);
                    break;
                case ShareType.ShareType_GooglePlus:
                    MgrSingleton<PlatformManager>.instance.GoogleShare(string.Empty, path);
                    break;
            }

            if (null != MgrSingleton<Global>.instance.ClickEffectParent)
            {
                MgrSingleton<Global>.instance.ClickEffectParent.gameObject.SetActive(true);
            }
        }

        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        private void ResetPage()
        {
            CustomDebug.DebugLog("Reset ScreenshotSharePage");
            StartCoroutine(DoBack());
        }

        private IEnumerator DoBack()
        {
            yield return new WaitForSeconds(2f);
            CustomDebug.DebugLog("Reset ScreenshotSharePage do play animation backwards");
            bottomAni.DOPlayBackwards();
            getVarNode("onAppStore").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            getVarNode("onGooglePlay").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        }
    }
}
