/*
 * Shows a mini-game leaderboard with two tabs, a best-result board and a winnings board. onEnter
 * caches the UI nodes and close tweens, reads the game ID, selects the best-result tab and
 * requests the board. RefreshRankInfo runs on the "refreshDonotWinkRank" page event. It fills the
 * scroll list and the player's own row from the data held by DRAROVOMiniGameRankManager, and the
 * list waits 0.55 s the first time after entry. Each tab click changes currentRankingType and
 * requests again, and the winnings tab also starts a countdown to the end of the week. Closing
 * plays two tweens and pops the page once the longer one has finished.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DonotWinkRankPage : BasePage
    {
        #region 界面初始化
        /// <summary>
        /// Clicks are bound by node name, so each name must match a node in the page prefab; onExit
        /// unregisters every click and page event registered here.
        /// </summary>
        public override void onInit()
        {
            base.onInit();

            //UI交互
            RegClickEvent("OnBestResult", OnBestResult);
    
            // The winnings tab handler also starts the end-of-week countdown shown on that tab.
            RegClickEvent("OnWinnings", OnWinnings);

            // Closing goes through the tweened ClosePage rather than popping the page at once.
            RegClickEvent("onClose", OnClose);

            // Opens a separate HelpPage on top of this one.
            RegClickEvent("OnHelp", OnHelp);

            //重新排序
            RegPageEvent("refreshDonotWinkRank", RefreshRankInfo);
        }
        #endregion

        #region 页面参数初始化
        //当前的排行榜类型
        private BoardRankingType currentRankingType = BoardRankingType.Board_Game_GradeRanking;

        /// <summary>
        /// Parent of the ranking rows; its DonotWinkRankSVController receives the full list on each
        /// refresh.
        /// </summary>
        private Transform rankContentPartent = null;
        private DonotWinkRankSVController donotWinkRankSVController;

        /// <summary>
        /// Game machine ID of the DonnotWink game, read on each entry and sent with every board
        /// request.
        /// </summary>
        private int gameID = 0;
        /// <summary>
        /// Set only in ShowSelfRank; ShowRankNum, ShowAvatar and ShowRankData read it and are
        /// called only when it is non-null.
        /// </summary>
        private GameBoardItem selfRankItem = null;

        private Image bestResultImg;
        private Image winningsImg;
        private GameObject timeCounterObj;
        private GameObject noDataItem;
        private GameObject rankDataSVItem;
        private Text timeCounter;

        #region 我的排名的UI
        /// <summary>
        /// Background of the numeric rank; it is hidden when a trophy image for ranks 1 to 3 is
        /// shown instead.
        /// </summary>
        private GameObject myRankNumImg;
        private Text myRankNumTxt;
        private Text myNoRankingTxt;
        private Image myAvatar;
        /// <summary>
        /// Three trophy images for ranks 1, 2 and 3, indexed by rank minus one.
        /// </summary>
        private Image[] myGloryImg;
        private Text myNickName;
        private Image myFlag;
        private GameObject myCoinObj;
        private Text myCoinNumTxt;
        private Text myGradeTxt;

        /// <summary>
        /// Gradient effects on the own-row texts; they are enabled only for ranks 1 to 3, and plain
        /// white is used otherwise.
        /// </summary>
        private Gradient nickNameGradient = null;
        private Gradient coinNumGradient = null;
        private Gradient gradeGradient = null;
        #endregion

        /// <summary>
        /// Makes only the first list refresh after entering wait 0.55 s; later refreshes draw at
        /// once.
        /// </summary>
        private bool isFirstShow = true;
        /// <summary>
        /// Seconds left until the end-of-week deadline, recomputed every second by the countdown.
        /// </summary>
        private long runningTime = 0;

        //离开动画相关
        float delay = 0.3f;
        /// <summary>
        /// Close tweens located by id; delay ends up as the time the page waits before popping.
        /// </summary>
        DOTweenAnimation pageBGAnim;
        DOTweenAnimation pageScaleAnim;
        #endregion

        #region 生命周期
        /// <summary>
        /// The order matters: InitMyRankUIElems creates myGloryImg before anything toggles it, the
        /// tab images must be cached before ShowBestResultOrWinnings, and the request goes out last
        /// so it uses the freshly read gameID.
        /// </summary>
        public override void onEnter()
        {
            base.onEnter();

            InitializeObjects();
            InitGeneralUIElems();
            InitFields();
            InitMyRankUIElems();

            ShowBestResultOrWinnings(true);

            RequestForRankInfo();
        }

        /// <summary>
        /// ResetData runs first so the shared rank data is set back to the grade board before the
        /// events are removed.
        /// </summary>
        public override void onExit()
        {
            ResetData();

            UnRegClickAllEvent();
            UnRegPageAllEvent();

            base.onExit();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 读取动画和容器
        /// </summary>
        private void InitializeObjects()
        {
            //初始化离开动画
            DOTweenAnimation[] mDotweens = getVarNode("DonotWinkRankPage").GetComponents<DOTweenAnimation>();
            // If "closecolor" is found, delay takes its duration plus delay, replacing the 0.3 s
            // default even when that total is smaller.
            for (int i = 0; i < mDotweens.Length; i++)
            {
                if (mDotweens[i].id == "closecolor")
                {
                    pageBGAnim = mDotweens[i];
                    // For example, a duration of 0.2 and a delay of 0.1 give a wait of 0.3 s.
                    delay = mDotweens[i].duration + mDotweens[i].delay;
                }
            }
            DOTweenAnimation[] mDotweens2 = getVarNode("RawBackground").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < mDotweens2.Length; i++)
            {
                if (mDotweens2[i].id == "closescale")
                {
                    pageScaleAnim = mDotweens2[i];
                    // The scale tween can only lengthen the wait: with closecolor at 0.3 and
                    // closescale at 0.25 + 0.1 = 0.35, delay becomes 0.35; if neither is found, it
                    // stays 0.3.
                    if (mDotweens2[i].duration + mDotweens2[i].delay > delay)
                    {
                        delay = mDotweens2[i].duration + mDotweens2[i].delay;
                    }
                }
            }
        }
        /// <summary>
        /// 初始化所有的UI界面
        /// </summary>
        private void InitGeneralUIElems()
        {
            rankContentPartent = getVarNode("RankContainer").transform;
            // The scroll controller is a component on the same RankContainer node.
            donotWinkRankSVController = rankContentPartent.GetComponent<DonotWinkRankSVController>();
            bestResultImg = getVar<Image>("OnBestResult");
            winningsImg = getVar<Image>("OnWinnings");
            timeCounterObj = getVarNode("CurrentObj");
            timeCounter = getVar<Text>("TimeTxt");
            noDataItem = getVarNode("EmptyHintObj");
            // The empty hint starts hidden, and RefreshRankScrollView decides later whether it or
            // the list is shown.
            noDataItem.SetActive(false);
            rankDataSVItem = getVarNode("RankingScrollView");
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitFields()
        {
            // Read again on every entry, so each visit uses the current server game info.
            gameID = Singleton<MiniGameMgr>.instance.GetServerGameInfo(GameMachineType.GameMachine_Type_DonnotWink).GameMachineID;
            // Resetting isFirstShow here gives each entry the 0.55 s delay on its first list draw.
            runningTime = 0;
            isFirstShow = true;
        }
        /// <summary>
        /// 初始化自己的信息
        /// </summary>
        private void InitMyRankUIElems()
        {
            myRankNumImg = getVarNode("MyRankNumBG");
            myRankNumTxt = getVar<Text>("MyRankNumTxt");
            myNoRankingTxt = getVar<Text>("NoRankingTxt");
            myAvatar = getVar<Image>("MyAvatar");
            myGloryImg = new Image[3];
            for (int i = 0; i < 3; i++)
            {
                // Node names run from MyTopGloryBG1 to MyTopGloryBG3, so index i matches rank i +
                // 1.
                myGloryImg[i] = getVar<Image>(string.Format("MyTopGloryBG{0}", i + 1));
            }
            // All trophies start hidden until a rank of 1 to 3 turns one on.
            EnableMyGloryImgs(false);
            myNickName = getVar<Text>("MyNickName");
            myFlag = getVar<Image>("MyFlag");
            myCoinObj = getVarNode("MyCoinIcon");
            myCoinNumTxt = getVar<Text>("MyCoinNum");
            myGradeTxt = getVar<Text>("MyGameGrade");

            // Each Gradient is added if it is missing, so SetTextColor can toggle it without a
            // null check; starting it disabled keeps plain text color.
            nickNameGradient = myNickName.gameObject.GetComponent<Gradient>();
            if (nickNameGradient == null)
            {
                nickNameGradient = myNickName.gameObject.AddComponent<Gradient>();
            }
            nickNameGradient.enabled = false;
            coinNumGradient = myCoinNumTxt.gameObject.GetComponent<Gradient>();
            if (coinNumGradient == null)
            {
                coinNumGradient = myCoinNumTxt.gameObject.AddComponent<Gradient>();
            }
            coinNumGradient.enabled = false;
            gradeGradient = myGradeTxt.gameObject.GetComponent<Gradient>();
            if (gradeGradient == null)
            {
                gradeGradient = myGradeTxt.gameObject.AddComponent<Gradient>();
            }
            gradeGradient.enabled = false;
        }
        /// <summary>
        /// 延迟显示
        /// </summary>
        /// <returns></returns>
        private IEnumerator DelayShow()
        {
            // Only the first call after entry waits; the flag is cleared before the wait, so a
            // second event arriving during it draws at once.
            if (isFirstShow)
            {
                isFirstShow = false;

                yield return new WaitForSeconds(0.55f);
            }

            // Draws the list from the rank manager's current data after the optional wait.
            RefreshRankScrollView();
        }
        /// <summary>
        /// 请求排行榜
        /// </summary>
        private void RequestForRankInfo()
        {
            // The board kind follows currentRankingType; the first two arguments are always 0 and
            // an empty string here.
            MgrSingleton<RankingManager>.instance.GetMiniGameBoard(0, string.Empty, gameID, currentRankingType);
        }
        /// <summary>
        /// 刷新排行榜
        /// </summary>
        private void RefreshRankScrollView()
        {
            // A non-empty list shows the scroll view and an empty one shows the hint, so exactly
            // one of the two is active after each refresh.
            if (MgrSingleton<DRAROVOMiniGameRankManager>.instance.GameRankItemList.Count > 0)
            {
                noDataItem.SetActive(false);
                rankDataSVItem.SetActive(true);
                
                // The list is cleared before pushing, so the rows are replaced rather than
                // appended, and refresh then redraws them.
                donotWinkRankSVController.clearData();
                donotWinkRankSVController.PushData(MgrSingleton<DRAROVOMiniGameRankManager>.instance.GameRankItemList);
                donotWinkRankSVController.refresh();
            }
            else
            {
                noDataItem.SetActive(true);
                rankDataSVItem.SetActive(false);
            }
           
        }
        /// <summary>
        /// 显示最佳排名或彩金排名
        /// </summary>
        /// <param name="bestResult"></param>
        private void ShowBestResultOrWinnings(bool bestResult)
        {
            // Only alpha changes, so both tab nodes stay active; the selected tab is opaque and
            // the other fully transparent.
            bestResultImg.color = new Color(1.0f, 1.0f, 1.0f, bestResult ? 1.0f : 0);
            winningsImg.color = new Color(1.0f, 1.0f, 1.0f, bestResult ? 0 : 1.0f);
            // The countdown area is visible only on the winnings tab.
            timeCounterObj.SetActive(!bestResult);
        }
        /// <summary>
        /// 开启我的奖杯
        /// </summary>
        /// <param name="enable"></param>
        private void EnableMyGloryImgs(bool enable)
        {
            for (int i = 0; i < 3; i++)
            {
                myGloryImg[i].gameObject.SetActive(enable);
            }
        }
        /// <summary>
        /// 显示时间倒计时
        /// </summary>
        /// <returns></returns>
        private IEnumerator ShowTimeCounter()
        {
            // The deadline is 23:59:59 on the date EndOfTheWeek returns for the current UTC time.
            DateTime utcNow = DateTimeExtensions.EndOfTheWeek(DateTime.UtcNow);
            DateTime endDate = new DateTime(utcNow.Year, utcNow.Month, utcNow.Day, 23, 59, 59);
            var interval = new WaitForSeconds(1.0f);

            do
            {
                // Adds the server time offset to the remaining span and truncates it to whole
                // seconds.
                runningTime = (long)(endDate - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                if (runningTime > 0)
                {
                    // For 200000 s left: 200000 / 86400 = 2 days, 27200 s remain, which gives 7 h,
                    // then 2000 s gives 33 m, so the text is "02d 07h 33m"; leftover seconds are
                    // not shown.
                    timeCounter.text =
                        string.Format("{0}d {1}h {2}m"
                        , (runningTime / 86400).ToString("00")
                        , ((runningTime % 86400) / 3600).ToString("00")
                        , ((runningTime % 86400) % 3600 / 60).ToString("00"));
                    yield return interval;
                }
                else
                {
                    // Once the deadline passes, the loop ends and the last text stays on screen.
                    break;
                }
            } while (true);
        }
        /// <summary>
        /// 设置字体颜色
        /// </summary>
        /// <param name="rank"></param>
        private void SetTextColor(int rank)
        {
            // Ranks of zero or less (including the 0 passed when there is no own entry) and ranks
            // above 3 switch the gradients off and use white.
            if (rank <= 0 || rank > 3)
            {
                nickNameGradient.enabled = false;
                coinNumGradient.enabled = false;
                gradeGradient.enabled = false;
                myNickName.color = Color.white;
                myCoinNumTxt.color = Color.white;
                myGradeTxt.color = Color.white;
            }
            else
            {
                nickNameGradient.enabled = true;
                coinNumGradient.enabled = true;
                gradeGradient.enabled = true;
                // Ranks 1, 2 and 3 each apply their own top and bottom color pair to all three
                // texts.
                if (rank == 1)
                {
                    nickNameGradient.topColor = ColorDefinition.FirstTopColor;
                    nickNameGradient.bottomColor = ColorDefinition.FirstBottomColor;
                    coinNumGradient.topColor = ColorDefinition.FirstTopColor;
                    coinNumGradient.bottomColor = ColorDefinition.FirstBottomColor;
                    gradeGradient.topColor = ColorDefinition.FirstTopColor;
                    gradeGradient.bottomColor = ColorDefinition.FirstBottomColor;
                }
                else if (rank == 2)
                {
                    nickNameGradient.topColor = ColorDefinition.SecondTopColor;
                    nickNameGradient.bottomColor = ColorDefinition.SecondBottomColor;
                    coinNumGradient.topColor = ColorDefinition.SecondTopColor;
                    coinNumGradient.bottomColor = ColorDefinition.SecondBottomColor;
                    gradeGradient.topColor = ColorDefinition.SecondTopColor;
                    gradeGradient.bottomColor = ColorDefinition.SecondBottomColor;
                }
                else if (rank == 3)
                {
                    nickNameGradient.topColor = ColorDefinition.ThirdTopColor;
                    nickNameGradient.bottomColor = ColorDefinition.ThirdBottomColor;
                    coinNumGradient.topColor = ColorDefinition.ThirdTopColor;
                    coinNumGradient.bottomColor = ColorDefinition.ThirdBottomColor;
                    gradeGradient.topColor = ColorDefinition.ThirdTopColor;
                    gradeGradient.bottomColor = ColorDefinition.ThirdBottomColor;
                }
            }
        }
        /// <summary>
        /// 展示自己的排名
        /// </summary>
        private void ShowSelfRank()
        {
            // The own entry comes from the rank manager, which holds the last board loaded.
            selfRankItem = MgrSingleton<DRAROVOMiniGameRankManager>.instance.SelfRankItem;
            if (selfRankItem != null)
            {
                ShowRankNum();
                ShowAvatar();
                ShowRankData();
            }
            else
            {
                // With no own entry, the logged-in user's profile is shown with an empty result.
                ShowNoData();
            }

            // A missing entry maps to rank 0, which gives white text.
            SetTextColor(selfRankItem == null ? 0 : selfRankItem.Ranking);
        }
        /// <summary>
        /// 显示排名
        /// </summary>
        private void ShowRankNum()
        {
            //保证所有的排名图片都会被关掉
            EnableMyGloryImgs(false);

            // A rank of zero or less shows "--" in the number area.
            if (selfRankItem.Ranking <= 0)
            {
                EnableMyGloryImgs(false);
                myRankNumImg.SetActive(true);
                myRankNumTxt.gameObject.SetActive(false);
                myNoRankingTxt.gameObject.SetActive(true);
                myNoRankingTxt.text = "--";
            }
            else if (selfRankItem.Ranking <= 3)
            {
                // For rank 2 this turns on myGloryImg[1], and the number background is hidden
                // because the trophy replaces it.
                myGloryImg[selfRankItem.Ranking - 1].gameObject.SetActive(true);
                myRankNumImg.SetActive(false);                
                myRankNumTxt.gameObject.SetActive(false);
                myNoRankingTxt.gameObject.SetActive(false);
            }
            else
            {
                EnableMyGloryImgs(false);
                myRankNumImg.SetActive(true);
                // Ranks above 100, such as 101, show "--" instead of the number.
                if (selfRankItem.Ranking > 100)
                {
                    myRankNumTxt.gameObject.SetActive(false);
                    myNoRankingTxt.gameObject.SetActive(true);
                    myNoRankingTxt.text = "--";
                }
                else
                {
                    myRankNumTxt.gameObject.SetActive(true);
                    myNoRankingTxt.gameObject.SetActive(false);
                    myRankNumTxt.text = selfRankItem.Ranking.ToString();
                }
            }
        }
        /// <summary>
        /// 显示头像
        /// </summary>
        private void ShowAvatar()
        {
            common.setChatAvatar(myAvatar, selfRankItem.User.AvatarCustomization, selfRankItem.User.AvatarID);
            myNickName.text = selfRankItem.User.NickName;
            // The flag sprite is looked up by country code, and the country_10000 sprite is used
            // when no sprite exists for that code.
            Sprite ss = common.GetSprite("Textures/TeamLogo/country_" + selfRankItem.User.Country);
            if (ss == null)
            {
                ss = common.GetSprite("Textures/TeamLogo/country_10000");
            }
            myFlag.sprite = ss;
        }
        /// <summary>
        /// 显示排名数据
        /// </summary>
        private void ShowRankData()
        {
            // Only the value for the active board is shown: the round count for grades or the coin
            // amount for winnings.
            if (currentRankingType == BoardRankingType.Board_Game_GradeRanking)
            {
                myCoinObj.SetActive(false);
                myGradeTxt.gameObject.SetActive(true);
                // BestGrade is cast to int and placed into the localized "@roundTxt" format.
                myGradeTxt.text = string.Format(LanguageController.GetString("@roundTxt"), (int)selfRankItem.BestGrade);
            }
            else if (currentRankingType == BoardRankingType.Board_Game_WinningRanking)
            {
                myCoinObj.SetActive(true);
                myGradeTxt.gameObject.SetActive(false);
                // WonAmount is cast to int and grouped, so 1234567 becomes "1,234,567".
                myCoinNumTxt.text = ((int)selfRankItem.WonAmount).ToString("#,##0");
            }
            else
            {
                myCoinObj.SetActive(false);
                myGradeTxt.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 显示
        /// </summary>
        private void ShowNoData()
        {
            // Reads avatar, name and country from the logged-in user, as there is no board entry
            // to read them from.
            common.setChatAvatar(myAvatar, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
            myNickName.text = MgrSingleton<DRAROVOUserManager>.instance.UserInfo.NickName;
            Sprite ss = common.GetSprite("Textures/TeamLogo/country_" + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Country);
            if (ss == null)
            {
                ss = common.GetSprite("Textures/TeamLogo/country_10000");
            }
            myFlag.sprite = ss;

            //最后显示
            myRankNumImg.SetActive(true);
            myRankNumTxt.gameObject.SetActive(false);
            myNoRankingTxt.gameObject.SetActive(true);
            myNoRankingTxt.text = "--";
            EnableMyGloryImgs(false);

            // Shows a zero value in the same slot ShowRankData would use for the active board.
            if (currentRankingType == BoardRankingType.Board_Game_GradeRanking)
            {
                myCoinObj.SetActive(false);
                myGradeTxt.gameObject.SetActive(true);
                myGradeTxt.text = string.Format(LanguageController.GetString("@roundTxt"), 0);
            }
            else if (currentRankingType == BoardRankingType.Board_Game_WinningRanking)
            {
                myCoinObj.SetActive(true);
                myGradeTxt.gameObject.SetActive(false);
                myCoinNumTxt.text = "0";
            }
            else
            {
                myCoinObj.SetActive(false);
                myGradeTxt.gameObject.SetActive(false);
            }
        }

        //重置数据
        private void ResetData()
        {
            // Restores the defaults so the next entry starts on the grade tab with the first-show
            // delay.
            isFirstShow = true;
            currentRankingType = BoardRankingType.Board_Game_GradeRanking;

            // Also sends the rank manager the grade board type with 0 as the first argument.
            MgrSingleton<DRAROVOMiniGameRankManager>.instance.UpdateGameData(0, currentRankingType);
        }

        /// <summary>
        /// 关闭页面
        /// </summary>
        void ClosePage()
        {
            // Both tweens must have been found in InitializeObjects; they play together while the
            // pop waits.
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            // The pop is delayed so the page stays on screen until the longer close tween ends.
            StartCoroutine(DelayExec());
        }
        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            // Removes this page by its own registered name.
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
        #endregion

        #region 事件
        /// <summary>
        /// 点击积分回合
        /// </summary>
        private void OnBestResult()
        {
            // The type is set before the request because RequestForRankInfo reads
            // currentRankingType.
            ShowBestResultOrWinnings(true);
            currentRankingType = BoardRankingType.Board_Game_GradeRanking;
            RequestForRankInfo();
        }
        /// <summary>
        /// 点击奖金回合
        /// </summary>
        private void OnWinnings()
        {
            ShowBestResultOrWinnings(false);
            // The request is sent for the winnings board, and the countdown starts after it.
            currentRankingType = BoardRankingType.Board_Game_WinningRanking;
            RequestForRankInfo();

            StopCoroutine(ShowTimeCounter());
            StartCoroutine(ShowTimeCounter());
        }
        /// <summary>
        /// 帮助按钮回调
        /// </summary>
        void OnHelp()
        {
            // The help text is set on the created page before it is pushed.
            var helpPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<HelpPage>("HelpPage", false, true);
            helpPage.helpContent = LanguageController.GetString("@miniGameRankHelpContent");
            MgrSingleton<PageManager>.instance.pushPage("HelpPage");
        }
        /// <summary>
        /// 退出按钮回调
        /// </summary>
        void OnClose()
        {
            ClosePage();
        }
        /// <summary>
        /// 重新排序的回调
        /// </summary>
        private void RefreshRankInfo(object[] mParams)
        {
            // The list waits inside the coroutine while the own row is filled at once, so on first
            // show the own row appears before the list.
            StartCoroutine(DelayShow());
            ShowSelfRank();
        }
        #endregion
    }
}
