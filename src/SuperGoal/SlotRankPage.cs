/*
 * Shows the weekly slot-machine ranking: a scrolling list of players, the player's own row, and a
 * countdown to the end of the week. onInit registers the click handlers and the "refreshSlotRank"
 * page event. onEnter binds the UI nodes and close tweens, starts the countdown coroutine, and
 * sends the board request. When the refresh event fires, RefreshRankInfo draws the player's own
 * row at once and the list after a short delay. It reads both from DRAROVOSlotRankManager, and if
 * there is no self rank it uses the local user profile instead. Closing plays the close tweens and
 * pops the page only after the longest of them has finished.
 */
using System.Collections;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using System.Diagnostics;

namespace SuperGoal
{
    [XLua.Hotfix]
    public class SlotRankPage : BasePage
    {
        #region UIObj
        private Transform rankContentPartent;
        private SlotRankSVController slotRankSVController;

        private SlotBoardItem selfRankItem;     //玩家本人的数据信息

        //自己的排名相关信息
        private GameObject myRankNumImg;
        private Text myRankNumTxt;
        private Text myNoRankingTxt;
        private Image myAvatar;
        private Image[] myGloryImg;
        private Text myNickName;
        private Image myFlag;
        private GameObject myCoinObj;
        private Text myCoinNumTxt;

        //玩家排名和金币文本颜色渐变
        private Gradient nickNameGradient;
        private Gradient coinNumGradient;

        private GameObject noDataItem;
        private GameObject rankDataSVItem;
        #endregion

        Text timeCounter;
        /// <summary>
        /// Seconds left until the weekly end time. InitFields resets it, and each tick of
        /// ShowTimeCounter recomputes it.
        /// </summary>
        long runningTime = 0;       //剩余时间

        #region 动画
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        /// <summary>
        /// The wait before the page is popped on close. It starts at 0.3s, and InitializeObjects
        /// replaces it with the longest duration plus delay of the close tweens it finds.
        /// </summary>
        private float delay = .3f;
        #endregion

        public SlotRankPage()
        {

        }

        public override void onInit()
        {
            base.onInit();
            //关闭当前页
            RegClickEvent("onClose", OnClose);
            RegClickEvent("OnHelp", OnHelp);
            // RefreshRankInfo is the only place the list and the player's own row get filled;
            // onExit removes this registration with UnRegPageAllEvent.
            RegPageEvent("refreshSlotRank", RefreshRankInfo);
        }

        public override void onEnter()
        {
            base.onEnter();
            // The nodes must be bound before the countdown starts, because ShowTimeCounter writes
            // to timeCounter on its first pass. They must also be bound before any refresh event,
            // which uses the list and self-row fields.
            InitializeObjects();
            
            InitUIElems();
            InitMyRankUIElems();
            InitFields();
            MgrSingleton<RankingResourcesManager>.instance.Initialize();


            //倒计时
            StartCoroutine(ShowTimeCounter());


            // Nothing is drawn from this call directly; the UI is filled later, when the
            // refreshSlotRank event reaches RefreshRankInfo.
            RequestForRankInfo();

        }

        public override void onExit()
        {
            // Removes the click and page handlers registered in onInit.
            UnRegClickAllEvent();
            UnRegPageAllEvent();
            base.onExit();
        }

        private void InitFields()
        {
            runningTime = 0;
        }
        /// <summary>
        /// 初始化所需物件
        /// </summary>
        private void InitializeObjects()
        {
            // Finds the tween with id "closecolor" on the page node and sets delay to its duration
            // plus its delay. For example, a duration of 0.25 and a delay of 0.1 gives 0.35.
            var animations = getVarNode("SlotRankPage").GetComponents<DOTweenAnimation>();
            for(int i = 0; i < animations.Length; i++)
            {
                if(animations[i].id == "closecolor")
                {
                    pageBGAnim = animations[i];
                    delay = animations[i].duration + animations[i].delay;
                }
            }

            var scaleanimations = getVarNode("RawBackground").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < scaleanimations.Length; i++)
            {
                if (scaleanimations[i].id == "closescale")
                {
                    pageScaleAnim = scaleanimations[i];
                    // Keeps the larger of the two totals. A closescale tween of 0.4 + 0 beats
                    // 0.35, so delay becomes 0.4. If neither id is found, delay keeps its earlier
                    // value.
                    if (scaleanimations[i].duration + scaleanimations[i].delay > delay)
                        delay = scaleanimations[i].duration + scaleanimations[i].delay;
                }
            }
        }

        /// <summary>
        /// 获取页面内相关Module引用
        /// </summary>
        private void InitUIElems()
        {
            rankContentPartent = getVarNode("RankContainer").transform;
            slotRankSVController = rankContentPartent.GetComponent<SlotRankSVController>();

            timeCounter = getVar<Text>("TimeTxt");
            noDataItem = getVarNode("EmptyHintObj");
            // The empty hint stays hidden until RefreshRankScrollView decides whether there is any
            // data.
            noDataItem.SetActive(false);
            rankDataSVItem = getVarNode("RankingScrollView");
        }

        private void InitMyRankUIElems()
        {
            myRankNumImg = getVarNode("MyRankNumBG");
            myRankNumTxt = getVar<Text>("MyRankNumTxt");
            myNoRankingTxt = getVar<Text>("NoRankingTxt");
            myAvatar = getVar<Image>("MyAvatar");
            myGloryImg = new Image[3];

            //为了方便让节点名字连续，将节点0-2设置为123
            for (int i = 0; i < 3; i++)
            {
                // i runs from 0 to 2 and reads MyTopGloryBG1 to MyTopGloryBG3, so the array index
                // for a rank is rank - 1.
                myGloryImg[i] = getVar<Image>(string.Format("MyTopGloryBG{0}", i + 1));
            }

            EnableMyGloryImgs(false);
            myNickName = getVar<Text>("MyNickName");
            myFlag = getVar<Image>("MyFlag");
            myCoinObj = getVarNode("MyCoinIcon");
            myCoinNumTxt = getVar<Text>("MyCoinNum");

            // Reuses a Gradient already on the text object, or adds one if there is none. It
            // starts disabled so the plain text colour shows until SetTextColor turns it on for
            // ranks 1 to 3.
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
        }

        /// <summary>
        /// 请求排行数据
        /// </summary>
        private void RequestForRankInfo()
        {
            //=====网络请求玩家自己的排行结果
            MgrSingleton<RankingManager>.instance.GetSlotBoard(0
                , MgrSingleton<DRAROVOSlotRankManager>.instance.BoardVersion
                , MgrSingleton<SlotMachineManager>.instance.SlotMachineID);
        }

        //排行是1-3时启用发光背景
        private void EnableMyGloryImgs(bool enable)
        {
            // The count of 3 matches the size of myGloryImg set in InitMyRankUIElems.
            for(int i = 0; i < 3; i++)
            {
                myGloryImg[i].gameObject.SetActive(enable);
            }
        }


        //刷新排行
        private void RefreshRankScrollView()
        {
            // A null or empty list shows the empty hint and hides the scroll view. Otherwise the
            // controller is cleared before the push, so rows from an earlier refresh are replaced,
            // not appended.
            if (MgrSingleton<DRAROVOSlotRankManager>.instance.SlotBoardRankList != null && MgrSingleton<DRAROVOSlotRankManager>.instance.SlotBoardRankList.Count > 0)
            {
                noDataItem.SetActive(false);
                rankDataSVItem.SetActive(true);
                slotRankSVController.clearData();
                slotRankSVController.PushData(MgrSingleton<DRAROVOSlotRankManager>.instance.SlotBoardRankList);
                slotRankSVController.refresh();
            }
            else
            {
                noDataItem.SetActive(true);
                rankDataSVItem.SetActive(false);
            }
        }

        /// <summary>
        /// 因为前60个数据的ICON是从cdn上下载下来的，因此会出现近乎60个数据都电量Icon产生闪烁
        /// 导致网络流量高了，连接池造成资源占用过多，引发out of memory，因此这里采取等待0.5S后，
        /// 在描绘排行数据，此时已获取到拼接CDN路径后的二进制数据
        /// </summary>
        /// <returns></returns>
        private IEnumerator DelayShow()
        {
            yield return new WaitForSeconds(0.55f);
            RefreshRankScrollView();
        }
        /// <summary>
        /// 计算本周排行剩余时间
        /// </summary>
        /// <returns></returns>
        private IEnumerator ShowTimeCounter()
        {
            DateTime EndOfTheWeek = DateTimeExtensions.EndOfTheWeek(DateTime.UtcNow);
            // Keeps only the calendar date of EndOfTheWeek and fixes the time to 23:59:59.
            DateTime EndTime = new DateTime(EndOfTheWeek.Year, EndOfTheWeek.Month, EndOfTheWeek.Day, 23, 59, 59);

            var wait = new WaitForSeconds(1f);
            while (true)
            {
                // Remaining time is EndTime minus the current UTC time plus the server offset from
                // GeneralDataManager, truncated to whole seconds by the cast.
                runningTime = (long)(EndTime - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;

                // Once the end time has passed, the loop stops and the last text stays on screen;
                // the countdown does not roll over to a new week.
                if (runningTime <= 0)
                    break;

                // Seconds are split into days, hours and minutes, and leftover seconds are
                // dropped. For example, 200000 gives 2 days (172800), then 27200 left gives 7
                // hours (25200), then 2000 left gives 33 minutes, so the text is "02d 07h 33m".
                timeCounter.text = string.Format("{0}d {1}h {2}m", (runningTime / (60 * 60 * 24)).ToString("00"),
                                                                    (runningTime % (60 * 60 * 24) / (60 * 60)).ToString("00"),
                                                                    (runningTime % (60 * 60 * 24) % (60 * 60) / 60).ToString("00"));

                // A single WaitForSeconds instance is reused for every one-second tick.
                yield return wait;
            }
        }



        /// <summary>
        /// 展示自己详细排名信息
        /// </summary>
        private void ShowSelfRank()
        {
            // A null SelfBoardRank falls through to ShowNoData, which fills the row from
            // DRAROVOUserManager.UserInfo.
            selfRankItem = MgrSingleton<DRAROVOSlotRankManager>.instance.SelfBoardRank;
            //若存在所需排名数据
            if (selfRankItem != null)
            {
                ShowRankNum();   //排名展示
                ShowAvatar();    //头像，国家标签和昵称展示
                ShowRankData();  //收入展示
                SetTextColor();  //文本颜色展示
            }
            //若无数据
            else
            {
                ShowNoData();
            }
        }
        /// <summary>
        /// 展示自己排行信息
        /// </summary>
        private void ShowRankNum()
        {
            // All glory images are cleared first, so a top-three highlight from an earlier refresh
            // does not stay when the rank changes.
            EnableMyGloryImgs(false);
            // A rank of 0 or less shows "--". Ranks 1 to 3 show only the matching glory image; for
            // example, rank 2 uses myGloryImg[1] and hides the number background. Ranks 4 to 100
            // show the number, and anything above 100 shows "--".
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
                myGloryImg[selfRankItem.Ranking - 1].gameObject.SetActive(true);
                myRankNumImg.SetActive(false);
                myRankNumTxt.gameObject.SetActive(false);
                myNoRankingTxt.gameObject.SetActive(false);
            }
            else
            {
                EnableMyGloryImgs(false);
                myRankNumImg.SetActive(true);
                if (selfRankItem.Ranking <= 100)
                {
                    myRankNumTxt.gameObject.SetActive(true);
                    myNoRankingTxt.gameObject.SetActive(false);
                    myRankNumTxt.text = selfRankItem.Ranking.ToString();
                }
                else
                {
                    myRankNumTxt.gameObject.SetActive(false);
                    myNoRankingTxt.gameObject.SetActive(true);
                    myNoRankingTxt.text = "--";
                }
            }
        }
        /// <summary>
        /// 头像，国家标签和昵称展示
        /// </summary>
        private void ShowAvatar()
        {
            common.setChatAvatar(myAvatar, selfRankItem.User.AvatarCustomization, selfRankItem.User.AvatarID);
            myNickName.text = selfRankItem.User.NickName;
            // The flag sprite is loaded by country code. If that sprite is missing, country_10000
            // is used instead.
            Sprite temp = common.GetSprite("Textures/TeamLogo/country_" + selfRankItem.User.Country);
            if (temp == null)
            {
                temp = common.GetSprite("Textures/TeamLogo/country_10000");
            }
            myFlag.sprite = temp;
        }
        /// <summary>
        /// 展示收入
        /// </summary>
        private void ShowRankData()
        {
            myCoinObj.SetActive(true);
            // The amount is converted to int and shown with group separators. For example, 1234567
            // becomes "1,234,567", with the separator depending on the current culture.
            myCoinNumTxt.text = ((int)selfRankItem.WonAmount).ToString("#,##0");
        }
        /// <summary>
        /// 根据排名设置自己的文本颜色
        /// </summary>
        private void SetTextColor()
        {
            // Ranks 1 to 3 turn on both gradients with that rank's colours. Any other rank turns
            // them off and resets the text to white, which clears a top-three look left from an
            // earlier refresh.
            if(selfRankItem.Ranking == 1)
            {
                nickNameGradient.enabled = true;
                coinNumGradient.enabled = true;
                nickNameGradient.topColor = ColorDefinition.FirstTopColor;
                nickNameGradient.bottomColor = ColorDefinition.FirstBottomColor;
                coinNumGradient.topColor = ColorDefinition.FirstTopColor;
                coinNumGradient.bottomColor = ColorDefinition.FirstBottomColor;
            }
            else if(selfRankItem.Ranking == 2)
            {
                nickNameGradient.enabled = true;
                coinNumGradient.enabled = true;
                nickNameGradient.topColor = ColorDefinition.SecondTopColor;
                nickNameGradient.bottomColor = ColorDefinition.SecondBottomColor;
                coinNumGradient.topColor = ColorDefinition.SecondTopColor;
                coinNumGradient.bottomColor = ColorDefinition.SecondBottomColor;
            }
            else if(selfRankItem.Ranking == 3)
            {
                nickNameGradient.enabled = true;
                coinNumGradient.enabled = true;
                nickNameGradient.topColor = ColorDefinition.ThirdTopColor;
                nickNameGradient.bottomColor = ColorDefinition.ThirdBottomColor;
                coinNumGradient.topColor = ColorDefinition.ThirdTopColor;
                coinNumGradient.bottomColor = ColorDefinition.ThirdBottomColor;
            }
            else
            {
                nickNameGradient.enabled = false;
                coinNumGradient.enabled = false;
                myNickName.color = UnityEngine.Color.white;
                myCoinNumTxt.color = UnityEngine.Color.white;
            }
        }
        /// <summary>
        /// 无数据时的展示处理
        /// </summary>
        private void ShowNoData()
        {
            // Without a self rank, the row shows the local user's avatar, name and flag, with rank
            // "--" and a coin total of "0".
            common.setChatAvatar(myAvatar, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
            myNickName.text = MgrSingleton<DRAROVOUserManager>.instance.UserInfo.NickName;

            Sprite temp = common.GetSprite("Textures/TeamLogo/country_" + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Country);
            if (temp == null)
            {
                temp = common.GetSprite("Textures/TeamLogo/country_10000");
            }
            myFlag.sprite = temp;

            myRankNumImg.SetActive(true);
            myRankNumTxt.gameObject.SetActive(false);
            myNoRankingTxt.gameObject.SetActive(true);
            myNoRankingTxt.text = "--";
            EnableMyGloryImgs(false);

            myCoinObj.SetActive(true);
            myCoinNumTxt.text = "0";
        }

        #region 页面基础方法
        private void ClosePage()
        {
            // Both close tweens are played, and DelayExec waits delay seconds before popping the
            // page so it is not removed during the animation.
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        /// <summary>
        /// DebuggerHidden keeps the debugger from stopping inside this iterator.
        /// </summary>
        [DebuggerHidden]
        private IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        private void OnHelp()
        {
            HelpPage helpPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<HelpPage>("HelpPage", false, true);
            // The help text comes from the localisation key "@slotRankHelpContent" and is set on
            // the page before it is pushed.
            helpPage.helpContent = LanguageController.GetString("@slotRankHelpContent");
            MgrSingleton<PageManager>.instance.pushPage("HelpPage");
        }

        private void OnClose()
        {
            ClosePage();
        }

        //刷新数据
        private void RefreshRankInfo(object[] mParams)
        {
            //延时展示排名数据
            StartCoroutine(DelayShow());
            //展示玩家自己的排名
            ShowSelfRank();
        }
        #endregion
    }
}
