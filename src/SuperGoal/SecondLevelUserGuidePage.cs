/*
 * Runs a scripted tutorial for the diamond and lucky-wheel flow: a finger pointer walks the user
 * from the home redeem entry to the redeem page, then to the wheel, through a fixed spin, and
 * finally to the task button. onEnter looks up every scene node and animation curve into fields,
 * and the click handlers and coroutines then toggle those nodes in sequence. The spin is driven by
 * coroutines that chain DOTween tweens. Two completion flags make the result page open only after
 * both the wheel and the pointer tweens have ended. The "completeTutorial" page event returns the
 * user to the home view, where the task button is highlighted.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


namespace SuperGoal
{
    using System.Collections.Generic;

    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class SecondLevelUserGuidePage : BasePage
    {
        GameObject homePageObj;
        /// <summary>
        /// Local positions the finger is moved to by DelayShowFinger at each tutorial step,
        /// expressed in the finger's parent space.
        /// </summary>
        Vector3 redeemEntryPos = new Vector3 (-20, -150f, 0);
        Vector3 goToWheelBtnPos = new Vector3 (0, -510, 0);
        Vector3 playWheelBtnPos = new Vector3 (0, 120, 0);
        Vector3 taskBtnPos = new Vector3 (255f, -505f, 0);
        GameObject taskTutorialObj;
        GameObject redeemPageObj;
        GameObject redeemEntryObj;
        GameObject luckyWheelPageObj;
        GameObject fingerObj;
        RectTransform fingerPos;
        private RectTransform wheelContainerRect;
        private RectTransform pointerRect;
        private GameObject guideSpinArrow;
        Text totalWonText;
        /// <summary>
        /// Ease curves copied from DOTweenAnimation components in InitAnimCurves and reused as
        /// custom eases for the start, running and end phases of the spin.
        /// </summary>
        private AnimationCurve wheelStartCurve;
        private AnimationCurve wheelEndCurve;
        private AnimationCurve pointerStartCurve;
        private AnimationCurve pointerRunningCurve;
        private AnimationCurve pointerEndCurve;

        private GameObject runningEffectsAnim;
        private GameObject btnClickGlowAnim;
        /// <summary>
        /// All DOTweenAnimation components on the glow node, restarted together whenever the spin
        /// effect is shown.
        /// </summary>
        private DOTweenAnimation[] clickGlowAnims;
        private DOTweenAnimation spintexAnim;
        int curUserLevel;

        /// <summary>
        /// Set by the OnComplete callbacks of the final wheel and pointer tweens; reset to false in
        /// OnPlay before each spin so ShowResult cannot fire early.
        /// </summary>
        private bool spinWheelFinished;
        private bool spinPointerFinished;

        /// <summary>
        /// Binds the scene's named click events and the "completeTutorial" page event to the step
        /// handlers; onExit unregisters them all.
        /// </summary>
        public override void onInit()
        {
            RegClickEvent("onHelp", OnHelp);
            RegClickEvent("onRedeem", OnRedeem);
            RegClickEvent("OnbtnJewelGetMore", OnGetDiamond);
            RegClickEvent("onPlay", OnPlay);
            RegClickEvent("OnTask", OnTask);

            RegPageEvent("completeTutorial", CompleteTutorial);
        }

        public override void onEnter()
        {
            if (MgrSingleton<Global>.instance.globalBG != null &&
                MgrSingleton<Global>.instance.globalBG.activeInHierarchy)
            {
                MgrSingleton<Global>.instance.globalBG.SetActive(false);
            }

            // The init steps below depend on each other: InitUIElems fills the node fields that
            // InitDisplayStatus and later handlers use, and InitEffectElems must run before any
            // ShowSpinEffect call.
            ShowHeaderPage();

            InitUIElems();
            
            InitDisplayStatus();

            InitAnimCurves();

            InitEffectElems();
            
            ShowAvailableSlot();

            // Pushes a fixed pair of values to the guide manager's displayed account for this
            // tutorial stage; OnPlay and ShowClaimResult update it again later.
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount(2200, 0);
        }

        public override void onExit()
        {
            UnRegClickAllEvent();
            UnRegPageAllEvent();

            base.onExit();
        }

        /// <summary>
        /// Resolves named scene nodes into fields and then hides every tutorial panel, so each step
        /// starts from a known state and only shows what it needs.
        /// </summary>
        private void InitUIElems()
        {
            homePageObj = getVarNode("HomePage");
            redeemPageObj = getVarNode("RedeemPageContent");
            redeemEntryObj = getVarNode("RedeemEntryObj");
            luckyWheelPageObj = getVarNode("LuckWheelPageContent");
            taskTutorialObj = getVarNode("TaskBtnHighlightObj");
            fingerObj = getVarNode("finger");
            
            fingerPos = fingerObj.GetComponent<RectTransform>();
            wheelContainerRect = getVarNode("WheelContainer").GetComponent<RectTransform>();
            pointerRect = getVarNode("pointerObj").GetComponent<RectTransform>();
            totalWonText = getVar<Text>("TotalWonDiamondValueText");
            guideSpinArrow = getVarNode("GuideSpinArrow");
            guideSpinArrow.SetActive(false);
            
            HideUIElems();
        }

        /// <summary>
        /// Shows the home view with the redeem entry visible, after HideUIElems has cleared
        /// everything, and points the finger at the entry half a second later.
        /// </summary>
        private void InitDisplayStatus()
        {
            homePageObj.SetActive(true);
            redeemEntryObj.SetActive(true);
            redeemPageObj.SetActive(false);
            taskTutorialObj.SetActive(false);
            StartCoroutine(DelayShowFinger(0.5f, redeemEntryPos));
        }

        private void InitAnimCurves()
        {
            wheelStartCurve = getVar<DOTweenAnimation>("StartCurve").easeCurve;
            wheelEndCurve = getVar<DOTweenAnimation>("EndCurve").easeCurve;
            pointerStartCurve = getVar<DOTweenAnimation>("pointerStartCurve").easeCurve;
            pointerRunningCurve = getVar<DOTweenAnimation>("pointerRunningCurve").easeCurve;
            pointerEndCurve = getVar<DOTweenAnimation>("pointerEndCurve").easeCurve;
        }

        private void InitEffectElems()
        {
            runningEffectsAnim = getVarNode("RunningEffects");
            runningEffectsAnim.SetActive(false);
            btnClickGlowAnim = getVarNode("BtnClickGlow");
            clickGlowAnims = btnClickGlowAnim.GetComponents<DOTweenAnimation>();
            btnClickGlowAnim.SetActive(false);
            spintexAnim = getVar<DOTweenAnimation>("spintex");
        }

        /// <summary>
        /// Shows either the slot entry and active redeem button, or the fallback images, depending
        /// on IsSlotAvailable; each pair is always set to opposite states.
        /// </summary>
        private void ShowAvailableSlot()
        {
            getVarNode("OnSlot").SetActive(MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
            getVarNode("GoalOnImage").SetActive(!MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
            getVarNode("OnRedeem").SetActive(MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
            getVarNode("disableImgRedeem").SetActive(!MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
        }

        private void OnHelp()
        {
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<HelpPage>("HelpPage");
            page.helpContent = LanguageController.GetString ("@diamondObtainHelp");

            MgrSingleton<PageManager>.instance.pushPage("HelpPage");
        }

        /// <summary>
        /// Redeem step: swaps the home view for the redeem page and moves the finger to the button
        /// that leads to the wheel.
        /// </summary>
        private void OnRedeem()
        {
            fingerObj.SetActive(false);
            homePageObj.SetActive(false);
            redeemEntryObj.SetActive(false);
            redeemPageObj.SetActive(true);
            getVarNode("GetDiamondTips").SetActive(true);
            StartCoroutine(DelayShowFinger(0.5f, goToWheelBtnPos));
        }

        /// <summary>
        /// Wheel step: hides the finger and redeem page, opens the wheel with the won total reset
        /// to "0", clears both guide masks, then hands over to ShowWheelGuideInfo for the staged
        /// hints.
        /// </summary>
        private void OnGetDiamond()
        {
            MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint((int)MonitorType.View, 5, "点立即获取钻石");
            //Stop Tutorial Mover
            fingerObj.SetActive(false);

            redeemPageObj.SetActive(false);
            luckyWheelPageObj.SetActive(true);
            guideSpinArrow.SetActive(true);
            totalWonText.text = "0";
            
            getVarNode("WheelGuideMaskObj1").SetActive(false);
            getVarNode("WheelGuideMaskObj2").SetActive(false);
            getVarNode("GuideSpinArrow").SetActive(false);
            
            StartCoroutine(ShowWheelGuideInfo());
        }
        
        /// <summary>
        /// Shows the first mask and tip for 3 seconds, then switches to the second mask and the
        /// spin arrow that points at the play button.
        /// </summary>
        private IEnumerator ShowWheelGuideInfo()
        {
            getVarNode("GuideSpinArrow").SetActive(false);
            getVarNode("WheelGuideMaskObj1").SetActive(true);
            getVarNode("WheelTips1").SetActive(true);
            yield return new WaitForSeconds(3f);
            getVarNode("WheelGuideMaskObj1").SetActive(false);
            getVarNode("WheelGuideMaskObj2").SetActive(true);
            getVarNode("GuideSpinArrow").SetActive(true);
        }

        /// <summary>
        /// Starts the scripted spin: updates the displayed account, hides the hints, clears both
        /// completion flags and turns on the running effects before the spin coroutine starts.
        /// </summary>
        private void OnPlay()
        {
            MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint((int)MonitorType.View, 6, "开始转动转盘");
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount(1300, 0);
            guideSpinArrow.SetActive(false);
            fingerObj.SetActive(false);
            spinWheelFinished = false;
            spinPointerFinished = false;
            ShowSpinEffect(true);

            StartCoroutine(SpinSingleWheel());
        }

        /// <summary>
        /// Final step: flags the guide manager as coming from the tutorial, marks the missions
        /// manager as not in daily missions, and replaces this page with TaskPage.
        /// </summary>
        private void OnTask()
        {
            fingerObj.SetActive(false);
            MgrSingleton<DRAROVOUserGuideManager>.instance.IsFromTutorial = true;
            Singleton<MissionsManager>.instance.IsInDailyMission = false;
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<TaskPage>("TaskPage");
            MgrSingleton<PageManager>.instance.changePage("TaskPage");
        }

        private void ShowHeaderPage()
        {
            MgrSingleton<DRAROVOUserGuideManager>.instance.ShowHeaderPage();
        }

        private void HideUIElems()
        {
            homePageObj.SetActive(false);
            redeemPageObj.SetActive(false);
            redeemEntryObj.SetActive(false);
            luckyWheelPageObj.SetActive(false);
            taskTutorialObj.SetActive(false);
            fingerObj.SetActive(false);
        }

        /// <summary>
        /// Spins in three phases. A 4 s eased start turns the wheel -360°. Six linear 0.6 s turns
        /// follow, each with four quick 0.15 s pointer flicks. A 5 s eased stop ends on a fixed
        /// item. Each wait is slightly shorter than its tween so the phases overlap without a
        /// visible pause.
        /// </summary>
        private IEnumerator SpinSingleWheel()
        {
            int loopCount = 6;
            WaitForSeconds cachedWaitTime = new WaitForSeconds(0.59f);
            wheelContainerRect.DORotate(new Vector3(0, 0, -360), 4, RotateMode.FastBeyond360).SetLoops(1, LoopType.Incremental).SetEase(wheelStartCurve);
            pointerRect.DORotate(new Vector3(0, 0, 25), 4, RotateMode.Fast).SetLoops(1, LoopType.Restart).SetEase(pointerStartCurve);
            yield return new WaitForSeconds(3.9f);

            // Snaps the pointer upright before the running phase so its flick loops start from
            // zero rather than from wherever the start curve left it.
            pointerRect.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
            while (loopCount > 0)
            {
                wheelContainerRect.DORotate(new Vector3(0, 0, -360), 0.6f, RotateMode.FastBeyond360).SetLoops(1, LoopType.Incremental).SetEase(Ease.Linear);
                pointerRect.DORotate(new Vector3(0, 0, 25), 0.15f, RotateMode.Fast).SetLoops(4, LoopType.Restart).SetEase(pointerRunningCurve);
                loopCount--;
                yield return cachedWaitTime;
            }

            // loopCount is always 0 at this point because the loop only exits once it has counted
            // down.
            CustomDebug.DebugLogFormat("spin loop count{0}", loopCount);
            var iStopPos = 0;
            var iStopItem = 3;
            
            // The stop item is fixed at 3; with 45° per item this gives (3 - 1) * 45 = 90, so the
            // wheel ends at -360 - 90 = -450°.
            iStopPos = (iStopItem - 1) * 45;
            CustomDebug.DebugLogWarningFormat("stop item: {0} - stop position: {1}", iStopItem, iStopPos);
			
            // The wheel and pointer tweens each report completion separately; whichever finishes
            // second triggers the result through ShowResult.
            wheelContainerRect.DORotate(new Vector3(0, 0, -360-iStopPos), 5, RotateMode.FastBeyond360).SetLoops(1, LoopType.Incremental).SetEase(wheelEndCurve).OnComplete(CompleteSpinWheel);
            pointerRect.DORotate(new Vector3(0, 0, 0), 5, RotateMode.Fast).SetLoops(1, LoopType.Restart).SetEase(pointerEndCurve).OnComplete(CompleteSpinPointer);
            yield return new WaitForSeconds(5f);
        }

        private void CompleteSpinWheel()
        {
            spinWheelFinished = true;
            ShowResult();
        }

        private void CompleteSpinPointer()
        {
            spinPointerFinished = true;
            ShowResult();
        }

        /// <summary>
        /// Called by both completion callbacks; acts only once both flags are true, then stops the
        /// effects and shows the reward.
        /// </summary>
        private void ShowResult()
        {
            if (spinWheelFinished && spinPointerFinished)
            {
                ShowSpinEffect(false);
                ShowClaimResult();
            }
        }
        
        /// <summary>
        /// Handler for the "completeTutorial" page event: closes the wheel, shows home with the
        /// task button highlighted, and points the finger at it.
        /// </summary>
        private void CompleteTutorial(object[] mParams = null)
        {
            luckyWheelPageObj.SetActive(false);
            homePageObj.SetActive(true);
            taskTutorialObj.SetActive(true);
            StartCoroutine(DelayShowFinger(0.5f, taskBtnPos));
        }

        /// <summary>
        /// Waits delayTime seconds, then places the finger at pos and shows it; the finger stays
        /// hidden during the wait if the caller turned it off.
        /// </summary>
        private IEnumerator DelayShowFinger(float delayTime, Vector3 pos)
        {
            yield return new WaitForSeconds(delayTime);
            fingerPos.localPosition = pos;
            fingerObj.SetActive(true);
        }

        /// <summary>
        /// Pushes the reward page with a fixed reward of 10 and sets the account and the won-total
        /// text to that same amount, so all three agree.
        /// </summary>
        private void ShowClaimResult()
        {
            var diamondPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ReceiveSlotCoinsPage>("ReceiveSlotCoinsPage", true);
            MgrSingleton<PageManager> .instance.pushPage("ReceiveSlotCoinsPage");
            diamondPage.ShowDiamondInfo(string.Format(LanguageController.GetString("@obtainDiamond"), 10));
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateAccount(1300, 10);
            totalWonText.text = "10";
        }

        /// <summary>
        /// Toggles the running effects and button glow together; when showing, it restarts the spin
        /// texture and every glow animation from the start, and when hiding it pauses the texture.
        /// </summary>
        private void ShowSpinEffect(bool show)
        {
            runningEffectsAnim.SetActive(show);
            btnClickGlowAnim.SetActive(show);
            if (show)
            {
                spintexAnim.DORestart(false);
                if (clickGlowAnims != null)
                {
                    for (int i = 0; i < clickGlowAnims.Length; i++)
                    {
                        clickGlowAnims[i].DORestart(false);
                    }
                }
            }
            else
            {
                spintexAnim.DOPause();
                if (clickGlowAnims != null)
                {
                    for (int i = 0; i < clickGlowAnims.Length; i++)
                    {
                        clickGlowAnims[i].DORestart(false);
                    }
                }
            }
        }
    }
}
