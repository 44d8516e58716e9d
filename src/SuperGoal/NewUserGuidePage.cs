/*
 * Runs a scripted first-run tutorial: the player claims a starter reward, opens a single-player
 * match, places a mock bet on a match tied 1–1 in stoppage time, watches a scripted outcome and
 * reaches a jackpot spin. onEnter resolves the UI nodes in a fixed order. After that, each click
 * handler hides the current step, reveals the next one and moves a single pointing finger through
 * DelayShowFinger. Choosing home, draw or away stores betSelection and selectedOddsValue.
 * MockBetting and SelectBallMove later read these to pick an outcome routine and compute winnings
 * from defaultBetAmount. Methods other than the *Routine iterators first check their static XLua
 * hotfix bridge and run it instead of their own body when one is set.
 */
using System.Collections;
using Facebook.Unity;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace SuperGoal
{
    /// <summary>
    /// Marks the class for XLua hotfixing. The static DelegateBridge fields below hold replacement
    /// handlers, and each method looks up its handler before running its own body.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class NewUserGuidePage : BasePage
    {

        /// <summary>
        /// Stake for the mock bet. MockBettingRoutine multiplies it by the chosen odds for the
        /// cash-out texts, and the outcome routines multiply it by the outcome odds for totalWon,
        /// e.g. 500 × 1.21 ≈ 605.
        /// </summary>
        private int defaultBetAmount = 500;

        /// <summary>
        /// Read in InitFields on each enter, before the tutorial changes the level. HandleLevelUp
        /// passes it as the starting level, and ShowMockResult requests the level one above it.
        /// </summary>
        private int curUserLevel;
        /// <summary>
        /// Fixed odds shown by InitOddsTxt. selectedOddsValue stays 0 until OnHome, OnDraw or
        /// OnAway copies one of the three into it.
        /// </summary>
        private float homeOddsValue = 2.51f, drawOddsValue = 1.21f, awayOddsValue = 2.77f, selectedOddsValue;

        /// <summary>
        /// 255 / 255 is integer division and gives 1, so alpha is full. Red and green use float
        /// division. The outcome routines apply this colour to the scoring side's score.
        /// </summary>
        private Color greenColor = new Color(19 / 255.0f, 255 / 255.0f, 0, 255 / 255);
        /// <summary>
        /// Set in HandleLevelUp from the account manager. When it is null there, the level-up page
        /// is skipped and an error is logged.
        /// </summary>
        private UserLevelSetting claimedLevelProp;

        //left half
        private Vector3 getRewardBtnPos = new Vector3(0, -35, 0);              //领取奖励
        /// <summary>
        /// Same coordinates as getRewardBtnPos, so the finger reappears in the same place when the
        /// start-tutorial button replaces the reward button.
        /// </summary>
        private Vector3 startTutorialBtnPos = new Vector3(0, -35, 0);          //开始教程
        /// <summary>
        /// Finger target once OnStartTutorial reveals the single-player entry.
        /// </summary>
        private Vector3 soloEntryPos = new Vector3(0, 250, 0);                 //单机模式
        /// <summary>
        /// Finger target once OnSinglePlayer reveals the match list.
        /// </summary>
        private Vector3 matchEntryPos = new Vector3(0, 180, 0);                //五大联赛

        private Vector3 betSelectionPos = new Vector3(0, -290, 0);                //选择赔率
        /// <summary>
        /// Finger target that ShowBettingArea(true) uses 0.25 s after the betting area starts
        /// animating in.
        /// </summary>
        private Vector3 betBtnPos = new Vector3(230, -500, 0);                 //投注按钮
        /// <summary>
        /// Finger target set 1 s after ShowJackpotContent builds the jackpot page.
        /// </summary>
        private Vector3 spinJackpotPos = new Vector3(230, -220, 0);                 //奖池转动

        //jackpot
        private JackpotPage jackpotPage;
        private GameObject newUserRewardContainerObj;    //新手奖励容器
        private GameObject startTutorialObj;             //“開始教程”按钮
        private GameObject receiveContentObj;            //奖励面板（左半）
        private GameObject singlePlayerEntryObj;         //单机模式按钮容器
        private GameObject matchListObj;                 //“五大联賽”按钮
        private GameObject homeActiveObj, drawActiveObj, awayActiveObj;    //赔率选择中的高亮按钮
        private GameObject jackpotContainer;

        private Text homeOddsTxt, drawOddsTxt, awayOddsTxt, selectedOddsTxt, selectedNameTxt;          //odds area
        private Text sellBtnTxt, totalBuyAmountTxt, expectedWinAmountTxt;                               //selection area
        private GameObject bottomHalfTipObj;                                                            //bottom tips area
        private Text wonTourTips;                                                                       //first won
        /// <summary>
        /// ShowBettingArea(true) restarts both of these with DORestart, and ShowBettingArea(false)
        /// plays them backwards.
        /// </summary>
        private DOTweenAnimation bettingContainerAnim, bettingBG1Anim;                                  //赔率选项动画
        private GameObject loadingObj, betSuccessObj1, betSuccessObj2;                                  //投注后返回的加载状态、成功状态
        /// <summary>
        /// MockBettingRoutine restarts bettedContainerAnim after the success state and reverses it
        /// 1 s later.
        /// </summary>
        private DOTweenAnimation hideBettingBG2Anim, bettedContainerAnim;                               //投注后半屏的动画
        /// <summary>
        /// Single pointer reused by every step: it is hidden first, then moved through fingerObjPos
        /// and shown again.
        /// </summary>
        private GameObject fingerObj;
        /// <summary>
        /// RectTransform of fingerObj, cached in InitUIElems. Every step moves the finger by
        /// setting its localPosition.
        /// </summary>
        private RectTransform fingerObjPos;
        /// <summary>
        /// Shown when the match page opens and hidden once the mock bet reports success.
        /// </summary>
        private GameObject betSelectTipObj;

        //右半区域
        private DOTweenAnimation betHomeAnim, betDrawAnim, betAwayAnim;    //投注按钮呼吸动画
        private GameObject homePageObj, matchPageObj;
        private GameObject bottomHalfObj;
        private GameObject tradingObj;      //trading part
        private GameObject tradingTopContentObj;       //top
        private GameObject homeMoveBallObj, awayMoveBallObj;   //left
        private GameObject homeGoalObj, awayGoalObj;    //video
        private GameObject staticTipObj;       //静态提示（平局）
        /// <summary>
        /// GoToMatchPage writes 1, 1 and 90+. The goal routines raise the scoring side to 2 and
        /// switch the time to the full-time text.
        /// </summary>
        private Text homeScoreTxt, awayScoreTxt, gameTimeTxt, gameEndTipsTxt;          //score、time、game over tips

        /// <summary>
        /// Stays 0 until an option is chosen. SelectBallMove logs an error for any value other than
        /// 1, 2 or 3.
        /// </summary>
        private int betSelection;   //1-home 2-draw 3-away
        /// <summary>
        /// Payout of the scripted result, set by the outcome routine. ShowJackpotContent also
        /// subtracts it from 2000 to get the jackpot target.
        /// </summary>
        private float totalWon;

        /// <summary>
        /// Each static bridge is null unless a hotfix is loaded. The matching method copies it into
        /// a local and, when it is set, calls it instead of its own body.
        /// </summary>
        static XLua.DelegateBridge _c__Hotfix0_ctor;

        static XLua.DelegateBridge __Hotfix0_onInit;

        static XLua.DelegateBridge __Hotfix0_onEnter;

        static XLua.DelegateBridge __Hotfix0_onExit;

        static XLua.DelegateBridge __Hotfix0_InitFields;

        static XLua.DelegateBridge __Hotfix0_InitUIElems;

        static XLua.DelegateBridge __Hotfix0_InitStatus;

        static XLua.DelegateBridge __Hotfix0_InitOddsTxt;

        static XLua.DelegateBridge __Hotfix0_InitAnims;

        static XLua.DelegateBridge __Hotfix0_InitTutorialStep;

        static XLua.DelegateBridge __Hotfix0_ShowAvailableSlot;

        static XLua.DelegateBridge __Hotfix0_OnConfirm;

        static XLua.DelegateBridge __Hotfix0_OnStartTutorial;

        static XLua.DelegateBridge __Hotfix0_OnSinglePlayer;

        static XLua.DelegateBridge __Hotfix0_GoToMatchPage;

        static XLua.DelegateBridge __Hotfix0_OnHome;

        static XLua.DelegateBridge __Hotfix0_OnDraw;

        static XLua.DelegateBridge __Hotfix0_OnAway;

        static XLua.DelegateBridge __Hotfix0_OnBet;

        static XLua.DelegateBridge __Hotfix0_HandleLevelUp;

        static XLua.DelegateBridge __Hotfix0_CloseRewardContainer;

        static XLua.DelegateBridge __Hotfix0_GoToSecondLevelGuidePage;

        static XLua.DelegateBridge __Hotfix0_ShowFinger;

        static XLua.DelegateBridge __Hotfix0_ShowMockResult;

        static XLua.DelegateBridge __Hotfix0_ClosePage;

        static XLua.DelegateBridge __Hotfix0_ShowBettingArea;

        static XLua.DelegateBridge __Hotfix0_DelayHideNewRewardContainer;

        static XLua.DelegateBridge __Hotfix0_DelayShowFinger;

        static XLua.DelegateBridge __Hotfix0_MockBetting;

        static XLua.DelegateBridge __Hotfix0_SelectBallMove;

        static XLua.DelegateBridge __Hotfix0_DelayShowHomeGoal;

        static XLua.DelegateBridge __Hotfix0_DelayShowStaticTips;

        static XLua.DelegateBridge __Hotfix0_DelayShowAwayGoal;

        static XLua.DelegateBridge __Hotfix0_ShowJackpotContent;

        static XLua.DelegateBridge __Hotfix0_ShowHeaderPage;

        static XLua.DelegateBridge __Hotfix0_StopBetAnim;

        static XLua.DelegateBridge __Hotfix0_DoClosePage;

        /// <summary>
        /// Has no body of its own; it only forwards to the hotfix when one is present.
        /// </summary>
        public NewUserGuidePage()
        {
            XLua.DelegateBridge _c__Hotfix0_ctor_hotfix = _c__Hotfix0_ctor;
            if (_c__Hotfix0_ctor_hotfix != null)
            {
                _c__Hotfix0_ctor_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
            }
        }

        /// <summary>
        /// Registers click handlers by node name, each with the same 2.0f argument, and page events
        /// by name, then runs the base init. onExit removes all of them.
        /// </summary>
        public override void onInit()
        {
            XLua.DelegateBridge _onInit_hotfix = __Hotfix0_onInit;
            if (_onInit_hotfix != null)
            {
                _onInit_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                RegClickEvent("onConfirm", OnConfirm, 2.0f);
                RegClickEvent("onStartTutorial", OnStartTutorial, 2.0f);
                RegClickEvent("OnSinglePlayer", OnSinglePlayer, 2.0f);
                RegClickEvent("onGoToMatch", GoToMatchPage, 2.0f);

                RegClickEvent("onHome", OnHome, 2.0f);
                RegClickEvent("onDraw", OnDraw, 2.0f);
                RegClickEvent("onAway", OnAway, 2.0f);
                RegClickEvent("onBet", OnBet, 2.0f);

                // Page events are raised by other code rather than by buttons here, and each
                // handler receives an object[] of arguments.
                RegPageEvent("handleLevelUp", HandleLevelUp);
                RegPageEvent("goToLevel2Guide", GoToSecondLevelGuidePage);
                RegPageEvent("showFinger", ShowFinger);
                RegPageEvent("showMockResult", ShowMockResult);
                RegPageEvent("closePage", ClosePage);
                RegPageEvent("closeNewUserRewardContainer", CloseRewardContainer);
                base.onInit();
            }
        }

        /// <summary>
        /// Order matters. InitFields captures the level before anything changes it. InitStatus and
        /// InitTutorialStep need the nodes InitUIElems resolves. InitTutorialStep re-shows the home
        /// page that InitStatus has just hidden.
        /// </summary>
        public override void onEnter()
        {
            XLua.DelegateBridge _onEnter_hotfix = __Hotfix0_onEnter;
            if (_onEnter_hotfix != null)
            {
                _onEnter_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                // Hides the shared global background only when it exists and is active. A null or
                // already inactive background is left alone.
                if (MgrSingleton<Global>.instance.globalBG != null && MgrSingleton<Global>.instance.globalBG.activeInHierarchy)
                {
                    MgrSingleton<Global>.instance.globalBG.SetActive(false);
                }

                ShowHeaderPage();

                InitFields();
                InitUIElems();
                ShowAvailableSlot();
                InitAnims();
                InitStatus();
                InitTutorialStep();
                InitOddsTxt();
                base.onEnter();
            }
        }

        /// <summary>
        /// Undoes the click and page registrations made in onInit before the base exit.
        /// </summary>
        public override void onExit()
        {
            XLua.DelegateBridge _onExit_hotfix = __Hotfix0_onExit;
            if (_onExit_hotfix != null)
            {
                _onExit_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                UnRegClickAllEvent();
                UnRegPageAllEvent();
                base.onExit();
            }
        }

        private void InitFields()
        {
            XLua.DelegateBridge _InitFields_hotfix = __Hotfix0_InitFields;
            if (_InitFields_hotfix != null)
            {
                _InitFields_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                // Snapshot taken on entry. Level changes requested later by ShowMockResult do not
                // update it.
                curUserLevel = MgrSingleton<DRAROVOAccountManager>.instance.UserLevel;
            }
        }

        /// <summary>
        /// Resolves named nodes on each enter. It also hides the step buttons, the bet tip, the
        /// finger and the end-of-game text, so InitTutorialStep decides what appears first.
        /// </summary>
        private void InitUIElems()
        {
            XLua.DelegateBridge _InitUIElems_hotfix = __Hotfix0_InitUIElems;
            if (_InitUIElems_hotfix != null)
            {
                _InitUIElems_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                newUserRewardContainerObj = getVarNode("NewUserRewardContainer");
                homePageObj = getVarNode("HomePage");
                matchPageObj = getVarNode("MatchPage");
                bottomHalfObj = getVarNode("BottomHalfContainer");
                tradingObj = getVarNode("TradingParent");
                tradingTopContentObj = getVarNode("TopContent");
                receiveContentObj = getVarNode("ReceiveContent");

                startTutorialObj = getVarNode("StartTutorial");
                startTutorialObj.SetActive(false);
                singlePlayerEntryObj = getVarNode("SinglePlayerEntrace");
                singlePlayerEntryObj.SetActive(false);
                matchListObj = getVarNode("MatchListView");
                matchListObj.SetActive(false);

                homeGoalObj = getVarNode("HomeGoal"); awayGoalObj = getVarNode("AwayGoal");
                homeMoveBallObj = getVarNode("HomeFootballMove"); awayMoveBallObj = getVarNode("AwayFootballMove");
                homeScoreTxt = getVar<Text>("HomeScore"); awayScoreTxt = getVar<Text>("AwayScore"); gameTimeTxt = getVar<Text>("GameTime");
                staticTipObj = getVarNode("StaticTips");

                betSelectTipObj = getVarNode("betSelectionTips");
                betSelectTipObj.SetActive(false);
                fingerObj = getVarNode("finger");
                fingerObj.SetActive(false);
                // Cached so later steps can move the finger by setting localPosition instead of
                // looking it up again.
                fingerObjPos = fingerObj.GetComponent<RectTransform>();
                jackpotContainer = getVarNode("JackpotContainer");

                homeActiveObj = getVarNode("HomeActive");
                drawActiveObj = getVarNode("DrawActive");
                awayActiveObj = getVarNode("AwayActive");

                // Each option's breathing animation sits on the same object as the Image whose
                // colour OnHome, OnDraw and OnAway reset.
                betHomeAnim = homeActiveObj.GetComponent<DOTweenAnimation>();
                betDrawAnim = drawActiveObj.GetComponent<DOTweenAnimation>();
                betAwayAnim = awayActiveObj.GetComponent<DOTweenAnimation>();

                gameEndTipsTxt = getVar<Text>("GameEndTips");
                gameEndTipsTxt.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Hides both pages and the finger and parks the finger on the reward button, ready for the
        /// delayed reveal in InitTutorialStep.
        /// </summary>
        private void InitStatus()
        {
            XLua.DelegateBridge _InitStatus_hotfix = __Hotfix0_InitStatus;
            if (_InitStatus_hotfix != null)
            {
                _InitStatus_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                homePageObj.SetActive(false);
                matchPageObj.SetActive(false);
                fingerObj.SetActive(false);
                fingerObjPos.localPosition = getRewardBtnPos;
            }
        }

        /// <summary>
        /// Writes the fixed odds with float.ToString, so the decimal separator follows the current
        /// culture. It also caches the texts that the selection and cash-out steps fill in later.
        /// </summary>
        private void InitOddsTxt()
        {
            XLua.DelegateBridge _InitOddsTxt_hotfix = __Hotfix0_InitOddsTxt;
            if (_InitOddsTxt_hotfix != null)
            {
                _InitOddsTxt_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                homeOddsTxt = getVar<Text>("HomeOdds");
                drawOddsTxt = getVar<Text>("DrawOdds");
                awayOddsTxt = getVar<Text>("AwayOdds");

                homeOddsTxt.text = homeOddsValue.ToString();
                drawOddsTxt.text = drawOddsValue.ToString();
                awayOddsTxt.text = awayOddsValue.ToString();

                selectedOddsTxt = getVar<Text>("selectionOddsTxt");
                selectedNameTxt = getVar<Text>("selectionNameTxt");

                sellBtnTxt = getVar<Text>("sellAmountBtn");
                totalBuyAmountTxt = getVar<Text>("totalBuyAmount");
                expectedWinAmountTxt = getVar<Text>("expectedWinAmount");

                bottomHalfTipObj = getVarNode("bottomHalfTipObj");
                wonTourTips = getVar<Text>("wonTourTipsTxt");
            }
        }

        /// <summary>
        /// Only caches the betting tweens and the loading and success objects used by
        /// ShowBettingArea and MockBettingRoutine; nothing is played here.
        /// </summary>
        private void InitAnims()
        {
            XLua.DelegateBridge _InitAnims_hotfix = __Hotfix0_InitAnims;
            if (_InitAnims_hotfix != null)
            {
                _InitAnims_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                bettingContainerAnim = getVar<DOTweenAnimation>("bettingContainer");
                bettingBG1Anim = getVar<DOTweenAnimation>("bettingBG1");
                loadingObj = getVarNode("loadingObj");
                betSuccessObj1 = getVarNode("placeOrderSuccessObj");
                betSuccessObj2 = getVarNode("placeOrderSuccessObj2");
                hideBettingBG2Anim = getVar<DOTweenAnimation>("bettingBG2");
                bettedContainerAnim = getVar<DOTweenAnimation>("bettedContainer");
            }
        }

        /// <summary>
        /// First visible step: the home page and the reward panel with its receive content, an
        /// account reset through UpdateAccount(0, 0), and the finger shown on the reward button
        /// after 1.4 s.
        /// </summary>
        private void InitTutorialStep()
        {
            XLua.DelegateBridge _InitTutorialStep_hotfix = __Hotfix0_InitTutorialStep;
            if (_InitTutorialStep_hotfix != null)
            {
                _InitTutorialStep_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                homePageObj.SetActive(true);
                MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount(0, 0);
                newUserRewardContainerObj.SetActive(true);
                receiveContentObj.SetActive(true);

                StartCoroutine(DelayShowFinger(1.4f, getRewardBtnPos));
            }
        }

        /// <summary>
        /// Shows the slot and redeem entries when IsSlotAvailable is true, and their placeholder
        /// images when it is false. Each pair is mutually exclusive.
        /// </summary>
        private void ShowAvailableSlot()
        {
            XLua.DelegateBridge _ShowAvailableSlot_hotfix = __Hotfix0_ShowAvailableSlot;
            if (_ShowAvailableSlot_hotfix != null)
            {
                _ShowAvailableSlot_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                getVarNode("OnSlot").SetActive(MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
                getVarNode("GoalOnImage").SetActive(!MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
                getVarNode("OnRedeem").SetActive(MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
                getVarNode("disableImgRedeem").SetActive(!MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
            }
        }

        /// <summary>
        /// Reward button: hides the finger, plays the coin effect and logs behavior step 1. After
        /// 1.5 s, DelayHideNewRewardContainerRoutine swaps the receive panel for the start-tutorial
        /// button.
        /// </summary>
        private void OnConfirm()
        {
            XLua.DelegateBridge _OnConfirm_hotfix = __Hotfix0_OnConfirm;
            if (_OnConfirm_hotfix != null)
            {
                _OnConfirm_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                fingerObj.SetActive(false);
                getVarNode("CoinsEffect").SetActive(true);
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 1, "领取新手奖励");
                StartCoroutine(DelayHideNewRewardContainer());
            }
        }

        /// <summary>
        /// Logs step 2, clears the reward container and moves the finger straight to the
        /// single-player entry, with no delay.
        /// </summary>
        private void OnStartTutorial()
        {
            XLua.DelegateBridge _OnStartTutorial_hotfix = __Hotfix0_OnStartTutorial;
            if (_OnStartTutorial_hotfix != null)
            {
                _OnStartTutorial_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 2, "开始教程");
                fingerObj.SetActive(false);
                startTutorialObj.SetActive(false);
                newUserRewardContainerObj.SetActive(false);

                singlePlayerEntryObj.SetActive(true);
                fingerObjPos.localPosition = soloEntryPos;
                fingerObj.SetActive(true);
            }
        }

        /// <summary>
        /// Leaves the home page for the match list and points the finger at the league entry.
        /// </summary>
        private void OnSinglePlayer()
        {
            XLua.DelegateBridge _OnSinglePlayer_hotfix = __Hotfix0_OnSinglePlayer;
            if (_OnSinglePlayer_hotfix != null)
            {
                _OnSinglePlayer_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                fingerObj.SetActive(false);
                homePageObj.SetActive(false);
                singlePlayerEntryObj.SetActive(false);
                matchListObj.SetActive(true);
                fingerObjPos.localPosition = matchEntryPos;
                fingerObj.SetActive(true);
            }
        }

        /// <summary>
        /// Sets up the scripted match at 1–1 in stoppage time, shows the trading area and the bet
        /// tip, and starts the three option animations.
        /// </summary>
        private void GoToMatchPage()
        {
            XLua.DelegateBridge _GoToMatchPage_hotfix = __Hotfix0_GoToMatchPage;
            if (_GoToMatchPage_hotfix != null)
            {
                _GoToMatchPage_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                fingerObj.SetActive(false);
                matchListObj.SetActive(false);
                matchPageObj.SetActive(true);
                homeScoreTxt.text = "1";
                awayScoreTxt.text = "1";
                gameTimeTxt.text = "90+";
                tradingObj.SetActive(true);
                // black1 is shown now and black2 hidden. SelectBallMove swaps them when the ball
                // starts moving.
                getVarNode("black1").SetActive(true);
                getVarNode("black2").SetActive(false);
                betSelectTipObj.SetActive(true);

                betHomeAnim.DOPlay();
                betDrawAnim.DOPlay();
                betAwayAnim.DOPlay();
            }
        }

        /// <summary>
        /// Home choice: pauses every option animation and keeps only the home highlight. It copies
        /// the home odds into selectedOddsValue and its text, sets betSelection to 1 and slides in
        /// the betting area. Picking again before betting simply overwrites these values and
        /// restarts the tween.
        /// </summary>
        private void OnHome()
        {
            XLua.DelegateBridge _OnHome_hotfix = __Hotfix0_OnHome;
            if (_OnHome_hotfix != null)
            {
                _OnHome_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 3, "选择赔率 - 主队");
                StopBetAnim();

                homeActiveObj.SetActive(true);
                // Resets the highlight Image to opaque white after the pause.
                homeActiveObj.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                drawActiveObj.SetActive(false);
                awayActiveObj.SetActive(false);

                selectedOddsTxt.text = homeOddsValue.ToString();
                selectedOddsValue = homeOddsValue;
                selectedNameTxt.text = LanguageController.GetString("@homeOption");
                betSelection = 1;
                ShowBettingArea(true);
            }
        }

        /// <summary>
        /// Mirrors OnHome for the draw option. betSelection 2 later selects the routine in which no
        /// goal is scored.
        /// </summary>
        private void OnDraw()
        {
            XLua.DelegateBridge _OnDraw_hotfix = __Hotfix0_OnDraw;
            if (_OnDraw_hotfix != null)
            {
                _OnDraw_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 3, "选择赔率 - 平");
                StopBetAnim();

                homeActiveObj.SetActive(false);
                drawActiveObj.SetActive(true);
                drawActiveObj.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                awayActiveObj.SetActive(false);

                selectedOddsTxt.text = drawOddsValue.ToString();
                selectedOddsValue = drawOddsValue;
                selectedNameTxt.text = LanguageController.GetString("@drawOption");
                betSelection = 2;
                ShowBettingArea(true);
            }
        }

        /// <summary>
        /// Mirrors OnHome for the away option. betSelection 3 later selects the away-goal routine.
        /// </summary>
        private void OnAway()
        {
            XLua.DelegateBridge _OnAway_hotfix = __Hotfix0_OnAway;
            if (_OnAway_hotfix != null)
            {
                _OnAway_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 3, "选择赔率 - 客队");
                StopBetAnim();

                homeActiveObj.SetActive(false);
                drawActiveObj.SetActive(false);
                awayActiveObj.SetActive(true);
                awayActiveObj.GetComponent<Image>().color = new Color(1, 1, 1, 1);

                selectedOddsTxt.text = awayOddsValue.ToString();
                selectedOddsValue = awayOddsValue;
                selectedNameTxt.text = LanguageController.GetString("@awayOption");
                betSelection = 3;
                ShowBettingArea(true);
            }
        }

        /// <summary>
        /// Logs the confirm step under the same step id 3 as the option choices, hides the finger
        /// and starts the scripted bet sequence.
        /// </summary>
        private void OnBet()
        {
            XLua.DelegateBridge _OnBet_hotfix = __Hotfix0_OnBet;
            if (_OnBet_hotfix != null)
            {
                _OnBet_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 3, "确认赔率");
                fingerObj.SetActive(false);
                StartCoroutine(MockBetting());
            }
        }

        /// <summary>
        /// Shows the level-up page for the claimed reward. It builds the page from its prefab and
        /// passes the levels from curUserLevel to the claimed level, plus the level settings. It
        /// stores the claimed level in PlayerPrefs under the key UserID followed by
        /// _CurrentUserLevel, then pushes the page. mParams is not read.
        /// </summary>
        private void HandleLevelUp(object[] mParams)
        {
            XLua.DelegateBridge _HandleLevelUp_hotfix = __Hotfix0_HandleLevelUp;
            if (_HandleLevelUp_hotfix != null)
            {
                _HandleLevelUp_hotfix.__Gen_Delegate_Imp31(this, mParams);
            }
            else
            {
                claimedLevelProp = MgrSingleton<DRAROVOAccountManager>.instance.ClaimedUserLevelProps;
                if (claimedLevelProp != null)
                {
                    UserLevelUpPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<UserLevelUpPage>("UserLevelUpPage", false, true);
                    page.GetUserLevelInfo(curUserLevel, claimedLevelProp.UserLevel);
                    page.GetUserLevelSetting(claimedLevelProp);
                    PlayerPrefs.SetInt(string.Format("{0}_CurrentUserLevel", MgrSingleton<DRAROVOUserManager>.instance.UserID), claimedLevelProp.UserLevel);
                    MgrSingleton<PageManager>.instance.pushPage("UserLevelUpPage");
                }
                else
                {
                    CustomDebug.DebugLogError("claimedLevelProp is null");
                }
            }
        }

        /// <summary>
        /// Reaches the same end state as the tail of DelayHideNewRewardContainerRoutine, without
        /// its account update: the start-tutorial button is visible and the finger appears 1.5 s
        /// later. mParams is not read.
        /// </summary>
        private void CloseRewardContainer(object[] mParams)
        {
            XLua.DelegateBridge _CloseRewardContainer_hotfix = __Hotfix0_CloseRewardContainer;
            if (_CloseRewardContainer_hotfix != null)
            {
                _CloseRewardContainer_hotfix.__Gen_Delegate_Imp31(this, mParams);
            }
            else
            {
                fingerObj.SetActive(false);
                startTutorialObj.SetActive(true);
                StartCoroutine(DelayShowFinger(1.5f, startTutorialBtnPos));
            }
        }

        /// <summary>
        /// Calls UpdateAccount(2200, 0), then creates the second-level guide page from its prefab
        /// before switching to it. The page must exist before changePage is called.
        /// </summary>
        private void GoToSecondLevelGuidePage(object[] mParams)
        {
            XLua.DelegateBridge _GoToSecondLevelGuidePage_hotfix = __Hotfix0_GoToSecondLevelGuidePage;
            if (_GoToSecondLevelGuidePage_hotfix != null)
            {
                _GoToSecondLevelGuidePage_hotfix.__Gen_Delegate_Imp31(this, mParams);
            }
            else
            {
                MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount(2200, 0);
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<SecondLevelUserGuidePage>("SecondLevelUserGuidePage", false, true);
                MgrSingleton<PageManager>.instance.changePage("SecondLevelUserGuidePage", true);
            }
        }

        /// <summary>
        /// Shows the finger only when mParams[0] is true; a null or empty array hides it. The first
        /// element must be a boxed bool, or the unboxing cast throws.
        /// </summary>
        private void ShowFinger(object[] mParams)
        {
            XLua.DelegateBridge _ShowFinger_hotfix = __Hotfix0_ShowFinger;
            if (_ShowFinger_hotfix != null)
            {
                _ShowFinger_hotfix.__Gen_Delegate_Imp31(this, mParams);
            }
            else
            {
                bool flag = false;
                if (mParams != null && mParams.Length > 0)
                {
                    flag = (bool)mParams[0];
                }
                fingerObj.SetActive(flag);
            }
        }

        /// <summary>
        /// Applies UpdateAccount(2000, 0) and asks the account manager to raise the tutorial level
        /// to one above the snapshot. For example, with curUserLevel 1 it requests 2.
        /// </summary>
        private void ShowMockResult(object[] mParams)
        {
            XLua.DelegateBridge _ShowMockResult_hotfix = __Hotfix0_ShowMockResult;
            if (_ShowMockResult_hotfix != null)
            {
                _ShowMockResult_hotfix.__Gen_Delegate_Imp31(this, mParams);
            }
            else
            {
                MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount(2000, 0);
                MgrSingleton<AccountManager>.instance.UpgradeLevelOfTutorial(curUserLevel + 1);
            }
        }

        /// <summary>
        /// Thin handler for the closePage event; DoClosePage does the routing. mParams is not read.
        /// </summary>
        private void ClosePage(object[] mParams)
        {
            XLua.DelegateBridge _ClosePage_hotfix = __Hotfix0_ClosePage;
            if (_ClosePage_hotfix != null)
            {
                _ClosePage_hotfix.__Gen_Delegate_Imp31(this, mParams);
            }
            else
            {
                DoClosePage();
            }
        }

        /// <summary>
        /// true restarts both betting tweens from the start and points the finger at the bet button
        /// after 0.25 s. false plays both tweens backwards to hide the area.
        /// </summary>
        private void ShowBettingArea(bool show)
        {
            XLua.DelegateBridge _ShowBettingArea_hotfix = __Hotfix0_ShowBettingArea;
            if (_ShowBettingArea_hotfix != null)
            {
                _ShowBettingArea_hotfix.__Gen_Delegate_Imp34(this, show);
            }
            else
            {
                if (show)
                {
                    bettingContainerAnim.DORestart();
                    bettingBG1Anim.DORestart();
                    StartCoroutine(DelayShowFinger(0.25f, betBtnPos));
                }
                else
                {
                    bettingContainerAnim.DOPlayBackwards();
                    bettingBG1Anim.DOPlayBackwards();
                }
            }
        }

        /// <summary>
        /// The hotfix check lives in this plain method because an iterator body cannot use a
        /// value-returning return. Without a hotfix, it hands back the iterator from the Routine
        /// method.
        /// </summary>
        IEnumerator DelayHideNewRewardContainer()
        {
            XLua.DelegateBridge _DelayHideNewRewardContainer_hotfix = __Hotfix0_DelayHideNewRewardContainer;
            if (_DelayHideNewRewardContainer_hotfix != null)
            {
                return _DelayHideNewRewardContainer_hotfix.__Gen_Delegate_Imp51(this);
            }
            else
            {
                return DelayHideNewRewardContainerRoutine();
            }
        }

        /// <summary>
        /// Runs 1.5 s after the reward click. It credits UpdateAccount(500, 0) and hides the
        /// receive content inside the still-active container. It then shows the start-tutorial
        /// button, with the finger 1.5 s later, 3 s after the click in all.
        /// </summary>
        IEnumerator DelayHideNewRewardContainerRoutine()
        {
            yield return new WaitForSeconds(1.5f);
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount(500, 0);
            newUserRewardContainerObj.SetActive(true);
            receiveContentObj.SetActive(false);
            fingerObj.SetActive(false);
            startTutorialObj.SetActive(true);
            StartCoroutine(DelayShowFinger(1.5f, startTutorialBtnPos));
        }

        /// <summary>
        /// Same split as DelayHideNewRewardContainer, so a hotfix can replace the delayed finger
        /// while keeping the same arguments.
        /// </summary>
        IEnumerator DelayShowFinger(float delayTime, Vector3 pos)
        {
            XLua.DelegateBridge _DelayShowFinger_hotfix = __Hotfix0_DelayShowFinger;
            if (_DelayShowFinger_hotfix != null)
            {
                return _DelayShowFinger_hotfix.__Gen_Delegate_Imp372(this, delayTime, pos);
            }
            else
            {
                return DelayShowFingerRoutine(delayTime, pos);
            }
        }

        /// <summary>
        /// Moves the finger before activating it, so it appears at the new spot. Several of these
        /// coroutines can be pending at once. Hiding the finger does not cancel one that is still
        /// waiting, and the last to finish decides the position.
        /// </summary>
        IEnumerator DelayShowFingerRoutine(float delayTime, Vector3 pos)
        {
            yield return new WaitForSeconds(delayTime);
            fingerObjPos.localPosition = pos;
            fingerObj.SetActive(true);
        }

        IEnumerator MockBetting()
        {
            XLua.DelegateBridge _MockBetting_hotfix = __Hotfix0_MockBetting;
            if (_MockBetting_hotfix != null)
            {
                return _MockBetting_hotfix.__Gen_Delegate_Imp51(this);
            }
            else
            {
                return MockBettingRoutine();
            }
        }

        /// <summary>
        /// Timeline from the bet click: at 0 s the loading state shows and the cancel button hides.
        /// At 2.7 s the success objects show. At 5.7 s the cash-out texts are filled and the
        /// betting area hides. The ball starts at 6.0 s, and the betted container reverses at 6.7
        /// s.
        /// </summary>
        IEnumerator MockBettingRoutine()
        {
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount(0, 0);
            loadingObj.SetActive(true);
            getVarNode("CancelBtn").SetActive(false);
            yield return new WaitForSeconds(2.7f);
            betSelectTipObj.SetActive(false);
            loadingObj.SetActive(false);
            betSuccessObj1.SetActive(true);
            betSuccessObj2.SetActive(true);
            yield return new WaitForSeconds(3);
            // Uses the chosen odds and truncates to int. For a draw, 500 × 1.21 ≈ 605.00002 and
            // shows as 605.
            sellBtnTxt.text = string.Format(LanguageController.GetString("@cashoutContentTxt3"), (int)(defaultBetAmount * selectedOddsValue));
            totalBuyAmountTxt.text = string.Format(LanguageController.GetString("@cashoutContentTxt1"), defaultBetAmount);
            expectedWinAmountTxt.text = string.Format(LanguageController.GetString("@cashoutContentTxt2"), (int)(defaultBetAmount * selectedOddsValue));
            ShowBettingArea(false);
            bettedContainerAnim.DORestart();
            yield return new WaitForSeconds(0.3f);
            SelectBallMove();
            yield return new WaitForSeconds(0.7f);
            bettedContainerAnim.DOPlayBackwards();
        }

        /// <summary>
        /// Swaps black1 for black2 and starts the outcome for betSelection: 1 plays the home goal,
        /// 2 plays the draw tips, 3 plays the away goal.
        /// </summary>
        void SelectBallMove()
        {
            XLua.DelegateBridge _SelectBallMove_hotfix = __Hotfix0_SelectBallMove;
            if (_SelectBallMove_hotfix != null)
            {
                _SelectBallMove_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                getVarNode("black1").SetActive(false);
                getVarNode("black2").SetActive(true);

                if (betSelection == 1)
                {
                    homeMoveBallObj.SetActive(true);
                    StartCoroutine(DelayShowHomeGoal());
                }
                else if (betSelection == 2)
                {
                    homeMoveBallObj.SetActive(true);
                    StartCoroutine(DelayShowStaticTips());
                }
                else if (betSelection == 3)
                {
                    awayMoveBallObj.SetActive(true);
                    StartCoroutine(DelayShowAwayGoal());
                }
                else
                {
                    // betSelection is still 0 if no option was chosen, so in that case this logs 0
                    // and nothing plays.
                    CustomDebug.DebugLogErrorFormat("wrong selection: {0}", betSelection);
                }
            }
        }

        IEnumerator DelayShowHomeGoal()
        {
            XLua.DelegateBridge _DelayShowHomeGoal_hotfix = __Hotfix0_DelayShowHomeGoal;
            if (_DelayShowHomeGoal_hotfix != null)
            {
                return _DelayShowHomeGoal_hotfix.__Gen_Delegate_Imp51(this);
            }
            else
            {
                return DelayShowHomeGoalRoutine();
            }
        }

        /// <summary>
        /// Timeline from the ball start: the goal clip plays at 5 s. At 5.5 s the home score
        /// becomes 2 in green, with the goal sound. Full time comes at 10.5 s, the result panel and
        /// payout at 11.5 s, trading hides at 13 s, and the jackpot tip and page appear at 13.5 s.
        /// </summary>
        IEnumerator DelayShowHomeGoalRoutine()
        {
            yield return new WaitForSeconds(5);
            homeGoalObj.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            homeScoreTxt.text = "2";
            homeScoreTxt.color = greenColor;
            AudioController.Instance.SoundPlay("goal", 0.8f);
            yield return new WaitForSeconds(5);
            gameTimeTxt.text = LanguageController.GetString("@FTTxt");
            homeGoalObj.SetActive(false);
            yield return new WaitForSeconds(1);
            AudioController.Instance.SoundPlay("gameStartOrEnd", 0.8f);
            bottomHalfObj.SetActive(true);
            // Uses homeOddsValue directly. It matches selectedOddsValue because, in this class,
            // only OnHome sets betSelection to 1.
            totalWon = defaultBetAmount * homeOddsValue;
            // The int cast drops the fraction and "#,##0" adds group separators, so 1385 shows as
            // 1,385 where the culture groups with commas.
            wonTourTips.text = string.Format(LanguageController.GetString("@obtainCoinAward"), ((int)totalWon).ToString("#,##0"));
            bottomHalfTipObj.GetComponent<RectTransform>().DOScale(1, 0.4f);
            // Credits the truncated payout. The second argument is 0, as in every UpdateAccount
            // call on this page.
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount((int)totalWon, 0);
            gameEndTipsTxt.gameObject.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            tradingObj.SetActive(false);
            tradingTopContentObj.SetActive(false);
            // Shrinks the tip and then regrows it 0.5 s later with the jackpot prompt, so the text
            // changes while it is hidden.
            bottomHalfTipObj.GetComponent<RectTransform>().DOScale(0, 0.4f);
            yield return new WaitForSeconds(0.5f);
            wonTourTips.text = LanguageController.GetString("@tutorialSpinJackpotTxt");
            bottomHalfTipObj.GetComponent<RectTransform>().DOScale(1, 0.3f);
            ShowJackpotContent();
        }

        IEnumerator DelayShowStaticTips()
        {
            XLua.DelegateBridge _DelayShowStaticTips_hotfix = __Hotfix0_DelayShowStaticTips;
            if (_DelayShowStaticTips_hotfix != null)
            {
                return _DelayShowStaticTips_hotfix.__Gen_Delegate_Imp51(this);
            }
            else
            {
                return DelayShowStaticTipsRoutine();
            }
        }

        /// <summary>
        /// No score change. The static tips show at 5 s and full time at 6.5 s. The result and a
        /// payout of 500 × 1.21, truncated to 605, come at 8.5 s, and the jackpot at 10.5 s.
        /// </summary>
        IEnumerator DelayShowStaticTipsRoutine()
        {
            yield return new WaitForSeconds(5);
            staticTipObj.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            yield return new WaitForSeconds(1);
            gameTimeTxt.text = LanguageController.GetString("@FTTxt");
            staticTipObj.SetActive(false);
            yield return new WaitForSeconds(2);
            AudioController.Instance.SoundPlay("gameStartOrEnd", 0.8f);
            bottomHalfObj.SetActive(true);
            // Uses drawOddsValue, which matches selectedOddsValue because, in this class, only
            // OnDraw sets betSelection to 2.
            totalWon = defaultBetAmount * drawOddsValue;
            wonTourTips.text = string.Format(LanguageController.GetString("@obtainCoinAward"), ((int)totalWon).ToString("#,##0"));
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount((int)totalWon, 0);
            gameEndTipsTxt.gameObject.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            tradingObj.SetActive(false);
            tradingTopContentObj.SetActive(false);
            bottomHalfTipObj.GetComponent<RectTransform>().DOScale(0, 0.4f);
            yield return new WaitForSeconds(0.5f);
            wonTourTips.text = LanguageController.GetString("@tutorialSpinJackpotTxt");
            bottomHalfTipObj.GetComponent<RectTransform>().DOScale(1, 0.3f);
            ShowJackpotContent();
        }

        IEnumerator DelayShowAwayGoal()
        {
            XLua.DelegateBridge _DelayShowAwayGoal_hotfix = __Hotfix0_DelayShowAwayGoal;
            if (_DelayShowAwayGoal_hotfix != null)
            {
                return _DelayShowAwayGoal_hotfix.__Gen_Delegate_Imp51(this);
            }
            else
            {
                return DelayShowAwayGoalRoutine();
            }
        }

        /// <summary>
        /// Mirror of the home-goal routine for the away side, with the same timings and the away
        /// odds for the payout.
        /// </summary>
        IEnumerator DelayShowAwayGoalRoutine()
        {
            yield return new WaitForSeconds(5);
            awayGoalObj.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            awayScoreTxt.text = "2";
            awayScoreTxt.color = greenColor;
            AudioController.Instance.SoundPlay("goal", 0.8f);
            yield return new WaitForSeconds(5);
            gameTimeTxt.text = LanguageController.GetString("@FTTxt");
            awayGoalObj.SetActive(false);
            yield return new WaitForSeconds(1);
            AudioController.Instance.SoundPlay("gameStartOrEnd", 0.8f);
            bottomHalfObj.SetActive(true);
            totalWon = defaultBetAmount * awayOddsValue;
            wonTourTips.text = string.Format(LanguageController.GetString("@obtainCoinAward"), ((int)totalWon).ToString("#,##0"));
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount((int)totalWon, 0);
            gameEndTipsTxt.gameObject.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            tradingObj.SetActive(false);
            tradingTopContentObj.SetActive(false);
            bottomHalfTipObj.GetComponent<RectTransform>().DOScale(0, 0.4f);
            yield return new WaitForSeconds(0.5f);
            wonTourTips.text = LanguageController.GetString("@tutorialSpinJackpotTxt");
            bottomHalfTipObj.GetComponent<RectTransform>().DOScale(1, 0.3f);
            ShowJackpotContent();
        }

        /// <summary>
        /// Builds the embedded jackpot page once. Because of the jackpotPage null guard, later
        /// calls only re-run InitializeJackpotNumPic. Nothing is built when jackpotContainer is
        /// missing.
        /// </summary>
        private void ShowJackpotContent()
        {
            XLua.DelegateBridge _ShowJackpotContent_hotfix = __Hotfix0_ShowJackpotContent;
            if (_ShowJackpotContent_hotfix != null)
            {
                _ShowJackpotContent_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                MgrSingleton<DRAROVODigitalManager>.instance.InitializeJackpotNumPic();
                if (jackpotContainer != null && jackpotPage == null)
                {
                    jackpotPage = new JackpotPage();
                    jackpotPage.loadPrefabs("JackpotCollectPage", true, true);
                    jackpotPage.RegUpdate();
                    jackpotPage.setParent(jackpotContainer.transform);
                    // Resets the loaded container to zero offset and unit scale inside its new
                    // parent.
                    jackpotPage.getContainer().GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                    jackpotPage.getContainer().GetComponent<RectTransform>().localScale = Vector3.one;
                    jackpotPage.onEnter();
                    jackpotPage.ShowMockJackpotData(99999);
                    jackpotPage.ShowJackpot();
                    // The target shrinks as the payout grows: after a draw it is 2000 − 605 =
                    // 1395.
                    jackpotPage.SetTarget(2000 - (int)totalWon);
                    StartCoroutine(DelayShowFinger(1.0f, spinJackpotPos));
                }
            }
        }

        /// <summary>
        /// Delegates the header display to the user guide manager.
        /// </summary>
        private void ShowHeaderPage()
        {
            XLua.DelegateBridge _ShowHeaderPage_hotfix = __Hotfix0_ShowHeaderPage;
            if (_ShowHeaderPage_hotfix != null)
            {
                _ShowHeaderPage_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                MgrSingleton<DRAROVOUserGuideManager>.instance.ShowHeaderPage();
            }
        }

        /// <summary>
        /// Pauses rather than rewinds, so each option tween stays where it was at the first choice.
        /// </summary>
        private void StopBetAnim()
        {
            XLua.DelegateBridge _StopBetAnim_hotfix = __Hotfix0_StopBetAnim;
            if (_StopBetAnim_hotfix != null)
            {
                _StopBetAnim_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                betHomeAnim.DOPause();
                betAwayAnim.DOPause();
                betDrawAnim.DOPause();
            }
        }

        /// <summary>
        /// Pops this page by its name and then routes on the account level as it is now, not on
        /// curUserLevel. A level equal to SystemLevel.Level2 opens the second-level guide; anything
        /// else opens the home page.
        /// </summary>
        private void DoClosePage()
        {
            XLua.DelegateBridge _DoClosePage_hotfix = __Hotfix0_DoClosePage;
            if (_DoClosePage_hotfix != null)
            {
                _DoClosePage_hotfix.__Gen_Delegate_Imp13(this);
            }
            else
            {
                MgrSingleton<PageManager>.instance.popPage(mPageName);
                if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel == (int)SystemLevel.Level2)
                {
                    // The page is created from its prefab before changePage so that the switch has
                    // a page to go to.
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<SecondLevelUserGuidePage>("SecondLevelUserGuidePage", false, true);
                    MgrSingleton<PageManager>.instance.changePage("SecondLevelUserGuidePage", true);
                }
                else
                {
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<HomePage>("HomePage", true, true);
                    MgrSingleton<PageManager>.instance.changePage("HomePage", true, true);
                }
            }
        }
    }
}
