/*
 * Turns live football match events into on-screen feedback: tips, per-team overlays, goal
 * animations, sounds and a ball that wanders across a pitch drawing. UpdateMatchStatusByCase is
 * the entry point for each event. It fills the shared text fields currentCase and currentTime,
 * then calls a handler that hides whatever was showing (ResetShowingTips/ResetAnimations) and
 * shows one overlay or tip. Attack, safe and danger events only set matchStatus and open the
 * canBallMoving gate. The RefreshBallPosition coroutine, started by AnimBallMove, reads these on
 * each pass, picks a random point inside a box that depends on the status, and redraws the attack
 * bar and moving ball. onEnter must run first because it binds every UI node, UpdateMatchDataInfo
 * supplies matchData and the match ID used in runner requests, and UpdateMatchRunningStatus(true)
 * must come before AnimBallMove for the loop to run at all.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using System;

namespace SuperGoal
{
    /// <summary>
    /// The xLua Hotfix attribute with the Stateless flag marks this class for xLua hotfix
    /// injection.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class FootballSystemPage : BasePage
    {
        /// <summary>
        /// Set only by UpdateMatchDataInfo and may be null. The stop-type events and
        /// ShowNoneMatchEventStatus check it and log an error when it is null; the second-half
        /// start events read team names from it directly.
        /// </summary>
        private Match matchData;

        /// <summary>
        /// The event currently being processed, stored at the top of UpdateMatchStatusByCase. The
        /// corner-kick and free-kick handlers read its ZoneType and CaseMinutes, so they are only
        /// meaningful after this assignment.
        /// </summary>
        private Case caseData;

        /// <summary>
        /// Derived from matchData by UpdateMatchDataInfo, and 0 when no match has been given. It is
        /// the argument of every TradingManager.RequestGetGameRunner call in this class.
        /// </summary>
        private long currentMatchID;

        /// <summary>
        /// Shared text buffer for every display. An event case writes it first, and the display
        /// helpers (ShowSingleTips, ShowTipsInCenter and the per-overlay handlers) copy it into
        /// their Text fields, so it must be set before the display call that reads it.
        /// </summary>
        private string currentCase;

        /// <summary>
        /// Event minute as a string. Every timed display appends an apostrophe, so CaseMinutes 37
        /// shows as "37'". It is cleared per event, so a display reached without setting it would
        /// show only "'".
        /// </summary>
        private string currentTime;

        /// <summary>
        /// Last candidate point drawn by RefreshBallPosition. SetMovingBall tweens toward it and
        /// SetAttackBar derives the bar width from its x, so it must be assigned before
        /// RefreshBackgroundMask runs.
        /// </summary>
        private Vector2 ballPosition;

        /// <summary>
        /// Four corner points copied from the Point0..Point3 nodes when the page is entered.
        /// RefreshBallPosition passes them to common.pInQuadrangle to accept or reject each drawn
        /// ball position.
        /// </summary>
        private Vector2[] BorderPos;

        /// <summary>
        /// Maps the GameObject name of each child of the FreeKickPosition node to its
        /// RectTransform, with keys such as "HomeFK1" or "AwayCR_L". Reading a key that no child
        /// carries throws KeyNotFoundException, so every name used with this map must exist in the
        /// prefab.
        /// </summary>
        private Dictionary<string, RectTransform> mBallPositionMap;

        /// <summary>
        /// Loop condition of RefreshBallPosition. Once it is false, each running loop exits at its
        /// next check. InitFields, ResetData and UpdateMatchRunningStatus(false) all clear it.
        /// </summary>
        private bool isMatchRunning;

        /// <summary>
        /// Per-event gate for the wandering ball. Only the AT, DAT, SAFE and DANGER cases set it to
        /// true. While it is false, the coroutine hides both moving balls and yields a single frame
        /// per pass.
        /// </summary>
        private bool canBallMoving;

        /// <summary>
        /// minX/maxX/minY/maxY bound the random ball position in RefreshBallPosition. The free-kick
        /// path also uses them, setting min equal to max so they describe a single point where the
        /// free-kick overlay is placed.
        /// </summary>
        private float minX;

        private float maxX;

        private float minY;

        private float maxY;

        /// <summary>
        /// Filled by deserialising CaseDescription for the BallPosition case; only its ZoneType is
        /// logged here.
        /// </summary>
        private BallPositionType positionType;

        /// <summary>
        /// Instance cloned from the HomeGoal prefab by HandleGoal. ResetAnimations destroys it and
        /// ShowGoalAnim toggles it. The field is overwritten on each home goal.
        /// </summary>
        private GameObject homeGoalAnimationObj;

        private GameObject awayGoalAnimationObj;

        /// <summary>
        /// Lower limit for the attack bar width. SetAttackBar uses this value whenever 330 plus or
        /// minus the ball's x would be smaller.
        /// </summary>
        private const float minAttackBarWidth = 230f;

        /// <summary>
        /// Bar colour for home SAFE and AT states. The home DAT state uses homeDATColor instead.
        /// </summary>
        private Color homeAttackColor = new Color(0f, 140f / 255f, 219f / 255f);

        /// <summary>
        /// Pure red bar colour for the home DAT state; awayDATColor has the same value for the away
        /// side.
        /// </summary>
        private Color homeDATColor = new Color(1f, 0f, 0f);

        /// <summary>
        /// Bar colour for away SAFE and AT states, with components 255, 130 and 0 out of 255.
        /// </summary>
        private Color awayAttackColor = new Color(255f / 255f, 130f / 255f, 0f);

        private Color awayDATColor = new Color(1f, 0f, 0f);

        /// <summary>
        /// Width computed in SetAttackBar. The bar and its glow both tween to it, so they always
        /// end at the same width.
        /// </summary>
        private float attackBarWidth;


        // home animations & prefabs
        private GameObject homeCornerKick1;

        /// <summary>
        /// HandleCornerKick shows this object for a home corner with isLeft true and
        /// homeCornerKick1 for isLeft false. For the away side the numbering is the other way
        /// round.
        /// </summary>
        private GameObject homeCornerKick2;

        // away animations & prefabs
        private GameObject awayCornerKick1;

        /// <summary>
        /// Shown by HandleCornerKick for an away corner with isLeft false.
        /// </summary>
        private GameObject awayCornerKick2;

        // static tips to display
        private GameObject tips;

        /// <summary>
        /// Text of the plain tip. The four tip groups (tips, tipsCancel, tipsWithTime,
        /// tipsWithTimeCancel) are all hidden by ResetShowingTips, so each display call leaves at
        /// most one of them visible.
        /// </summary>
        private Text tipsText;

        /// <summary>
        /// Timed tip group used by ShowTipsInCenter and HandleSHB. Its image, tipsImage, is tinted
        /// with homeTipsColor or awayTipsColor.
        /// </summary>
        private GameObject tipsWithTime;

        private Image tipsImage;

        private Text timeOfTips;

        private Text tipsWithTimeText;

        private GameObject tipsWithTimeCancel;  /* using for 2y1r, cycr, cpen, ccr... 取消类的事件 */

        /// <summary>
        /// Image of the timed cancel tip; ShowTipsInCenter tints it by side, just as it tints
        /// tipsImage.
        /// </summary>
        private Image tipsImageC;

        private Text timeOfTipsCancel;

        private Text tipsWithTimeCancelText;

        private GameObject tipsCancel;  /* using for GameClock, StopGame etc */

        private Text tipsCancelText;

        /// <summary>
        /// Tint for tip images on home-side events; awayTipsColor below is used for the away side.
        /// </summary>
        private Color homeTipsColor = new Color(0f, 163f / 255f, 1f);

        private Color awayTipsColor = new Color(1f, 129f / 255f, 0f);

        // home & away attack
        private GameObject homeAttack;

        /// <summary>
        /// Attack bar objects. ResetAnimations hides both at the start of each
        /// RefreshBackgroundMask, which then reactivates only the side of the current ball status.
        /// </summary>
        private GameObject awayAttack;

        /// <summary>
        /// SetAttackBar tweens the sizeDelta of these rects to attackBarWidth by 47 over one
        /// second.
        /// </summary>
        private RectTransform homeAttackRect;

        private RectTransform awayAttackRect;

        /// <summary>
        /// Images whose colour SetAttackBarColor sets according to the ball status.
        /// </summary>
        private Image homeAttackImg;

        private Image awayAttackImg;

        /// <summary>
        /// Tweened together with the bar to the same width, but to a height of 46 instead of 47.
        /// </summary>
        private RectTransform glowHomeAttackRect;  //home attack 增加效果

        private RectTransform glowAwatyAttackRect;  //away attack 增加效果

        private Text homeAttackTxt;

        private Text awayAttackTxt;

        /// <summary>
        /// HandleThrowIn shows homeThrowIn1 when isLeft is true and homeThrowIn2 otherwise. The
        /// away pair follows the same rule.
        /// </summary>
        private GameObject homeThrowIn1;
        private GameObject homeThrowIn2;

        private GameObject awayThrowIn1;
        private GameObject awayThrowIn2;

        /// <summary>
        /// Free-kick overlays. The free-kick and penalty handlers move their anchoredPosition
        /// before showing them. ResetAnimations only deactivates them, so a position stays in place
        /// until the next handler sets it again.
        /// </summary>
        private GameObject homeFreeKick;
        private GameObject awayFreeKick;

        private GameObject homeGoalKick;
        private GameObject awayGoalKick;

        /// <summary>
        /// Each of these home/away pairs is driven by one handler, which activates one side's
        /// object, fills its time and text labels, and explicitly deactivates the other side's
        /// object.
        /// </summary>
        private GameObject homeDangerousFreeKick;
        private GameObject awayDangerousFreeKick;

        private GameObject homeRC;
        private GameObject awayRC;

        private GameObject homeYC;
        private GameObject awayYC;

        private GameObject homeYCRC;
        private GameObject awayYCRC;

        private GameObject homeSubstitute;
        private GameObject awaySubstitute;

        private GameObject homeOffside;
        private GameObject awayOffside;

        /// <summary>
        /// Used only as reference positions. HandlePenalty copies their anchoredPosition onto the
        /// matching free-kick overlay.
        /// </summary>
        private GameObject homePenaltyPoint;
        private GameObject awayPenaltyPoint;

        /// <summary>
        /// Balls that wander during attack states. SetMovingBall and HandleSHB tween them, and
        /// ResetAnimations and HideAllMovingBalls complete their tweens and hide them.
        /// </summary>
        private GameObject homeMovingBall;
        private GameObject awayMovingBall;

        /// <summary>
        /// Cached once per entry, so SetMovingBall does not repeat the GetComponent lookup on every
        /// ball move.
        /// </summary>
        private RectTransform homeMovingBallRect;
        private RectTransform awayMovingBallRect;

        /// <summary>
        /// RectTransform of the page container. HandleGoal parents goal instances to this
        /// container, and ShowGoalAnim slides it on or off screen along x.
        /// </summary>
        private RectTransform ballRootAnimRect;

        /// <summary>
        /// ChangeBallMaterial switches between the normal and snow balls for both sides. The snow
        /// versions are hidden on entry.
        /// </summary>
        private GameObject awayNormalBall;
        private GameObject awaySnowBall;

        private GameObject homeNormalBall;
        private GameObject homeSnowBall;

        /// <summary>
        /// Last state passed to SetMatchState. It persists across events until another
        /// SetMatchState call replaces it, and RefreshBallPosition reads it on each pass.
        /// </summary>
        private MatchStatusType matchStatus;

        /// <summary>
        /// Read-only view of matchStatus, used by the coroutine's switch statement.
        /// </summary>
        private MatchStatusType mMatchStatus
        {
            get
            {
                return matchStatus;
            }
        }

        /// <summary>
        /// Chosen in RefreshBallPosition from mMatchStatus and consumed by RefreshBackgroundMask.
        /// NONE, which is used for every fixed-point status, hides both bars and both balls.
        /// </summary>
        private BallStatusType ballStatusType;

        public FootballSystemPage(): base()
        { }

        public override void onInit()
        {
            base.onInit();
        }

        /// <summary>
        /// Binds every node and resets the flags before base.onEnter runs. Most display handlers
        /// dereference these fields without null checks, so no event may be delivered before entry.
        /// </summary>
        public override void onEnter()
        {
            InitFields();
            InitAnimObjElems();

            base.onEnter();
        }

        /// <summary>
        /// ResetData clears isMatchRunning first, so any running RefreshBallPosition leaves its
        /// loop at its next check. Only then does the page run base.onExit and onDestroy.
        /// </summary>
        public override void onExit()
        {
            ResetData();
            base.onExit();
            onDestroy();
        }

        /// <summary>
        /// Each entry starts with the ball gate and the loop flag off. The loop only runs after
        /// UpdateMatchRunningStatus(true) has been called, followed by AnimBallMove.
        /// </summary>
        private void InitFields()
        {
            canBallMoving = false;
            isMatchRunning = false;
        }

        /// <summary>
        /// Looks up each overlay, tip and label node by name once per entry and caches it. The
        /// border points are Vector2 values, so BorderPos holds copies, and later movement of the
        /// Point nodes does not change it.
        /// </summary>
        private void InitAnimObjElems()
        {
            // 初始化4个坐标点
            BorderPos = new Vector2[4];
            for (int i = 0; i < 4; i++)
            {
                // Reads Point0 to Point3 in that order. RefreshBallPosition passes them in the
                // same order to the quadrangle test.
                BorderPos[i] = getVarNode("Point" + i).GetComponent<RectTransform>().anchoredPosition;
            }

            // The goal animation instances are parented to this same container in HandleGoal.
            ballRootAnimRect = getContainer().GetComponent<RectTransform>();

            homeMovingBall = getVarNode("HomeFootballMove");
            awayMovingBall = getVarNode("AwayFootballMove");

            homeMovingBallRect = homeMovingBall.GetComponent<RectTransform>();
            awayMovingBallRect = awayMovingBall.GetComponent<RectTransform>();

            // 加载主客队普通雪球
            homeNormalBall = getVarNode("HomeNormalBall");
            homeSnowBall = getVarNode("HomeSnowBall");
            awayNormalBall = getVarNode("AwayNormalBall");
            awaySnowBall = getVarNode("AwaySnowBall");
            // Both snow balls start hidden, so the normal balls show until
            // ChangeBallMaterial(false) is called.
            homeSnowBall.SetActive(false);
            awaySnowBall.SetActive(false);
            homePenaltyPoint = getVarNode("HomePenaltyPoint");
            awayPenaltyPoint = getVarNode("AwayPenaltyPoint");
            homeAttack = getVarNode("HomeAttack");
            awayAttack = getVarNode("AwayAttack");
            homeAttackRect = homeAttack.GetComponent<RectTransform>();
            awayAttackRect = awayAttack.GetComponent<RectTransform>();
            homeAttackImg = homeAttack.GetComponent<Image>();
            awayAttackImg = awayAttack.GetComponent<Image>();
            glowHomeAttackRect = getVarNode("glowHomeAttack").GetComponent<RectTransform>();
            glowAwatyAttackRect = getVarNode("glowAwayAttack").GetComponent<RectTransform>();
            homeAttackTxt = getVar<Text>("HomeAttackText");
            awayAttackTxt = getVar<Text>("AwayAttackText");

            homeThrowIn1 = getVarNode("HomeThrowIn1");
            homeThrowIn2 = getVarNode("HomeThrowIn2");
            awayThrowIn1 = getVarNode("AwayThrowIn1");
            awayThrowIn2 = getVarNode("AwayThrowIn2");

            homeFreeKick = getVarNode("HomeFreeKick");
            awayFreeKick = getVarNode("AwayFreeKick");

            homeGoalKick = getVarNode("HomeGoalKick");
            awayGoalKick = getVarNode("AwayGoalKick");

            homeDangerousFreeKick = getVarNode("HomeDangerFreeKick");
            awayDangerousFreeKick = getVarNode("AwayDangerFreeKick");

            homeRC = getVarNode("HomeRC");
            awayRC = getVarNode("AwayRC");

            homeYC = getVarNode("HomeYC");
            awayYC = getVarNode("AwayYC");

            homeYCRC = getVarNode("HomeYC_RC");
            awayYCRC = getVarNode("AwayYC_RC");

            homeSubstitute = getVarNode("HomeSubstitute");
            awaySubstitute = getVarNode("AwaySubstitute");

            homeOffside = getVarNode("HomeOffside");
            awayOffside = getVarNode("AwayOffside");

            homeCornerKick1 = getVarNode("HomeCornerKick1");
            homeCornerKick2 = getVarNode("HomeCornerKick2");
            awayCornerKick1 = getVarNode("AwayCornerKick1");
            awayCornerKick2 = getVarNode("AwayCornerKick2");

            tips = getVarNode("StaticTips");
            tipsText = getVar<Text>("StaticTipsText");
            tipsCancel = getVarNode("StaticTipsCancel");
            tipsCancelText = getVar<Text>("StaticTipsCancelText");
            tipsWithTime = getVarNode("StaticTipsWithTime");
            tipsImage = getVar<Image>("TipsImage");
            timeOfTips = getVar<Text>("TimeOfStaticTips");
            tipsWithTimeText = getVar<Text>("StaticTipsWithTimeText");
            tipsWithTimeCancel = getVarNode("StaticTipsWithTimeCancel");
            tipsImageC = getVar<Image>("TipsImageC");
            timeOfTipsCancel = getVar<Text>("TimeOfStaticTipsCancel");
            tipsWithTimeCancelText = getVar<Text>("StaticTipsWithTimeCancelText");

            mBallPositionMap = new Dictionary<string, RectTransform>();

            // GetComponentsInChildren also returns the RectTransform of the FreeKickPosition node
            // itself, which Unity lists first, and by default it skips inactive children. The loop
            // therefore starts at 1 to key only the children. A repeated child name keeps the last
            // one found.
            var result = getVarNode("FreeKickPosition").GetComponentsInChildren<RectTransform>();
            for (int i = 1; i < result.Length; i++)
            {
                mBallPositionMap[result[i].name] = result[i];
            }
        }

        /// <summary>
        /// Dispatches one match event. It stores the case, clears both text buffers, optionally
        /// shows an extra-time tip, then switches on CaseType. For most pairs, the case ending in 1
        /// uses the home label or flag and the case ending in 2 the away one. A case type not
        /// listed does nothing beyond the log line and the extra-time tip.
        /// </summary>
        public void UpdateMatchStatusByCase(Case curCaseData)
        {
            caseData = curCaseData;

            // Cleared per event so that no text or minute from an earlier event carries into this
            // event's display.
            currentCase = string.Empty;
            currentTime = string.Empty;

            CustomDebug.DebugLogWarning(string.Format("TAG: {0} - {1}", caseData.CaseMinutes, caseData.CaseType));

            // Runs before the switch. For example, ExtraTime 3 shows "<ExtraTime label>:3". Any
            // case below that displays something resets the tips and replaces it. Cases that
            // display nothing (such as AT, DAT or AdjustGameClock) leave it visible until the next
            // reset, which may be the coroutine's next mask refresh.
            if (caseData.ExtraTime > 0)
            {
                currentCase = string.Format("{0}:{1}", LanguageController.GetString("@ExtraTime"), caseData.ExtraTime);
                ShowSingleTips();
            }

            switch (caseData.CaseType)
            {
                // Nothing is shown directly. The state and the open gate let RefreshBallPosition
                // draw the home AT bar and ball on its next pass, but only if the loop is running.
                case FootballCaseType.CASE_AT1:
                    {
                        SetMatchState(MatchStatusType.HomeAT);
                        canBallMoving = true;
                    }
                    break;
                case FootballCaseType.CASE_AT2:
                    {
                        SetMatchState(MatchStatusType.AwayAT);
                        canBallMoving = true;
                    }
                    break;
                // The text is two lines, the localised home label then the corner label.
                // HandleHomeCornerKick chooses the corner overlay from caseData.ZoneType and
                // writes currentTime into that overlay's time label.
                case FootballCaseType.CASE_CR1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@cornerKick"));
                        currentTime = caseData.CaseMinutes.ToString();

                        canBallMoving = false;
                        ShowTipsInCenter(true);
                        HandleHomeCornerKick();
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CR2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@cornerKick"));
                        currentTime = caseData.CaseMinutes.ToString();

                        canBallMoving = false;
                        ShowTipsInCenter(true, false);
                        HandleAwayCornerKick();
                        canBallMoving = false;
                    }
                    break;
                // Same as AT1, except the loop uses the tighter HomeDAT box and the red bar
                // colour.
                case FootballCaseType.CASE_DAT1:
                    {
                        SetMatchState(MatchStatusType.HomeDAT);
                        canBallMoving = true;
                    }
                    break;
                case FootballCaseType.CASE_DAT2:
                    {
                        SetMatchState(MatchStatusType.AwayDAT);
                        canBallMoving = true;
                    }
                    break;
                // Shows the home dangerous free-kick overlay with time and text. Unlike an
                // ordinary free kick, it does not move any object.
                case FootballCaseType.CASE_DFK1:
                    {
                        currentCase = LanguageController.GetString("@dangerousFreeKick");
                        currentTime = caseData.CaseMinutes.ToString();

                        canBallMoving = false;
                        HandleDangerousFreeKick(true);
                    }
                    break;
                case FootballCaseType.CASE_DFK2:
                    {
                        currentCase = LanguageController.GetString("@dangerousFreeKick");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleDangerousFreeKick(true, false);
                        canBallMoving = false;
                    }
                    break;
                // The fallback point (124, -64) is written before the handler runs.
                // HandleHomeFreeKick overwrites it only for zones FK1 to FK5. For any other zone,
                // for example a CR zone, the home free-kick overlay is placed at (124, -64). The
                // HomeFK1 state is set whatever the zone is, but the gate stays closed, so the
                // coroutine does not use it.
                case FootballCaseType.CASE_FK1 :
                    {
                        SetMatchState(MatchStatusType.HomeFK1);
                        currentCase = LanguageController.GetString("@freeKick");
                        currentTime = caseData.CaseMinutes.ToString();
                        maxX = minX = 124f;
                        maxY = minY = -64f;
                        HandleHomeFreeKick();
                        canBallMoving = false;
                    }
                    break;
                // Away mirror of FK1, with fallback point (-62, -64) and AwayFK1 state.
                case FootballCaseType.CASE_FK2 :
                    {
                        SetMatchState(MatchStatusType.AwayFK1);
                        currentCase = LanguageController.GetString("@freeKick");
                        currentTime = caseData.CaseMinutes.ToString();
                        maxX = minX = -62f;
                        maxY = minY = -64f;
                        HandleAwayFreeKick();
                        canBallMoving = false;
                    }
                    break;
                // HandleGoal plays the goal sound and instantiates the home goal prefab under the
                // container; the gate is then closed so the wandering ball stays hidden.
                case FootballCaseType.CASE_GOAL1:
                    {
                        currentCase = LanguageController.GetString("@goal");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleGoal();
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_GOAL2:
                    {
                        currentCase = LanguageController.GetString("@goal");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleGoal(false);
                        canBallMoving = false;
                    }
                    break;
                // Cancel-style timed tip in the home colour, for example "<home> <cancel goal>"
                // with "37'". Note the space separator here, where most other two-part labels use
                // a newline.
                case FootballCaseType.CASE_CGOAL1:
                    {
                        currentCase = string.Format("{0} {1}", LanguageController.GetString("@home"), LanguageController.GetString("@cancelGoal"));
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleCancelGoal();
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CGOAL2:
                    {
                        currentCase = string.Format("{0} {1}", LanguageController.GetString("@away"), LanguageController.GetString("@cancelGoal"));
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleCancelGoal(false);
                        canBallMoving = false;
                    }
                    break;
                // The home free-kick overlay is moved onto the home penalty point and shown,
                // labelled with the penalty text and minute.
                case FootballCaseType.CASE_PEN1:
                    {
                        currentCase = string.Format("{0} {1}", LanguageController.GetString("@home"), LanguageController.GetString("@penalty"));
                        currentTime = caseData.CaseMinutes.ToString();

                        HandlePenalty();
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_PEN2:
                    {
                        currentCase = string.Format("{0} {1}", LanguageController.GetString("@away"), LanguageController.GetString("@penalty"));
                        currentTime = caseData.CaseMinutes.ToString();
                        HandlePenalty(false);
                        canBallMoving = false;
                    }
                    break;
                // The handler's first argument (show) is always true in these card cases. Passing
                // false would only clear the displays.
                case FootballCaseType.CASE_RC1:
                    {
                        currentCase = LanguageController.GetString("@redCard");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleRedCard(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_RC2:
                    {
                        currentCase = LanguageController.GetString("@redCard");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleRedCard(true, false);
                        canBallMoving = false;
                    }
                    break;
                // Yellow card for the home side, using the same show/side pattern as the red card
                // above.
                case FootballCaseType.CASE_YC1:
                    {
                        currentCase = LanguageController.GetString("@yellowCard");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleYellowCard(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_YC2:
                    {
                        currentCase = LanguageController.GetString("@yellowCard");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleYellowCard(true, false);
                        canBallMoving = false;
                    }
                    break;
                // Plays the sob sound and shows a timed centred tip tinted for home. The SHG2
                // variant passes false for the away tint. No overlay or ball is involved.
                case FootballCaseType.CASE_SHG1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@SHG"));
                        currentTime = caseData.CaseMinutes.ToString();

                        PlaySobAudio();
                        ShowTipsInCenter(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_SHG2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@SHG"));
                        currentTime = caseData.CaseMinutes.ToString();

                        PlaySobAudio();
                        ShowTipsInCenter(false);
                        canBallMoving = false;
                    }
                    break;
                // Order matters here. ShowTipsInCenter tints tipsImage for home, and HandleSHB
                // then re-shows tipsWithTime without setting a colour, so the home tint survives.
                // HandleSHB also tweens the home moving ball to (356, -110).
                case FootballCaseType.CASE_SHB1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@SHB"));
                        currentTime = caseData.CaseMinutes.ToString();

                        PlaySobAudio();
                        ShowTipsInCenter(true);
                        HandleSHB();

                        canBallMoving = false;
                    }
                    break;
                // Away mirror: away tint, and the away moving ball tweens to (-356, -110).
                case FootballCaseType.CASE_SHB2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@SHB"));
                        currentTime = caseData.CaseMinutes.ToString();

                        PlaySobAudio();
                        ShowTipsInCenter(false);
                        HandleSHB(false);

                        canBallMoving = false;
                    }
                    break;
                // Same as SHG1 but with the SHW label: sob sound plus a timed centred tip, with no
                // overlay.
                case FootballCaseType.CASE_SHW1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@SHW"));
                        currentTime = caseData.CaseMinutes.ToString();

                        PlaySobAudio();
                        ShowTipsInCenter(true);

                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_SHW2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@SHW"));
                        currentTime = caseData.CaseMinutes.ToString();

                        PlaySobAudio();
                        ShowTipsInCenter(false);

                        canBallMoving = false;
                    }
                    break;
                // Home foul: a timed centred tip in the home colour, with no overlay and no sound.
                case FootballCaseType.CASE_F1:
                    {
                        currentCase = LanguageController.GetString("@foul");

                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@foul"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true);
                        canBallMoving = false;

                    }
                    break;
                case FootballCaseType.CASE_F2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@foul"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(false);
                        canBallMoving = false;
                    }
                    break;
                // HandleOffside(true) shows the home offside overlay; O2 passes false as its
                // second argument for the away overlay.
                case FootballCaseType.CASE_O1:
                    {
                        currentCase = LanguageController.GetString("@offside");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleOffside(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_O2:
                    {
                        currentCase = LanguageController.GetString("@offside");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleOffside(true, false);
                        canBallMoving = false;
                    }
                    break;
                // Kick-off by a team is shown as a timed centred tip only, with no sound. The
                // half-start kick-off events further down play audio instead.
                case FootballCaseType.CASE_KO1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@kickOf"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true);
                        canBallMoving = false;
                    }

                    break;
                case FootballCaseType.CASE_KO2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@kickOf"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(false);
                        canBallMoving = false;
                    }
                    break;
                // Shows the YCRC overlay with the localised "@2y1r" text, and the same text for
                // both sides.
                case FootballCaseType.CASE_YRC1:
                    {
                        currentCase = LanguageController.GetString("@2y1r");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleYCRC(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_YRC2:
                    {
                        currentCase = LanguageController.GetString("@2y1r");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleYCRC(true, false);
                        canBallMoving = false;
                    }
                    break;
                // The cancel family (CYC_RC, CRC, CYC, CPEN, CCR) all call
                // ShowTipsInCenter(isHome, true, true). This selects the timed cancel group
                // tipsWithTimeCancel, with tipsImageC tinted by side.
                case FootballCaseType.CASE_CYC_RC1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@cancel2Y1R"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CYC_RC2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@cancel2Y1R"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(false, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CRC1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@cancelRC"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CRC2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@cancelRC"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(false, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CYC1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@cancelYC"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CYC2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@cancelYC"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(false, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CPEN1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@cancelPEN"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CPEN2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@cancelPEN"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(false, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CCR1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@cancelCR"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true, true, true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_CCR2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@cancelCR"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(false, true, true);
                        canBallMoving = false;
                    }
                    break;
                // Sets HomeSAFE and opens the gate, but no display call is made here. The
                // coroutine later shows the bar labelled "@Safe" inside the HomeSAFE box.
                case FootballCaseType.CASE_SAFE1:
                    {
                        SetMatchState(MatchStatusType.HomeSAFE);
                        currentCase = LanguageController.GetString("@Safe");
                        currentTime = caseData.CaseMinutes.ToString();
                        canBallMoving = true;
                    }
                    break;
                case FootballCaseType.CASE_SAFE2:
                    {
                        SetMatchState(MatchStatusType.AwaySAFE);
                        currentCase = LanguageController.GetString("@Safe");
                        currentTime = caseData.CaseMinutes.ToString();
                        canBallMoving = true;
                    }
                    break;
                // Shares HomeDAT with CASE_DAT1, so the loop draws the same box, red bar and
                // "@dangerousAttacks" label. The text set here is not displayed by this case.
                case FootballCaseType.CASE_DANGER1:
                    {
                        SetMatchState(MatchStatusType.HomeDAT);
                        currentCase = LanguageController.GetString("@dangerAttack");
                        currentTime = caseData.CaseMinutes.ToString();
                        canBallMoving = true;
                    }
                    break;
                case FootballCaseType.CASE_DANGER2:
                    {
                        SetMatchState(MatchStatusType.AwayDAT);
                        currentCase = LanguageController.GetString("@dangerAttack");
                        currentTime = caseData.CaseMinutes.ToString();
                        canBallMoving = true;
                    }
                    break;
                // Home goal-kick overlay with time and text; the away variant passes false.
                case FootballCaseType.CASE_GK1:
                    {
                        currentCase = LanguageController.GetString("@goalKick");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleGoalKick();
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_GK2:
                    {
                        currentCase = LanguageController.GetString("@goalKick");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleGoalKick(false);
                        canBallMoving = false;
                    }
                    break;
                // HandleThrowIn(true) keeps isHome and isLeft at their default true, so it shows
                // homeThrowIn1. TI2 passes (true, false, false), which selects awayThrowIn2.
                case FootballCaseType.CASE_TI1:
                    {
                        currentCase = LanguageController.GetString("@throwIn");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleThrowIn(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_TI2:
                    {
                        currentCase = LanguageController.GetString("@throwIn");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleThrowIn(true, false, false);
                        canBallMoving = false;
                    }
                    break;
                // Substitution overlay for the home side, with time and text.
                case FootballCaseType.CASE_SUB1:
                    {
                        currentCase = LanguageController.GetString("@substitution");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleSubstitution(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_SUB2:
                    {
                        currentCase = LanguageController.GetString("@substitution");
                        currentTime = caseData.CaseMinutes.ToString();

                        HandleSubstitution(true, false);
                        canBallMoving = false;
                    }
                    break;
                // Home RPEN tip: a timed centred tip in the home colour. The MPEN cases below use
                // the same display with their own label.
                case FootballCaseType.CASE_RPEN1:
                    {
                        currentCase = LanguageController.GetString("@RPEN");

                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@RPEN"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_RPEN2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@RPEN"));
                        currentTime = caseData.CaseMinutes.ToString();
                        ShowTipsInCenter(false);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_MPEN1:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@home"), LanguageController.GetString("@MPEN"));
                        currentTime = caseData.CaseMinutes.ToString();

                        ShowTipsInCenter(true);
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_MPEN2:
                    {
                        currentCase = string.Format("{0}\n{1}", LanguageController.GetString("@away"), LanguageController.GetString("@MPEN"));
                        currentTime = caseData.CaseMinutes.ToString();
                        ShowTipsInCenter(false);
                        canBallMoving = false;
                    }
                    break;
                // Pre-match announcements show a plain tip with the label only: no minute, no
                // sound, and canBallMoving left as it was.
                case FootballCaseType.CASE_PlayersAreComingOut:
                    {
                        currentCase = LanguageController.GetString("@PlayersAreComingOut");
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_PlayersLinedUp:
                    {
                        currentCase = LanguageController.GetString("@PlayersLinedUp");
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_NationalAnthemSinging:
                    {
                        currentCase = LanguageController.GetString("@NationalAnthemSinging");
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_ShakeHands:
                    {
                        currentCase = LanguageController.GetString("@ShakeHands");
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_FlipCoin:
                    {
                        currentCase = LanguageController.GetString("@FlipCoin");
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_MinuteOfSilent:
                    {
                        currentCase = LanguageController.GetString("@MinuteOfSilent");
                        ShowSingleTips();
                    }
                    break;
                // Asks TradingManager for the game runner of currentMatchID, which is 0 if no
                // match has been set. It then whistles and shows the plain tip.
                case FootballCaseType.CASE_Start_RT1:
                    {
                        currentCase = LanguageController.GetString("@Start_RT1");
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayWhistleAudio();
                        ShowSingleTips();
                    }
                    break;
                // HandleHalfGameStop closes the gate and clears all displays before ShowSingleTips
                // shows the label. With the calls reversed, the reset would hide the tip that had
                // just been shown.
                case FootballCaseType.CASE_Stop_RT1:
                    {
                        currentCase = LanguageController.GetString("@Stop_RT1");
                        PlayWhistleAudio();
                        HandleHalfGameStop();
                        ShowSingleTips();

                        // The runner is requested again only when matchData still reports the
                        // first half of regular time. When matchData is null, an error is logged
                        // and no request is made.
                        if (matchData != null)
                        {
                            if (matchData.Stage == EventStage.EventStage_RegularTimeFirstHalf)
                            {
                                TradingManager.instance.RequestGetGameRunner(currentMatchID);
                            }
                        }
                        else
                        {
                            CustomDebug.DebugLogError("*** match data is null ***");
                        }
                    }
                    break;
                // While a slot game is running, the header page gets a notice of the form "<home>
                // <vs> <away>, <second half begins>", built from matchData's team names. The
                // runner request, whistle and tip follow in every case.
                case FootballCaseType.CASE_Start_RT2:
                    {
                        currentCase = LanguageController.GetString("@Start_RT2");

                        if (DRAROVOSlotMachineManager.instance.IsPlayingSlot)
                        {
                            var str = string.Format("{0} {1} {2}, {3}", matchData.HomeTeamName, LanguageController.GetString("@vsTxt"), matchData.AwayTeamName, LanguageController.GetString("@secondHalfBeginTxt"));

                            PageManager.instance.sendPageMessage("HeaderPage", "showGameStartNotice", str);
                        }

                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayWhistleAudio();
                        ShowSingleTips();
                    }
                    break;
                // Same stop pattern as Stop_RT1, with the runner request tied to the second half
                // of regular time.
                case FootballCaseType.CASE_Stop_RT2:
                    {
                        currentCase = LanguageController.GetString("@Stop_RT2");
                        PlayWhistleAudio();
                        HandleHalfGameStop();
                        ShowSingleTips();

                        if (matchData != null)
                        {
                            if (matchData.Stage == EventStage.EventStage_RegularTimeSecondHalf)
                            {
                                TradingManager.instance.RequestGetGameRunner(currentMatchID);
                            }
                        }
                        else
                        {
                            CustomDebug.DebugLogError("*** match data is null ***");
                        }
                    }
                    break;
                // Start of the first overtime half: runner request, whistle and plain tip.
                case FootballCaseType.CASE_Start_OT1:
                    {
                        currentCase = LanguageController.GetString("@Start_OT1");
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayWhistleAudio();
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_Stop_OT1:
                    {
                        currentCase = LanguageController.GetString("@Stop_OT1");
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayWhistleAudio();
                        HandleHalfGameStop();
                        ShowSingleTips();

                        if (matchData != null)
                        {
                            if (matchData.Stage == EventStage.EventStage_OverTimeFirstHalf)
                            {
                                TradingManager.instance.RequestGetGameRunner(currentMatchID);
                            }
                        }
                        else
                        {
                            CustomDebug.DebugLogError("*** match data is null ***");
                        }
                    }
                    break;
                case FootballCaseType.CASE_Start_OT2:
                    {
                        currentCase = LanguageController.GetString("@Start_OT2");
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayWhistleAudio();
                        ShowSingleTips();
                    }
                    break;
                // Stop pattern again, with the request tied to the second overtime half.
                case FootballCaseType.CASE_Stop_OT2:
                    {
                        currentCase = LanguageController.GetString("@Stop_OT2");
                        PlayWhistleAudio();
                        HandleHalfGameStop();
                        ShowSingleTips();

                        if (matchData != null)
                        {
                            if (matchData.Stage == EventStage.EventStage_OverTimeSecondHalf)
                            {
                                TradingManager.instance.RequestGetGameRunner(currentMatchID);
                            }
                        }
                        else
                        {
                            CustomDebug.DebugLogError("*** match data is null ***");
                        }
                    }
                    break;
                // Penalty shoot-out start: runner request, whistle and plain tip.
                case FootballCaseType.CASE_Start_PEN:
                    {
                        currentCase = LanguageController.GetString("@Start_PEN");
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayWhistleAudio();
                        ShowSingleTips();
                    }
                    break;
                // Unlike the other stops, the penalty stop makes no runner request, whatever the
                // stage.
                case FootballCaseType.CASE_Stop_PEN:
                    {
                        currentCase = LanguageController.GetString("@Stop_PEN");
                        PlayWhistleAudio();
                        HandleHalfGameStop();
                        ShowSingleTips();
                    }
                    break;
                // The team kick-off variants join the period label, the side label and the
                // kick-off label with spaces. They play the kick-off sound instead of the whistle.
                case FootballCaseType.CASE_Start_RT1_Team_1:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_RT1"), LanguageController.GetString("@home"), LanguageController.GetString("@kickOf"));
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();

                    }
                    break;
                case FootballCaseType.CASE_Start_RT1_Team_2:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_RT1"), LanguageController.GetString("@away"), LanguageController.GetString("@kickOf"));
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                // The second-half team variants also send the slot-game header notice, built the
                // same way as in Start_RT2.
                case FootballCaseType.CASE_Start_RT2_Team_1:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_RT2"), LanguageController.GetString("@home"), LanguageController.GetString("@kickOf"));

                        if (DRAROVOSlotMachineManager.instance.IsPlayingSlot)
                        {
                            var str = string.Format("{0} {1} {2}, {3}", matchData.HomeTeamName, LanguageController.GetString("@vsTxt"), matchData.AwayTeamName, LanguageController.GetString("@secondHalfBeginTxt"));

                            PageManager.instance.sendPageMessage("HeaderPage", "showGameStartNotice", str);
                        }

                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_Start_RT2_Team_2:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_RT2"), LanguageController.GetString("@away"), LanguageController.GetString("@kickOf"));

                        if (DRAROVOSlotMachineManager.instance.IsPlayingSlot)
                        {
                            var str = string.Format("{0} {1} {2}, {3}", matchData.HomeTeamName, LanguageController.GetString("@vsTxt"), matchData.AwayTeamName, LanguageController.GetString("@secondHalfBeginTxt"));

                            PageManager.instance.sendPageMessage("HeaderPage", "showGameStartNotice", str);
                        }

                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                // Overtime and penalty kick-off variants follow the same pattern without the
                // header notice.
                case FootballCaseType.CASE_Start_OT1_Team_1:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_OT1"), LanguageController.GetString("@home"), LanguageController.GetString("@kickOf"));
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_Start_OT1_Team_2:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_OT1"), LanguageController.GetString("@away"), LanguageController.GetString("@kickOf"));
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_Start_OT2_Team_1:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_OT2"), LanguageController.GetString("@home"), LanguageController.GetString("@kickOf"));
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_Start_OT2_Team_2:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_OT2"), LanguageController.GetString("@away"), LanguageController.GetString("@kickOf"));
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_Start_PEN_Team_1:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_PEN"), LanguageController.GetString("@home"), LanguageController.GetString("@kickOf"));
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_Start_PEN_Team_2:
                    {
                        currentCase = string.Format("{0} {1} {2}", LanguageController.GetString("@Start_PEN"), LanguageController.GetString("@away"), LanguageController.GetString("@kickOf"));
                        TradingManager.instance.RequestGetGameRunner(currentMatchID);
                        PlayGameKickOffAudio();
                        ShowSingleTips();
                    }
                    break;
                // Whistle, tip and the HandleStopGame reset. The runner is requested only when
                // matchData reports the second half of regular time or of overtime.
                case FootballCaseType.CASE_StopGame:
                    {
                        currentCase = LanguageController.GetString("@StopGame");
                        PlayWhistleAudio();
                        ShowSingleTips();
                        HandleStopGame();

                        if (matchData != null)
                        {
                            if (matchData.Stage == EventStage.EventStage_RegularTimeSecondHalf ||
                                matchData.Stage == EventStage.EventStage_OverTimeSecondHalf)
                            {
                                TradingManager.instance.RequestGetGameRunner(currentMatchID);
                            }
                        }
                        else
                        {
                            CustomDebug.DebugLogError("*** match data is null ***");
                        }
                    }
                    break;
                // Whistle and tip only; no state or gate change and no runner request.
                case FootballCaseType.CASE_StartOT:
                    {
                        currentCase = LanguageController.GetString("@StartOT");
                        PlayWhistleAudio();
                        ShowSingleTips();
                    }
                    break;
                // The following cases stop or pause play. StopOvertime, InjuryBreak and
                // GameSuspended close the gate so the wandering ball is hidden, while Restart
                // leaves the gate unchanged.
                case FootballCaseType.CASE_StopOvertime:
                    {
                        currentCase = LanguageController.GetString("@StopOvertime");
                        PlayWhistleAudio();
                        canBallMoving = false;
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_InjuryBreak:
                    {
                        currentCase = LanguageController.GetString("@InjuryBreak");
                        PlayWhistleAudio();
                        ShowSingleTips();
                        canBallMoving = false;
                    }
                    break;
                case FootballCaseType.CASE_GameAboutToStart:
                    {
                        currentCase = LanguageController.GetString("@GameAboutToStart");
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_Restart:
                    {
                        currentCase = LanguageController.GetString("@Restart");
                        PlayWhistleAudio();
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_GameSuspended:
                    {
                        currentCase = LanguageController.GetString("@GameSuspended");
                        PlayWhistleAudio();
                        ShowSingleTips();
                        canBallMoving = false;
                    }
                    break;
                // The game-clock start and stop events only show a plain tip.
                case FootballCaseType.CASE_StartGameClock:
                    {
                        currentCase = LanguageController.GetString("@StartGameClock");
                        ShowSingleTips();
                    }
                    break;
                case FootballCaseType.CASE_StopGameClock:
                    {
                        currentCase = LanguageController.GetString("@StopGameClock");
                        ShowSingleTips();
                    }
                    break;
                // AdjustGameClock and Missed only set currentCase; nothing is displayed by these
                // cases.
                case FootballCaseType.CASE_AdjustGameClock:
                    {
                        currentCase = LanguageController.GetString("@AdjustGameClock");
                    }
                    break;
                case FootballCaseType.CASE_Missed:
                    {
                        currentCase = LanguageController.GetString("@Missed");
                    }
                    break;
                case FootballCaseType.CASE_ExtraTime:
                    {
                        currentCase = LanguageController.GetString("@ExtraTime");
                        ShowSingleTips();
                    }
                    break;
                // No visible effect for a cancelled game.
                case FootballCaseType.CASE_GameCancelled:
                    {
                    }
                    break;
                // CaseDescription is parsed as JSON into BallPositionType. If parsing yields null,
                // a warning is logged and the method returns. Otherwise only the zone is logged
                // and the display is unchanged.
                case FootballCaseType.CASE_BallPosition:
                    {
                        positionType = CJsonConvert.DeserializeObject<BallPositionType>(caseData.CaseDescription);

                        if (positionType == null)
                        {
                            CustomDebug.DebugLogWarning("position type is null");
                            return;
                        }

                        CustomDebug.DebugLogWarning(string.Format("TAG: {0}", positionType.ZoneType));
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows a plain tip naming the current stage from matchData. A stage not listed in the
        /// switch leaves the display unchanged.
        /// </summary>
        public void ShowNoneMatchEventStatus()
        {
            if (matchData != null)
            {
                switch (matchData.Stage)
                {
                    case EventStage.EventStage_RegularTimeFirstHalf:
                        currentCase = LanguageController.GetString("@firstHalf");
                        ShowSingleTips();
                        break;
                    case EventStage.EventStage_RegularTimeSecondHalf:
                        currentCase = LanguageController.GetString("@secondHalf");
                        ShowSingleTips();
                        break;
                    case EventStage.EventStage_OverTimeFirstHalf:
                        currentCase = LanguageController.GetString("@extraTimefirstHalf");
                        ShowSingleTips();
                        break;
                    case EventStage.EventStage_OverTimeSecondHalf:
                        currentCase = LanguageController.GetString("@extraTimesecondHalf");
                        ShowSingleTips();
                        break;
                    case EventStage.EventStage_PenaltyShootout:
                        currentCase = LanguageController.GetString("@penaltyShootout");
                        ShowSingleTips();
                        break;
                }
            }
            else
            {
                CustomDebug.DebugLogError("[FootballSystemPage - ShowNoneMatchEventStatus] match data is not ready.");
            }
        }

        // 更新比赛数据信息
        public void UpdateMatchDataInfo(Match match)
        {
            matchData = match;
            // A null match resets the ID to 0, so any later runner requests use 0.
            currentMatchID = matchData == null ? 0L : matchData.MatchID;
        }

        /// <summary>
        /// true shows the normal balls and false the snow balls, for both sides at once.
        /// </summary>
        public void ChangeBallMaterial(bool normal)
        {
            homeNormalBall.SetActive(normal);
            awayNormalBall.SetActive(normal);
            homeSnowBall.SetActive(!normal);
            awaySnowBall.SetActive(!normal);
        }

        /// <summary>
        /// Hides every overlay and tip and destroys any goal instance. It leaves the gate,
        /// matchStatus and the loop flag untouched.
        /// </summary>
        public void ResetDisplayInfo()
        {
            ResetAnimations();
            ResetShowingTips();
        }

        /// <summary>
        /// Hides the balls and shows tipContent as a plain tip. canBallMoving is not changed, so if
        /// the gate is open, the next accepted loop position calls ResetShowingTips and brings the
        /// ball back.
        /// </summary>
        public void PauseBallMove(string tipContent)
        {
            HideAllMovingBalls();
            currentCase = tipContent;
            ShowSingleTips();
        }

        /// <summary>
        /// With status None, the coroutine's switch assigns nothing, so it keeps drawing from the
        /// previous bounds and ballStatusType while the gate is open.
        /// </summary>
        public void ResetMatchState()
        {
            SetMatchState(MatchStatusType.None);
        }

        /// <summary>
        /// Each call starts its own RefreshBallPosition loop, which runs until isMatchRunning is
        /// false. If the flag is already false, the coroutine ends at once.
        /// </summary>
        public void AnimBallMove()
        {
            StartCoroutine(RefreshBallPosition());
        }

        /// <summary>
        /// Closes the gate. The running loop then hides the balls and yields a frame on each pass.
        /// </summary>
        public void ResetBallMovingStatus()
        {
            canBallMoving = false;
        }

        /// <summary>
        /// Slides the container to x 0 or x -1000, keeping y 207 and z -10. A goal object that is
        /// already inactive is skipped, so calling with show true never reactivates one that an
        /// earlier call hid.
        /// </summary>
        public void ShowGoalAnim(bool show)
        {
            if (ballRootAnimRect != null)
            {
                if (show)
                {
                    ballRootAnimRect.anchoredPosition3D = new Vector3(0f, 207, -10f);
                }
                else
                {
                    ballRootAnimRect.anchoredPosition3D = new Vector3(-1000, 207, -10);
                }

                if (homeGoalAnimationObj != null)
                {
                    if (homeGoalAnimationObj.activeInHierarchy)
                    { 
                        homeGoalAnimationObj.SetActive(show);
                    }
                }

                if (awayGoalAnimationObj != null)
                {
                    if (awayGoalAnimationObj.activeInHierarchy)
                    {
                        awayGoalAnimationObj.SetActive(show);
                    }
                }
            }
        }

        #region update methods
        /// <summary>
        /// Must be true before AnimBallMove. Setting it to false ends every running loop at its
        /// next check.
        /// </summary>
        public void UpdateMatchRunningStatus(bool running)
        {
            isMatchRunning = running;
        }

        /// <summary>
        /// Resets all tips and overlays, then shows either the plain tip or, with cancelTips true,
        /// the plain cancel tip filled from currentCase.
        /// </summary>
        private void ShowSingleTips(bool cancelTips = false)
        {
            ResetShowingTips();
            ResetAnimations();

            if (!cancelTips)
            {
                tips.SetActive(true);
                tipsText.text = currentCase;
            }
            else
            {
                tipsCancel.SetActive(true);
                tipsCancelText.text = currentCase;
            }
        }

        /// <summary>
        /// Closes the gate and clears both tips and overlays. Callers show their own tip
        /// afterwards.
        /// </summary>
        private void HandleHalfGameStop()
        {
            canBallMoving = false;

            ResetShowingTips();
            ResetAnimations();
        }

        private void HandleStopGame()
        {
            canBallMoving = false;

            ResetShowingTips();
            ResetAnimations();
        }

        /// <summary>
        /// withTime selects the timed groups and cancelTips the cancel variant, and isHome picks
        /// the tint. For example, CYC2 calls (false, true, true): it shows tipsWithTimeCancel with
        /// awayTipsColor, "37'" for minute 37, and the cancel text.
        /// </summary>
        private void ShowTipsInCenter(bool isHome = true, bool withTime = true, bool cancelTips = false)
        {
            ResetShowingTips();
            ResetAnimations();

            if (withTime)
            {
                if (!cancelTips)
                {
                    tipsWithTime.SetActive(true);
                    if (isHome)
                    {
                        tipsImage.color = homeTipsColor;
                    }
                    else
                    {
                        tipsImage.color = awayTipsColor;
                    }

                    timeOfTips.text = currentTime + "'";
                    tipsWithTimeText.text = currentCase;
                }
                else
                {
                    tipsWithTimeCancel.SetActive(true);
                    if (isHome)
                    {
                        tipsImageC.color = homeTipsColor;
                    }
                    else
                    {
                        tipsImageC.color = awayTipsColor;
                    }

                    timeOfTipsCancel.text = currentTime + "'";
                    tipsWithTimeCancelText.text = currentCase;
                }
            }
            else
            {
                if (!cancelTips)
                {
                    tips.SetActive(true);
                    tipsText.text = currentCase;
                }
                else
                {
                    tipsCancel.SetActive(true);
                    tipsCancelText.text = currentCase;
                }
            }
        }

        /// <summary>
        /// Clears everything, then shows one of four corner objects: home left goes to
        /// homeCornerKick2, home right to homeCornerKick1, away left to awayCornerKick1, away right
        /// to awayCornerKick2. It writes only the minute label and plays the "match
        /// ball_bounce_effect2" state on the first Animator in that object's subtree, so each
        /// corner object needs one.
        /// </summary>
        private void HandleCornerKick(bool show, bool isHome = true, bool isLeft = true)
        {
            ResetAnimations();
            ResetShowingTips();
            Animator animator = null;

            if (show)
            {
                if (isHome)
                {
                    if (isLeft)
                    {
                        homeCornerKick2.SetActive(true);

                        this.getVar<Text>("HomeCornerKick2Time").text = currentTime + "'";
                        animator = homeCornerKick2.GetComponentInChildren<Animator>();
                        animator.Play("match ball_bounce_effect2");
                    }
                    else
                    {
                        homeCornerKick1.SetActive(true);

                        this.getVar<Text>("HomeCornerKick1Time").text = currentTime + "'";
                        animator = homeCornerKick1.GetComponentInChildren<Animator>();
                        animator.Play("match ball_bounce_effect2");
                    }
                }
                else
                {
                    if (isLeft)
                    {
                        awayCornerKick1.SetActive(true);

                        this.getVar<Text>("AwayCornerKick1Time").text = currentTime + "'";
                        animator = awayCornerKick1.GetComponentInChildren<Animator>();
                        animator.Play("match ball_bounce_effect2");
                    }
                    else
                    {
                        awayCornerKick2.SetActive(true);

                        this.getVar<Text>("AwayCornerKick2Time").text = currentTime + "'";
                        animator = awayCornerKick2.GetComponentInChildren<Animator>();
                        animator.Play("match ball_bounce_effect2");
                    }
                }
            }
        }

        private void HandleHomeCornerKick()
        {
            // Logs the minute, case type and zone before the zone switch.
            CustomDebug.DebugLogWarning(string.Format("POS: {0} - {1} - {2}", caseData.CaseMinutes, caseData.CaseType, caseData.ZoneType));

            // Home corners: every zone stays on the home side. CR_L uses one corner object, and
            // CR_R and the default case use the other.
            switch (caseData.ZoneType)
            {
                case FootballBallPositionZoneType.BallPosition_Zone_CR_L:
                    {
                        HandleCornerKick(true, true, true);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_CR_R:
                    {
                        HandleCornerKick(true, true, false);
                    }
                    break;
                default:
                    {
                        HandleCornerKick(true, true, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Every branch here passes isLeft true, so each away corner shows awayCornerKick1.
        /// </summary>
        private void HandleAwayCornerKick()
        {
            CustomDebug.DebugLogWarning(string.Format("POS: {0} - {1} - {2}", caseData.CaseMinutes, caseData.CaseType, caseData.ZoneType));

            switch (caseData.ZoneType)
            {
                case FootballBallPositionZoneType.BallPosition_Zone_CR_L:
                    {
                        HandleCornerKick(true, false, true);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_CR_R:
                    {
                        HandleCornerKick(true, false, true);
                    }
                    break;
                default:
                    {
                        HandleCornerKick(true, false, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// For zones FK1 to FK5, reads the named point from mBallPositionMap into both min and max,
        /// and sets the glowHomeFK rotation: -53 degrees for FK3L, 30 for FK3R and 0 otherwise. Any
        /// other zone keeps the point the caller wrote. The overlay is then placed at that point
        /// and shown.
        /// </summary>
        private void HandleHomeFreeKick()
        {
            CustomDebug.DebugLogWarning(string.Format("POS: {0} - {1} - {2}", caseData.CaseMinutes, caseData.CaseType, caseData.ZoneType));

            switch (caseData.ZoneType)
            {
                case FootballBallPositionZoneType.BallPosition_Zone_FK1:
                    {
                        minX = maxX = mBallPositionMap["HomeFK1"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["HomeFK1"].anchoredPosition.y;

                        getVarNode("glowHomeFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK2:
                    {
                        minX = maxX = mBallPositionMap["HomeFK2"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["HomeFK2"].anchoredPosition.y;

                        getVarNode("glowHomeFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK3L:
                    {
                        minX = maxX = mBallPositionMap["HomeFK3L"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["HomeFK3L"].anchoredPosition.y;

                        getVarNode("glowHomeFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, -53f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK3R:
                    {
                        minX = maxX = mBallPositionMap["HomeFK3R"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["HomeFK3R"].anchoredPosition.y;

                        getVarNode("glowHomeFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 30f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK4:
                    {
                        minX = maxX = mBallPositionMap["HomeFK4"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["HomeFK4"].anchoredPosition.y;

                        getVarNode("glowHomeFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK5:
                    {
                        minX = maxX = mBallPositionMap["HomeFK5"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["HomeFK5"].anchoredPosition.y;

                        getVarNode("glowHomeFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    break;
            }

            // min and max are equal after every branch, so (minX, minY) is the single chosen
            // point.
            getVarNode("HomeFreeKick").GetComponent<RectTransform>().anchoredPosition = new Vector2(minX, minY);

            HandleFreeKick(true);
        }

        /// <summary>
        /// Away mirror of HandleHomeFreeKick, with the "Away…" keys of mBallPositionMap and the
        /// glowAwayFK node.
        /// </summary>
        private void HandleAwayFreeKick()
        {
            CustomDebug.DebugLogWarning(string.Format("POS: {0} - {1} - {2}", caseData.CaseMinutes, caseData.CaseType, caseData.ZoneType));

            switch (caseData.ZoneType)
            {
                case FootballBallPositionZoneType.BallPosition_Zone_FK1:
                    {
                        minX = maxX = mBallPositionMap["AwayFK1"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["AwayFK1"].anchoredPosition.y;

                        getVarNode("glowAwayFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK2:
                    {
                        minX = maxX = mBallPositionMap["AwayFK2"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["AwayFK2"].anchoredPosition.y;

                        getVarNode("glowAwayFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK3L:
                    {
                        minX = maxX = mBallPositionMap["AwayFK3L"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["AwayFK3L"].anchoredPosition.y;

                        getVarNode("glowAwayFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, -53f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK3R:
                    {
                        minX = maxX = mBallPositionMap["AwayFK3R"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["AwayFK3R"].anchoredPosition.y;

                        getVarNode("glowAwayFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 30f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK4:
                    {
                        minX = maxX = mBallPositionMap["AwayFK4"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["AwayFK4"].anchoredPosition.y;

                        getVarNode("glowAwayFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    break;
                case FootballBallPositionZoneType.BallPosition_Zone_FK5:
                    {
                        minX = maxX = mBallPositionMap["AwayFK5"].anchoredPosition.x;
                        minY = maxY = mBallPositionMap["AwayFK5"].anchoredPosition.y;

                        getVarNode("glowAwayFK").GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
                    }
                    break;
            }

            getVarNode("AwayFreeKick").GetComponent<RectTransform>().anchoredPosition = new Vector2(minX, minY);

            HandleFreeKick(true, false);
        }

        /// <summary>
        /// With show false, this only clears the displays. With show true, one side's overlay is
        /// activated and filled, and the other's is explicitly deactivated.
        /// </summary>
        private void HandleDangerousFreeKick(bool show, bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (show)
            {
                if (isHome)
                {
                    homeDangerousFreeKick.SetActive(true);
                    this.getVar<Text>("TimeOfHomeDFK").text = currentTime + "'";
                    this.getVar<Text>("HomeDFKText").text = currentCase;
                    awayDangerousFreeKick.SetActive(false);
                }
                else
                {
                    homeDangerousFreeKick.SetActive(false);
                    awayDangerousFreeKick.SetActive(true);
                    this.getVar<Text>("TimeOfAwayDFK").text = currentTime + "'";
                    this.getVar<Text>("AwayDFKText").text = currentCase;
                }
            }
        }

        /// <summary>
        /// Same side-toggle pattern as the other per-team handlers, but with no show argument; the
        /// overlay is always shown.
        /// </summary>
        private void HandleGoalKick(bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (isHome)
            {
                homeGoalKick.SetActive(true);
                this.getVar<Text>("TimeOfHomeGK").text = currentTime + "'";
                this.getVar<Text>("HomeGKText").text = currentCase;
                awayGoalKick.SetActive(false);
            }
            else
            {
                homeGoalKick.SetActive(false);
                awayGoalKick.SetActive(true);
                this.getVar<Text>("TimeOfAwayGK").text = currentTime + "'";
                this.getVar<Text>("AwayGKText").text = currentCase;
            }
        }

        /// <summary>
        /// Does not move the overlay. Callers set its anchoredPosition first, and since
        /// ResetAnimations only deactivates it, that position is kept.
        /// </summary>
        private void HandleFreeKick(bool show, bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (show)
            {
                if (isHome)
                {
                    homeFreeKick.SetActive(true);
                    this.getVar<Text>("TimeOfHomeFK").text = currentTime + "'";
                    this.getVar<Text>("HomeFKText").text = currentCase;
                    awayFreeKick.SetActive(false);
                }
                else
                {
                    homeFreeKick.SetActive(false);
                    awayFreeKick.SetActive(true);
                    this.getVar<Text>("TimeOfAwayFK").text = currentTime + "'";
                    this.getVar<Text>("AwayFKText").text = currentCase;
                }
            }
        }

        /// <summary>
        /// Shows the timed tip without touching tipsImage.color, so the tint comes from whatever
        /// ran before. UpdateMatchStatusByCase calls ShowTipsInCenter just before for this reason.
        /// The chosen moving ball is then tweened over 0.5 s to a fixed point.
        /// </summary>
        private void HandleSHB(bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            tipsWithTime.SetActive(true);
            timeOfTips.text = currentTime + "'";
            tipsWithTimeText.text = currentCase;

            if (isHome)
            {
                var newBallPosition = new Vector2(356f, -110f);
                homeMovingBall.SetActive(true);
                // The tween starts from where the ball currently is. ResetAnimations above has
                // already completed any earlier tween on it, so that earlier tween has landed at
                // its end point.
                homeMovingBall.GetComponent<RectTransform>().DOAnchorPos(newBallPosition, 0.5f).OnComplete(
                    () =>
                    {
                        homeMovingBall.SetActive(true);
                    }).WaitForCompletion();
            }
            else
            {
                var newBallPosition = new Vector2(-356f, -110f);
                awayMovingBall.SetActive(true);
                awayMovingBall.GetComponent<RectTransform>().DOAnchorPos(newBallPosition, 0.5f).OnComplete(
                    () =>
                    {
                        awayMovingBall.SetActive(true);
                    }).WaitForCompletion();
            }
        }

        /// <summary>
        /// isLeft selects object 1 and false selects object 2, for either side. Only the selected
        /// object is activated; the rest stay hidden from the reset.
        /// </summary>
        private void HandleThrowIn(bool show, bool isHome = true, bool isLeft = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (show)
            {
                if (isHome)
                {
                    if (isLeft)
                    {
                        homeThrowIn1.SetActive(true);
                        this.getVar<Text>("TimeOfHomeThrowIn1").text = currentTime + "'";
                        this.getVar<Text>("HomeThrowIn1Text").text = currentCase;
                    }
                    else
                    {
                        homeThrowIn2.SetActive(true);
                        this.getVar<Text>("TimeOfHomeThrowIn2").text = currentTime + "'";
                        this.getVar<Text>("HomeThrowIn2Text").text = currentCase;
                    }
                }
                else
                {
                    if (isLeft)
                    {
                        awayThrowIn1.SetActive(true);
                        this.getVar<Text>("TimeOfAwayThrowIn1").text = currentTime + "'";
                        this.getVar<Text>("AwayThrowIn1Text").text = currentCase;
                    }
                    else
                    {
                        awayThrowIn2.SetActive(true);
                        this.getVar<Text>("TimeOfAwayThrowIn2").text = currentTime + "'";
                        this.getVar<Text>("AwayThrowIn2Text").text = currentCase;
                    }
                }
            }
        }

        /// <summary>
        /// Plays the goal sound before the reset. It then loads the prefab from the asset bundle,
        /// falling back to loadPrefab, clones it under the container, makes sure the clone has a
        /// RectTransform, places it at (0, -212, 0) and shows it.
        /// </summary>
        private void HandleGoal(bool isHome = true)
        {
            AudioController.Instance.SoundPlay("goal", 0.8f, false);

            ResetAnimations();
            ResetShowingTips();

            // load animation prefab
            if (isHome)
            {
                // Falls back to loadPrefab when the asset-bundle load returns null.
                var goalObj = PrefabResManager.instance.loadPrefabFromAB("HomeGoal");

                if (goalObj == null)
                {
                    goalObj = PrefabResManager.instance.loadPrefab("HomeGoal");
                }

                if (goalObj == null)
                {
                    CustomDebug.DebugLogError("Cannot find prefab of HomeGoal");
                }

                // Passing false keeps the prefab's local transform values relative to the new
                // parent, so the anchored position set below applies in container space.
                homeGoalAnimationObj = GameObject.Instantiate(goalObj, getContainer().transform, false) as GameObject;
                var animRectTransform = homeGoalAnimationObj.GetComponent<RectTransform>();

                if (animRectTransform == null)
                {
                    animRectTransform = homeGoalAnimationObj.AddComponent<RectTransform>();
                }

                animRectTransform.anchoredPosition3D = new Vector3(0, -212, 0);
                homeGoalAnimationObj.SetActive(true);
            }
            else
            {
                var goalObj = PrefabResManager.instance.loadPrefabFromAB("AwayGoal");

                if (goalObj == null)
                {
                    goalObj = PrefabResManager.instance.loadPrefab("AwayGoal");
                }

                if (goalObj == null)
                {
                    CustomDebug.DebugLogError("Cannot find prefab of AwayGoal");
                }

                awayGoalAnimationObj = GameObject.Instantiate(goalObj, getContainer().transform, false) as GameObject;
                var animRectTransform = awayGoalAnimationObj.GetComponent<RectTransform>();

                if (animRectTransform == null)
                {
                    animRectTransform = awayGoalAnimationObj.AddComponent<RectTransform>();
                }

                animRectTransform.anchoredPosition3D = new Vector3(0, -212, 0);
                awayGoalAnimationObj.SetActive(true);
            }
        }

        /// <summary>
        /// ShowTipsInCenter resets again on its own, leaving only the timed cancel tip in the
        /// side's colour.
        /// </summary>
        private void HandleCancelGoal(bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            ShowTipsInCenter(isHome, true, true);
        }

        /// <summary>
        /// Copies the penalty point onto the free-kick overlay, then shows it as a free kick. Later
        /// free-kick events write their own position, so nothing is restored here.
        /// </summary>
        private void HandlePenalty(bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (isHome)
            {
                homeFreeKick.GetComponent<RectTransform>().anchoredPosition = homePenaltyPoint.GetComponent<RectTransform>().anchoredPosition;
            }
            else
            {
                awayFreeKick.GetComponent<RectTransform>().anchoredPosition = awayPenaltyPoint.GetComponent<RectTransform>().anchoredPosition;
            }

            HandleFreeKick(true, isHome);
        }

        /// <summary>
        /// Yellow card overlay, with time and text for the chosen side.
        /// </summary>
        private void HandleYellowCard(bool show, bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (show)
            {
                if (isHome)
                {
                    homeYC.SetActive(true);
                    this.getVar<Text>("TimeOfHomeYC").text = currentTime + "'";
                    this.getVar<Text>("HomeYCText").text = currentCase;
                    awayYC.SetActive(false);
                }
                else
                {
                    homeYC.SetActive(false);
                    awayYC.SetActive(true);
                    this.getVar<Text>("TimeOfAwayYC").text = currentTime + "'";
                    this.getVar<Text>("AwayYCText").text = currentCase;
                }
            }
        }

        private void HandleRedCard(bool show, bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (show)
            {
                if (isHome)
                {
                    homeRC.SetActive(true);
                    this.getVar<Text>("TimeOfHomeRC").text = currentTime + "'";
                    this.getVar<Text>("HomeRCText").text = currentCase;
                    awayRC.SetActive(false);
                }
                else
                {
                    homeRC.SetActive(false);
                    awayRC.SetActive(true);
                    this.getVar<Text>("TimeOfAwayRC").text = currentTime + "'";
                    this.getVar<Text>("AwayRCText").text = currentCase;
                }
            }
        }

        /// <summary>
        /// Shows the YCRC overlay for the chosen side, with time and text.
        /// </summary>
        private void HandleYCRC(bool show, bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (show)
            {
                if (isHome)
                {
                    homeYCRC.SetActive(true);
                    this.getVar<Text>("TimeOfHomeYCRC").text = currentTime + "'";
                    this.getVar<Text>("HomeYCRCText").text = currentCase;
                    awayYCRC.SetActive(false);
                }
                else
                {
                    homeYCRC.SetActive(false);
                    awayYCRC.SetActive(true);
                    this.getVar<Text>("TimeOfAwayYCRC").text = currentTime + "'";
                    this.getVar<Text>("AwayYCRCText").text = currentCase;
                }
            }
        }

        /// <summary>
        /// Substitution overlay, using the same side-toggle pattern.
        /// </summary>
        private void HandleSubstitution(bool show, bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (show)
            {
                if (isHome)
                {
                    homeSubstitute.SetActive(true);
                    this.getVar<Text>("TimeOfHomeSubstitute").text = currentTime + "'";
                    this.getVar<Text>("HomeSubText").text = currentCase;
                    awaySubstitute.SetActive(false);
                }
                else
                {
                    homeSubstitute.SetActive(false);
                    awaySubstitute.SetActive(true);
                    this.getVar<Text>("TimeOfAwaySubstitute").text = currentTime + "'";
                    this.getVar<Text>("AwaySubText").text = currentCase;
                }
            }
        }

        /// <summary>
        /// Offside overlay, using the same side-toggle pattern.
        /// </summary>
        private void HandleOffside(bool show, bool isHome = true)
        {
            ResetAnimations();
            ResetShowingTips();

            if (show)
            {
                if (isHome)
                {
                    homeOffside.SetActive(true);
                    this.getVar<Text>("TimeOfHomeOffside").text = currentTime + "'";
                    this.getVar<Text>("HomeOffsideText").text = currentCase;
                    awayOffside.SetActive(false);
                }
                else
                {
                    homeOffside.SetActive(false);
                    awayOffside.SetActive(true);
                    this.getVar<Text>("TimeOfAwayOffside").text = currentTime + "'";
                    this.getVar<Text>("AwayOffsideText").text = currentCase;
                }
            }
        }

        /// <summary>
        /// The null checks let this run before onEnter has bound the nodes; in that case the
        /// unbound tips are skipped.
        /// </summary>
        private void ResetShowingTips()
        {
            if (tips != null)
            {
                tips.SetActive(false);
            }

            if (tipsCancel != null)
            {
                tipsCancel.SetActive(false);
            }

            if (tipsWithTime != null)
            {
                tipsWithTime.SetActive(false);
            }

            if (tipsWithTimeCancel != null)
            {
                tipsWithTimeCancel.SetActive(false);
            }
        }

        /// <summary>
        /// Hides every overlay and attack bar, destroys the goal instances, and completes then
        /// hides both moving balls. It does not touch the tips.
        /// </summary>
        private void ResetAnimations()
        {
            if (homeAttack != null)
            {
                homeAttack.SetActive(false);
            }

            if (awayAttack != null)
            {
                awayAttack.SetActive(false);
            }

            if (homeThrowIn1 != null)
            {
                homeThrowIn1.SetActive(false);
            }

            if (homeThrowIn2 != null)
            {
                homeThrowIn2.SetActive(false);
            }

            if (awayThrowIn1 != null)
            {
                awayThrowIn1.SetActive(false);
            }

            if (awayThrowIn2 != null)
            {
                awayThrowIn2.SetActive(false);
            }

            if (homeFreeKick != null)
            {
                homeFreeKick.SetActive(false);
            }

            if (awayFreeKick != null)
            {
                awayFreeKick.SetActive(false);
            }

            if (homeGoalKick != null)
            {
                homeGoalKick.SetActive(false);
            }

            if (awayGoalKick != null)
            {
                awayGoalKick.SetActive(false);
            }

            if (homeRC != null)
            {
                homeRC.SetActive(false);
            }

            if (awayRC != null)
            {
                awayRC.SetActive(false);
            }

            if (homeYC != null)
            {
                homeYC.SetActive(false);
            }

            if (awayYC != null)
            {
                awayYC.SetActive(false);
            }

            if (homeSubstitute != null)
            {
                homeSubstitute.SetActive(false);
            }

            if (awaySubstitute != null)
            {
                awaySubstitute.SetActive(false);
            }

            if (homeYCRC != null)
            {
                homeYCRC.SetActive(false);
            }

            if (awayYCRC != null)
            {
                awayYCRC.SetActive(false);
            }

            if (homeOffside != null)
            {
                homeOffside.SetActive(false);
            }

            if (awayOffside != null)
            {
                awayOffside.SetActive(false);
            }

            if (homeDangerousFreeKick != null)
            {
                homeDangerousFreeKick.SetActive(false);
            }

            if (awayDangerousFreeKick != null)
            {
                awayDangerousFreeKick.SetActive(false);
            }

            if (homeCornerKick1 != null)
            {
                homeCornerKick1.SetActive(false);
            }

            if (homeCornerKick2 != null)
            {
                homeCornerKick2.SetActive(false);
            }

            if (awayCornerKick1 != null)
            {
                awayCornerKick1.SetActive(false);
            }

            if (awayCornerKick2 != null)
            {
                awayCornerKick2.SetActive(false);
            }

            // Destroy takes effect at the end of the frame and the field keeps the reference.
            // Unity's overloaded equality then reports it as null, so later null checks skip it.
            if (homeGoalAnimationObj != null)
            {
                GameObject.Destroy(homeGoalAnimationObj);
            }

            if (awayGoalAnimationObj != null)
            {
                GameObject.Destroy(awayGoalAnimationObj);
            }

            if (homeMovingBall != null)
            {
                // DOComplete jumps any running tween on the ball straight to its end, so the next
                // tween starts from that landed point.
                homeMovingBall.GetComponent<RectTransform>().DOComplete();
                homeMovingBall.SetActive(false);
            }

            if (awayMovingBall != null)
            {
                awayMovingBall.GetComponent<RectTransform>().DOComplete();
                awayMovingBall.SetActive(false);
            }
        }

        /// <summary>
        /// The parameter shadows the field, hence the this qualifier.
        /// </summary>
        private void SetMatchState(MatchStatusType matchStatus)
        {
            this.matchStatus = matchStatus;
        }

        /// <summary>
        /// Closing the gate and clearing the loop flag is enough to stop any running
        /// RefreshBallPosition at its next check.
        /// </summary>
        private void ResetData()
        {
            canBallMoving = false;
            isMatchRunning = false;
        }
        #endregion update methods

        #region encapsulated methods
        IEnumerator RefreshBallPosition()
        {
            while (isMatchRunning)
            {
                if (canBallMoving)
                {
                    switch (mMatchStatus)
                    {
                        // Assigns nothing, so the bounds and ballStatusType from the previous
                        // pass, or those written by the free-kick handlers, remain in use.
                        case MatchStatusType.None:
                            {
                            }
                            break;
                        case MatchStatusType.HomeSAFE:
                            {
                                minX = -220;
                                maxX = -15;
                                minY = -130;
                                maxY = -20;
                                ballStatusType = BallStatusType.HOMESAFE;
                            }
                            break;
                        case MatchStatusType.HomeAT:
                            {
                                minX = 10;
                                maxX = 140;
                                minY = -130;
                                maxY = -20;
                                ballStatusType = BallStatusType.HOMEAT;
                            }
                            break;
                        case MatchStatusType.HomeDAT:
                            {
                                minX = 165;
                                maxX = 230;
                                minY = -120;
                                maxY = -22;
                                ballStatusType = BallStatusType.HOMEDAT;
                            }
                            break;
                        case MatchStatusType.AwayAT:
                            {
                                minX = -132;
                                maxX = -13;
                                minY = -136;
                                maxY = -8;
                                ballStatusType = BallStatusType.AWAYAT;
                            }
                            break;
                        case MatchStatusType.AwayDAT:
                            {
                                minX = -210;
                                maxX = -170;
                                minY = -120;
                                maxY = -30;
                                ballStatusType = BallStatusType.AWAYDAT;
                            }
                            break;
                        case MatchStatusType.AwaySAFE:
                            {
                                minX = 15;
                                maxX = 200;
                                minY = -130;
                                maxY = -12;
                                ballStatusType = BallStatusType.AWAYSAFE;
                            }
                            break;
                        // Fixed-point statuses read one named point into both min and max and set
                        // NONE. The mask refresh then hides the bars and balls rather than showing
                        // them there.
                        case MatchStatusType.HomeFK1:
                            {
                                minX = maxX = mBallPositionMap["HomeFK1"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["HomeFK1"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.AwayFK1:
                            {
                                minX = maxX = mBallPositionMap["AwayFK1"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["AwayFK1"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.HomeFK2:
                            {
                                minX = maxX = mBallPositionMap["HomeFK2"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["HomeFK2"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.AwayFK2:
                            {
                                minX = maxX = mBallPositionMap["AwayFK2"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["AwayFK2"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.HomeFK3L:
                            {
                                minX = maxX = mBallPositionMap["HomeFK3L"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["HomeFK3L"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.AwayFK3L:
                            {
                                minX = maxX = mBallPositionMap["AwayFK3L"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["AwayFK3L"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.HomeFK3R:
                            {
                                minX = maxX = mBallPositionMap["HomeFK3R"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["HomeFK3R"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.AwayFK3R:
                            {
                                minX = maxX = mBallPositionMap["AwayFK3R"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["AwayFK3R"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.HomeFK4:
                            {
                                minX = maxX = mBallPositionMap["HomeFK4"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["HomeFK4"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.AwayFK4:
                            {
                                minX = maxX = mBallPositionMap["AwayFK4"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["AwayFK4"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.HomeFK5:
                            {
                                minX = maxX = mBallPositionMap["HomeFK5"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["HomeFK5"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.AwayFK5:
                            {
                                minX = maxX = mBallPositionMap["AwayFK5"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["AwayFK5"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.HomeCR_L:
                            {
                                minX = maxX = mBallPositionMap["HomeCR_L"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["HomeCR_L"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.AwayCR_L:
                            {
                                minX = maxX = mBallPositionMap["AwayCR_L"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["AwayCR_L"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.HomeCR_R:
                            {
                                minX = maxX = mBallPositionMap["HomeCR_R"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["HomeCR_R"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                        case MatchStatusType.AwayCR_R:
                            {
                                minX = maxX = mBallPositionMap["AwayCR_R"].anchoredPosition.x;
                                minY = maxY = mBallPositionMap["AwayCR_R"].anchoredPosition.y;
                                ballStatusType = BallStatusType.NONE;
                            }
                            break;
                    }

                    // Random.Range with float arguments includes both ends. When min equals max it
                    // returns that value exactly, as in the fixed-point statuses.
                    ballPosition = new Vector2(UnityEngine.Random.Range(minX, maxX), UnityEngine.Random.Range(minY, maxY));

                    // Points rejected by the quadrangle test are discarded and the ball is hidden;
                    // a new point is drawn on the next frame.
                    bool isPointInArea = common.pInQuadrangle(BorderPos[0], BorderPos[1], BorderPos[2], BorderPos[3], ballPosition);

                    if (isPointInArea && canBallMoving)
                    {
                        RefreshBackgroundMask();
                        
                        // The ball and bar tweens take 1 s each, so every accepted position is
                        // held for roughly another second before the next draw.
                        yield return new WaitForSeconds(2f);
                    }
                    else
                    {
                        HideAllMovingBalls();
                        
                        // A single-frame yield keeps rejected draws from blocking the main thread
                        // while looping.
                        yield return null;
                    }

                }
                else
                {
                    HideAllMovingBalls();
                    // With the gate closed, the balls are hidden and the loop checks again next
                    // frame.
                    yield return null;
                }
            }
        }

        /// <summary>
        /// is home, active
        /// </summary>
        /// <param name="home"></param>
        /// <param name="active"></param>
        private void SetAttackActive(bool home, bool active)
        {
            if (home)
            {
                if (homeAttack != null)
                {
                    homeAttack.SetActive(active);
                }
            }
            else
            {
                if (awayAttack != null)
                {
                    awayAttack.SetActive(active);
                }
            }
        }

        /// <summary>
        /// is home
        /// </summary>
        /// <param name="home"></param>
        /// <param name="text"></param>
        private void SetAttackText(bool home, string text)
        {
            if (home)
            {
                if (homeAttackTxt != null)
                {
                    homeAttackTxt.text = text;
                }
            }
            else
            {
                if (awayAttackTxt != null)
                {
                    awayAttackTxt.text = text;
                }
            }
        }

        /// <summary>
        /// set moving ball
        /// </summary>
        /// <param name="home"></param>
        private void SetMovingBall(bool home)
        {
            // Activates one side's ball and tweens it over 1 s from its current spot to
            // ballPosition, then hides the other side's ball. The caller's ResetAnimations has
            // already completed earlier tweens, so the start point is the last target.
            if (home)
            {
                if (homeMovingBall != null)
                {
                    homeMovingBall.SetActive(true);
                    homeMovingBallRect.DOAnchorPos(ballPosition, 1f);
                }

                if (awayMovingBall != null)
                {
                    awayMovingBall.SetActive(false);
                }
            }
            else
            {
                if (awayMovingBall != null)
                {
                    awayMovingBall.SetActive(true);
                    awayMovingBallRect.DOAnchorPos(ballPosition, 1f);
                }

                if (homeMovingBall != null)
                {
                    homeMovingBall.SetActive(false);
                }
            }
        }

        /// <summary>
        /// set the speed and time of bar animation
        /// </summary>
        /// <param name="home"></param>
        private void SetAttackBar(bool home)
        {
            // Width grows with the ball's x for home and shrinks with it for away, never below
            // 230, and the same value drives both bar and glow over 1 s with linear easing.
            if (home)
            {
                // Home example: x 80 gives 330 + 80 = 410. x -150 gives 180, which is below the
                // floor, so the width is 230.
                attackBarWidth = 330f + ballPosition.x > minAttackBarWidth ? 330f + ballPosition.x : minAttackBarWidth;

                if (homeAttackRect != null)
                {
                    homeAttackRect.DOSizeDelta(new Vector2(attackBarWidth, 47f), 1f).SetEase(Ease.Linear);
                }

                if (glowHomeAttackRect != null)
                {
                    glowHomeAttackRect.DOSizeDelta(new Vector2(attackBarWidth, 46f), 1f).SetEase(Ease.Linear);
                }
            }
            else
            {
                // Away example: x -132 gives 330 + 132 = 462. x 15 gives 315. x 150 gives 180, so
                // the width is 230.
                attackBarWidth = 330f - ballPosition.x > minAttackBarWidth ? 330f - ballPosition.x : minAttackBarWidth;

                if (awayAttackRect != null)
                {
                    awayAttackRect.DOSizeDelta(new Vector2(attackBarWidth, 47f), 1f).SetEase(Ease.Linear).WaitForCompletion();
                }

                if (glowAwatyAttackRect != null)
                {
                    glowAwatyAttackRect.DOSizeDelta(new Vector2(attackBarWidth, 46f), 1f).SetEase(Ease.Linear);
                }
            }
        }

        /// <summary>
        /// set the color of bar, orange or blue
        /// </summary>
        /// <param name="home"></param>
        /// <param name="barColor"></param>
        private void SetAttackBarColor(bool home, Color barColor)
        {
            // Only the chosen side's image is tinted; the other side's colour is left as it was.
            if (home)
            {
                if (homeAttackImg != null)
                {
                    homeAttackImg.color = barColor;
                }
            }
            else
            {
                if (awayAttackImg != null)
                {
                    awayAttackImg.color = barColor;
                }
            }
        }

        /// <summary>
        /// refresh the color and staus of background mask
        /// </summary>
        private void RefreshBackgroundMask()
        {
            // Starts from a clean slate, since the resets hide both bars, both balls and all tips.
            // It then reactivates one side according to ballStatusType: SAFE uses "@Safe", AT
            // "@attack" and DAT "@dangerousAttacks", with the DAT states using the red colours.
            // NONE leaves everything hidden.
            ResetShowingTips();
            ResetAnimations();

            switch (ballStatusType)
            {
                case BallStatusType.NONE:
                    {
                        SetAttackActive(true, false);
                        SetAttackActive(false, false);

                        if (homeMovingBall != null)
                        {
                            homeMovingBall.SetActive(false);
                        }

                        if (awayMovingBall != null)
                        {
                            awayMovingBall.SetActive(false);
                        }
                    }
                    break;
                case BallStatusType.HOMESAFE:
                    {
                        SetAttackActive(true, true);
                        SetAttackActive(false, false);

                        SetAttackText(true, LanguageController.GetString("@Safe"));
                        SetMovingBall(true);
                        SetAttackBar(true);
                        SetAttackBarColor(true, homeAttackColor);
                    }
                    break;
                case BallStatusType.HOMEAT:
                    {
                        SetAttackActive(true, true);
                        SetAttackActive(false, false);

                        SetAttackText(true, LanguageController.GetString("@attack"));
                        SetMovingBall(true);
                        SetAttackBar(true);
                        SetAttackBarColor(true, homeAttackColor);
                    }
                    break;
                case BallStatusType.HOMEDAT:
                    {
                        SetAttackActive(true, true);
                        SetAttackActive(false, false);

                        SetAttackText(true, LanguageController.GetString("@dangerousAttacks"));
                        SetMovingBall(true);
                        SetAttackBar(true);
                        SetAttackBarColor(true, homeDATColor);
                    }
                    break;
                case BallStatusType.AWAYSAFE:
                    {
                        SetAttackActive(false, true);
                        SetAttackActive(true, false);

                        SetAttackText(false, LanguageController.GetString("@Safe"));
                        SetMovingBall(false);
                        SetAttackBar(false);
                        SetAttackBarColor(false, awayAttackColor);
                    }
                    break;
                case BallStatusType.AWAYAT:
                    {
                        SetAttackActive(false, true);
                        SetAttackActive(true, false);

                        SetAttackText(false, LanguageController.GetString("@attack"));
                        SetMovingBall(false);
                        SetAttackBar(false);
                        SetAttackBarColor(false, awayAttackColor);
                    }
                    break;
                case BallStatusType.AWAYDAT:
                    {
                        SetAttackActive(false, true);
                        SetAttackActive(true, false);

                        SetAttackText(false, LanguageController.GetString("@dangerousAttacks"));
                        SetMovingBall(false);
                        SetAttackBar(false);
                        SetAttackBarColor(false, awayDATColor);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only balls that are active in the hierarchy are touched. Their tweens are completed
        /// before hiding, so each one's position is the final target of its last move.
        /// </summary>
        private void HideAllMovingBalls()
        {
            if (homeMovingBall != null && homeMovingBall.activeInHierarchy)
            {
                homeMovingBall.GetComponent<RectTransform>().DOComplete();
                homeMovingBall.SetActive(false);
            }

            if (awayMovingBall != null && awayMovingBall.activeInHierarchy)
            {
                awayMovingBall.GetComponent<RectTransform>().DOComplete();
                awayMovingBall.SetActive(false);
            }
        }

        /// <summary>
        /// Whistle used for period starts, stops and interruptions. All three sound helpers pass
        /// the same 0.8 value and false flag to SoundPlay.
        /// </summary>
        private void PlayWhistleAudio()
        {
            AudioController.Instance.SoundPlay("gameStartOrEnd", 0.8f, false);
        }

        /// <summary>
        /// Played on the SHG, SHB and SHW events.
        /// </summary>
        private void PlaySobAudio()
        {
            AudioController.Instance.SoundPlay("sobSound", 0.8f, false);
        }

        /// <summary>
        /// Played on the team-specific kick-off events in place of the whistle.
        /// </summary>
        private void PlayGameKickOffAudio()
        {
            AudioController.Instance.SoundPlay("gameKickOff", 0.8f, false);
        }
        #endregion encapsulated methods
    }
}
