/*
 * Runs a bet-and-spin wheel page: the player picks a bet level, presses the play control, and the
 * wheel spins until the server reports which of eight sectors was won, then the prize is shown and
 * the running total of won diamonds grows. On entry the page caches its UI nodes, opens a reward
 * presentation page and asks RouletteManager for the roulette list. Server replies come back as
 * page events that fill the bet list, store the claim result or flag an error, and the spin
 * coroutine reads those fields to decide when to stop. A short press plays one spin, a press held
 * past interval starts a repeating auto spin, and a short press between auto spins stops it.
 * Account refresh flags on the shared managers are turned off while a spin is pending and turned
 * back on when it ends or the page exits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The XLua Hotfix attribute lets script code patch this class's methods at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class DiamondObtainPage : BasePage
    {
        /// <summary>
        /// Bet charged per spin, taken from betSelectionMap for the selected key and compared with
        /// DisplayAccountBalance before each spin.
        /// </summary>
        private int currentBetAmount = 0;
        /// <summary>
        /// Sum of diamond prizes won since the page was entered; only prizes of the Diamond prop
        /// type are added.
        /// </summary>
        private int totalWonDiamondAmount = 0;
        /// <summary>
        /// Roulette keys in the order the manager's dictionary enumerates them; a bet row's index,
        /// currentSelection and OnValueChanged's argument all index this list.
        /// </summary>
        private List<int> betSelectionKeys;
        /// <summary>
        /// Maps each roulette key to its BetLimit, which is used as the bet amount.
        /// </summary>
        private Dictionary<int, long> betSelectionMap;
        private int currentRouletteID = -1;
        /// <summary>
        /// Roulette data by key, filled in UpdateFortuneRoulettes and consulted for lock state,
        /// level and wheel items.
        /// </summary>
        private Dictionary<int, FortuneRoulette> currentRoulettes;
        private List<BetSelectionItem> betSelectionItems;
        /// <summary>
        /// Index into betSelectionKeys of the chosen bet; -1 until the bet list is built.
        /// </summary>
        private int currentSelection = -1;
        /// <summary>
        /// Eight sectors at 45 degrees each make one full 360 degree turn.
        /// </summary>
        private const int SectorCount = 8;
        private const int RotateDegree = 45;
        /// <summary>
        /// Set by the wheel and pointer end tweens; the result is shown only once both are true.
        /// </summary>
        private bool spinWheelFinished = false;
        private bool spinPointerFinished = false;
        private bool isSoundPlaying = false;
        /// <summary>
        /// One-based sector index from the claim response, turned into a stop angle at the end of
        /// SpinSingleWheel.
        /// </summary>
        private int stopPosition = -1;
        /// <summary>
        /// True from the claim request until a response or timeout arrives; while it holds, the
        /// spin loop keeps turning.
        /// </summary>
        private bool isSpin = false;
        /// <summary>
        /// Number of fast turns counted before the loop may stop once the claim response is in.
        /// </summary>
        private const int DefaultSpinTimes = 5;
        /// <summary>
        /// When true after the minimum turns, the fast-turn loop keeps running instead of stopping.
        /// </summary>
        private bool claimError = false;
        private ClaimFortuneRouletteResponse claimResult = null;
        /// <summary>
        /// Seconds the play control must be held to count as a long press that starts auto spin.
        /// </summary>
        private float interval = 1f; 

        private Text totalWonValueTxt;
        private Image[] levelImgs;
        private Image rouletteLevelImg;
        private Image[] autoLevelImgs;
        private Image autoLevelImg;
        private GameObject normalSpinBtn;
        private GameObject autoSpinBtn;
        private GameObject onPlayBtnObj;
        private NoDrawingRayCast playBtnRaycast;
        private Button onReturnBtn;
        /// <summary>
        /// True from a spin request until ShowRouletteResult finishes; blocks new spins from a
        /// press or the auto loop.
        /// </summary>
        private bool isSpinRunning = false;
        /// <summary>
        /// Reward popup created and pushed in InitFields and popped in onExit.
        /// </summary>
        private LuckWheelRewardPresentationPage rewardPresentationPage;
        // Wheel Elems
        private RectTransform wheelContainerRect;
        /// <summary>
        /// The pointer tweens to 25 degrees and back to tick against the turning wheel.
        /// </summary>
        private RectTransform pointerRect;
        private Image[] sectorImgs;
        private Text[] sectorDescTxts;
        private Text[] sectorCountTxts;
        private Text currentBetAmountText;
        private GameObject betSelectionContainer;
        private GameObject betSelectionContent;
        private GameObject betSelectionItem;
        /// <summary>
        /// Ease curves read from hidden DOTweenAnimation holder nodes in the prefab so the spin
        /// motion can be tuned there.
        /// </summary>
        private AnimationCurve wheelStartCurve;
        private AnimationCurve wheelEndCurve;
        private AnimationCurve pointerStartCurve;
        private AnimationCurve pointerRunningCurve;
        private AnimationCurve pointerEndCurve;

        private GameObject runningEffectsAnim;
        private GameObject btnClickGlowAnim;
        private DOTweenAnimation[] clickGlowAnims;
        private DOTweenAnimation spintexAnim;
        private DOTweenAnimation[] normalSpinBtnAnims;
        private DOTweenAnimation[] autoSpinBtnAnims;
        /// <summary>
        /// Time.time when a press started, used by onExecute and OnClickUp to detect a long press.
        /// </summary>
        private float buttonPressedStartTime;
        private bool isButtonDown = false;
        /// <summary>
        /// True while AutoSpinLuckeWheel is looping; clearing it ends the loop after its current
        /// wait.
        /// </summary>
        private bool isAutoSpin = false;


        public DiamondObtainPage()
        {

        }

        /// <summary>
        /// Ties named buttons to handlers and page messages to the handlers that receive server
        /// results; these are the only way UpdateFortuneRoulettes, HandleClaimResult, SetClaimError
        /// and HandleClaimTimeout get called.
        /// </summary>
        public override void onInit()
        {
            RegClickEvent("onHelp", OnHelp, 2f);
            RegClickEvent("onSelect", OnSelect, 0f);
            RegClickEvent("onReturn", OnReturn, 2f);
            RegPageEvent("updateFortuneRoulettes", UpdateFortuneRoulettes);
            RegPageEvent("handleClaimResult", HandleClaimResult);
            RegPageEvent("setClaimError", SetClaimError);
            RegPageEvent("claimTimedout", HandleClaimTimeout);
        }

        /// <summary>
        /// InitFields must run first because it builds the lists the later steps and events fill,
        /// and InitUIElems must precede InitEffectElems, which reads tween components from the spin
        /// button nodes it caches. The roulette request is sent last, so the reply lands on a fully
        /// set up page.
        /// </summary>
        public override void onEnter()
        {
            InitFields();
            InitUIElems();
            InitLevelNumImgs();
            InitWheelUIElems();
            InitEffectElems();

            // Tells the incentives manager this page is active; ResetData clears the flag on exit.
            MgrSingleton<DRAROVOIncentivesManager>.instance.IsPlayDiamondObtain = true;

            MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "showHeaderMask", new object[]{true});
            Singleton<RouletteManager>.instance.GetFortuneRoulettes();
        }

        /// <summary>
        /// Runs each frame; once a held press reaches interval seconds, the auto spin button is
        /// shown while the finger is still down, as feedback before release starts auto spin.
        /// </summary>
        public override void onExecute()
        {
            if (isButtonDown)
            {
                if (Time.time - buttonPressedStartTime >= interval)
                {
                    ShowNormalSpinBtn(false);
                }
            }
        }
        
        /// <summary>
        /// Restores the shared manager flags and header mask first, then drops all event
        /// registrations so no late server reply reaches a torn-down page, and finally pops the
        /// reward page it pushed on entry.
        /// </summary>
        public override void onExit()
        {
            ResetData();
            MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "showHeaderMask", new object[]{false});
            UnRegClickAllEvent();
            UnRegPageAllEvent();
            if (rewardPresentationPage != null)
            {
                MgrSingleton<PageManager>.instance.popPage(rewardPresentationPage.mPageName);
                rewardPresentationPage = null;
            }
            onDestroy();
        }

        /// <summary>
        /// Resets per-visit state and opens the reward presentation page under this one so
        /// DisplayReward can be called after each spin.
        /// </summary>
        private void InitFields()
        {
            currentBetAmount = 0;
            totalWonDiamondAmount = 0;
            currentRoulettes = new Dictionary<int, FortuneRoulette>();
            betSelectionItems = new List<BetSelectionItem>();
            isSpinRunning = false;
            rewardPresentationPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<LuckWheelRewardPresentationPage>("LuckWheelRewardPresentationPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("LuckWheelRewardPresentationPage");
        }

        /// <summary>
        /// Caches UI references, hides the bet dropdown, starts in normal spin button mode and
        /// hooks press and release on the play control so hold time can be measured.
        /// </summary>
        private void InitUIElems()
        {
            totalWonValueTxt = this.getVar<Text>("TotalWonDiamondValueText");
            totalWonValueTxt.text = "0";
            currentBetAmountText = this.getVar<Text>("CurrentBetAmount");
            betSelectionContainer = getVarNode("BetSelectionContainer");
            betSelectionContainer.SetActive(false);
            betSelectionContent = getVarNode("BetSelectionContent");
            betSelectionItem = getVarNode("BetSelectionItem");

            normalSpinBtn = getVarNode("NormalSpinStatus");
            autoSpinBtn = getVarNode("AutoSpinStatus");
            ShowNormalSpinBtn(true);

            rouletteLevelImg = this.getVar<Image>("RouletteLevel");
            autoLevelImg = this.getVar<Image>("AutoRouletteLevel");

            onReturnBtn = this.getVar<Button>("onReturn");
            onPlayBtnObj = getVarNode("onPlay");
            playBtnRaycast = this.getVar<NoDrawingRayCast>("onPlay");
            EventTriggerListener.Get(onPlayBtnObj).onDown = OnClickDown;
            EventTriggerListener.Get(onPlayBtnObj).onUp = OnClickUp;
        }

        /// <summary>
        /// Loads six level number images for each of the two level displays; the container is
        /// hidden because these images only supply sprites copied into rouletteLevelImg and
        /// autoLevelImg.
        /// </summary>
        private void InitLevelNumImgs()
        {
            levelImgs = new Image[6];
            autoLevelImgs = new Image[6];
            for (int i = 0; i < 6; i++)
            {
                levelImgs[i] = this.getVar<Image>(string.Format("LevelNum{0}", (i + 1)));
                autoLevelImgs[i] = this.getVar<Image>(string.Format("AutoLvlNum{0}", (i + 1)));
            }
            GameObject levelImgContainer = getVarNode("LevelImgs");
            levelImgContainer.SetActive(false);
        }

        /// <summary>
        /// Caches the wheel and pointer, the eight sector images and texts named with one-based
        /// suffixes, and the ease curves; the holder node for the curves is then hidden.
        /// </summary>
        private void InitWheelUIElems()
        {
            wheelContainerRect = getVarNode("WheelContainer").GetComponent<RectTransform>();
            pointerRect = getVarNode("pointerObj").GetComponent<RectTransform>();
            sectorImgs = new Image[SectorCount];
            sectorDescTxts = new Text[SectorCount];
            sectorCountTxts = new Text[SectorCount];
            for (int i = 0; i < SectorCount; i++)
            {
                sectorImgs[i] = this.getVar<Image>(string.Format("SectorImg{0}", (i + 1)));
                sectorDescTxts[i] = this.getVar<Text>(string.Format("SectorDescTxt{0}", (i + 1)));
                sectorCountTxts[i] = this.getVar<Text>(string.Format("SectorCountTxt{0}", (i + 1)));
            }
            wheelStartCurve = this.getVar<DOTweenAnimation>("StartCurve").easeCurve;
            wheelEndCurve = this.getVar<DOTweenAnimation>("EndCurve").easeCurve;
            pointerStartCurve = this.getVar<DOTweenAnimation>("pointerStartCurve").easeCurve;
            pointerRunningCurve = this.getVar<DOTweenAnimation>("pointerRunningCurve").easeCurve;
            pointerEndCurve = this.getVar<DOTweenAnimation>("pointerEndCurve").easeCurve;
            getVarNode("CurveObjs").SetActive(false);
        }

        /// <summary>
        /// Effect nodes start hidden and are toggled by ShowSpinEffect; the spin button tweens are
        /// gathered so ShowNormalSpinBtnAnims can restart them.
        /// </summary>
        private void InitEffectElems()
        {
            runningEffectsAnim = getVarNode("RunningEffects");
            runningEffectsAnim.SetActive(false);

            btnClickGlowAnim = getVarNode("BtnClickGlow");
            clickGlowAnims = btnClickGlowAnim.GetComponents<DOTweenAnimation>();
            btnClickGlowAnim.SetActive(false);

            spintexAnim = this.getVar<DOTweenAnimation>("spintex");
            normalSpinBtnAnims = normalSpinBtn.GetComponents<DOTweenAnimation>();
            autoSpinBtnAnims = autoSpinBtn.GetComponents<DOTweenAnimation>();
        }

        /// <summary>
        /// Builds one dropdown row per roulette key from the betSelectionItem template and selects
        /// the first key. Each row gets its index so its button callback reaches OnValueChanged
        /// with that index. If the key list is empty, nothing is built and the current bet is left
        /// unchanged.
        /// </summary>
        private void InitBetAmountList()
        {
            if (betSelectionKeys == null || betSelectionKeys.Count <= 0)
            {
                CustomDebug.DebugLogError("[DiamondObtainPage InitBetAmountList] betSelectionKeys is null");
                return;
            }
            int total = betSelectionKeys.Count;
            int currentTypeIndex = 0;
            betSelectionItems.Clear();

            for (int i = 0; i < total; i++)
            {
                GameObject item = UnityEngine.Object.Instantiate(betSelectionItem);
                item.SetActive(true);
                common.addToParent(item.transform, betSelectionContent.transform);
                BetSelectionItem betInfo = item.GetComponent<BetSelectionItem>();
                FortuneRoulette rouletteInfo = GetSpecifiedRouletteItem(betSelectionKeys[i]);
                if (rouletteInfo != null)
                {
                    betInfo.UpdateBetInfo(rouletteInfo.BetLimit, rouletteInfo.MinLevel, rouletteInfo.MinVipLevel, i);
                }
                else
                {
                    betInfo.UpdateBetInfo(0, 0, 0, i);
                }
                // Label colour follows one rule, also used by HighlightSelection: a row is locked
                // (2) if its roulette is missing, disabled, or needs a VIP level above the user's;
                // otherwise it is selected (1) or normal (0).
                betInfo.SetSelectionHighlight(i == currentTypeIndex);
                // 0-Normal, 1-Selected, 2-Locked
                if (currentRoulettes.ContainsKey(betSelectionKeys[i]))
                {
                    if (currentRoulettes[betSelectionKeys[i]].IsEnable &&
                        MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipLevel >= currentRoulettes[betSelectionKeys[i]].MinVipLevel)
                    {
                        if (i == currentTypeIndex)
                        {
                            betInfo.SetLabelColor(1);
                        }
                        else
                        {
                            betInfo.SetLabelColor(0);
                        }
                    }
                    else
                    {
                        betInfo.SetLabelColor(2);
                    }
                }
                else
                {
                    betInfo.SetLabelColor(2);
                }
                betInfo.BtnCallback = OnValueChanged;
                betSelectionItems.Add(betInfo);
            }
            // The first key becomes the active bet; an amount of 12500 is shown as 12,500 by the
            // format string.
            currentSelection = currentTypeIndex;
            currentBetAmount = (int)GetSpecifiedBetAmount(betSelectionKeys[currentSelection]);
            currentRouletteID = GetSpecifiedRouletteItem(betSelectionKeys[currentSelection]).RouletteID;
            currentBetAmountText.text = ((int)GetSpecifiedBetAmount(betSelectionKeys[currentTypeIndex])).ToString("#,##0");
        }

        /// <summary>
        /// Opens the shared help page with the localized diamond obtain help text.
        /// </summary>
        private void OnHelp()
        {
            string helpContent = String.Empty;
            HelpPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<HelpPage>("HelpPage", false, true);
            page.helpContent = LanguageController.GetString("@diamondObtainHelp");
            MgrSingleton<PageManager>.instance.pushPage("HelpPage");
        }

        /// <summary>
        /// Toggles the bet dropdown and refreshes highlights so the open list marks the current
        /// bet.
        /// </summary>
        private void OnSelect()
        {
            betSelectionContainer.SetActive(!betSelectionContainer.activeInHierarchy);
            HighlightSelection(currentSelection);
        }

        /// <summary>
        /// Switches the active bet to the row at index: bet amount, roulette ID and wheel contents
        /// are all re-read from the maps for that key, and the dropdown closes.
        /// </summary>
        private void OnValueChanged(int index)
        {
            CustomDebug.DebugLogFormat("[DiamondObtainPage OnValueChanged] currentBetAmount = {0} index = {1} betSelectionItems[index] = {2}", currentBetAmount, index, betSelectionKeys[index]);
            currentSelection = index;
            currentBetAmount = (int)GetSpecifiedBetAmount(betSelectionKeys[currentSelection]);
            currentRouletteID = GetSpecifiedRouletteItem(betSelectionKeys[currentSelection]).RouletteID;
            currentBetAmountText.text = ((int)GetSpecifiedBetAmount(betSelectionKeys[currentSelection])).ToString("#,##0");
            HighlightSelection(currentSelection);
            if (currentSelection >= 0 && currentSelection < betSelectionKeys.Count &&
                currentRoulettes.ContainsKey(betSelectionKeys[currentSelection]))
            {
                UpdateRouletteInfo(currentRoulettes[betSelectionKeys[currentSelection]].Items, currentRoulettes[betSelectionKeys[currentSelection]].RouletteLevel);
            }
            else
            {
                CustomDebug.DebugLog("[DiamondObtainPage OnValueChanged] selection error");
            }
            betSelectionContainer.SetActive(false);
        }

        /// <summary>
        /// Repaints every row's highlight and label colour against index using the same lock rule
        /// as InitBetAmountList.
        /// </summary>
        private void HighlightSelection(int index)
        {
            if (betSelectionItems != null) 
            {
                for (int i = 0; i < betSelectionItems.Count; i++) 
                {
                    betSelectionItems[i].SetSelectionHighlight(i == index);
                    if (currentRoulettes.ContainsKey(betSelectionKeys[i]))
                    {
                        if (currentRoulettes[betSelectionKeys[i]].IsEnable &&
                            MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipLevel >= currentRoulettes[betSelectionKeys[i]].MinVipLevel)
                        {
                            if (i == index)
                            {
                                betSelectionItems[i].SetLabelColor(1);
                            }
                            else
                            {
                                betSelectionItems[i].SetLabelColor(0);
                            }
                        }
                        else
                        {
                            betSelectionItems[i].SetLabelColor(2);
                        }
                    }
                    else
                    {
                        betSelectionItems[i].SetLabelColor(2);
                    }
                }
            }
            else
            {
                CustomDebug.DebugLogError("[DiamondObtainPage HighlightSelection] betSelectionItems == null");
            }
        }

        private void OnReturn()
        {
            ClosePage();
        }

        /// <summary>
        /// A press only counts if the balance covers the bet; otherwise the press is cancelled and
        /// the store prompt opens. On a valid press the play control stops taking raycasts, and it
        /// stays off until a spin ends or auto spin is cancelled.
        /// </summary>
        private void OnClickDown(GameObject obj, PointerEventData eventData)
        {
            isButtonDown = true;
            if (currentBetAmount <= MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance)
            {
                buttonPressedStartTime = Time.time;
                playBtnRaycast.raycastTarget = false;
            }
            else
            {
                isButtonDown = false;
                DirectToStore();
            }
        }
        
        /// <summary>
        /// Decides what a release means. A press held longer than interval starts auto spin; a
        /// shorter press cancels auto spin if it is on, or plays a single spin. Nothing happens
        /// while a spin is running. For example, with interval 1, a 1.4 second hold starts auto
        /// spin and a 0.3 second tap plays once.
        /// </summary>
        private void OnClickUp(GameObject obj, PointerEventData eventData)
        {
            if (isButtonDown)
            {
                if (!isSpinRunning)
                {
                    if (Time.time - buttonPressedStartTime > interval)
                    {
                        if (!isAutoSpin)
                        {
                            ShowNormalSpinBtn(false);
                            StartCoroutine(AutoSpinLuckeWheel());
                        }
                        else
                        {
                            CustomDebug.DebugLogWarning("[DiamondObtainPage OnClickUp] Lucky Wheel is in Auto Spin status.");
                        }
                    }
                    else
                    {
                        if (isAutoSpin)
                        {
                            // Cancelling auto spin clears the flag the auto loop checks, returns
                            // to the normal button and makes the play control pressable again.
                            isAutoSpin = false;
                            ShowNormalSpinBtn(true);
                            playBtnRaycast.raycastTarget = true;
                        }
                        else
                        {
                            PlayLuckyWheel();    
                        }
                        CustomDebug.DebugLogWarning("is not long press: " + Time.time);
                    }
                }
                else
                {
                    CustomDebug.DebugLogWarning("[DiamondObtainPage OnClickUp] Lucky Wheel is running.");
                }

                isButtonDown = false;
            }
        }

        /// <summary>
        /// Update the data from the luck wheel list response.
        /// </summary>
        private void UpdateFortuneRoulettes(object[] mParams)
        {
            // Rebuilds keys and bet amounts from the manager's roulette dictionary, builds the
            // dropdown, then fills the wheel for the selected roulette, which InitBetAmountList
            // has just set to the first key.
            var fortuneRoulettes = MgrSingleton<DRAROVOIncentivesManager>.instance.FortuneRoulettes;
            betSelectionKeys = new List<int>();
            betSelectionMap = new Dictionary<int, long>();
            foreach (var roulette in fortuneRoulettes)
            {
                betSelectionKeys.Add(roulette.Key);
                betSelectionMap.Add(roulette.Key, roulette.Value.BetLimit);
                currentRoulettes.Add(roulette.Key, roulette.Value);
            }
            InitBetAmountList();
            if (currentSelection >= 0 && currentSelection < betSelectionKeys.Count &&
                fortuneRoulettes.ContainsKey(betSelectionKeys[currentSelection]))
            {
                UpdateRouletteInfo(fortuneRoulettes[betSelectionKeys[currentSelection]].Items, 
                    fortuneRoulettes[betSelectionKeys[currentSelection]].RouletteLevel);
            }
            else
            {
                CustomDebug.DebugLogErrorFormat("[DiamondObtainPage UpdateFortuneRoulettes] currentSelection = {0} betSelectionKeys.Count = {1} items.Count = {2}", currentSelection, betSelectionKeys.Count, fortuneRoulettes.Count);
            }
        }

        /// <summary>
        /// Stores the claim response and clears isSpin so the spin loop can start counting towards
        /// its stop. The stop sector is taken from the response; with no response the account
        /// refresh flags are turned back on here, and ShowRouletteResult later takes its null
        /// branch.
        /// </summary>
        private void HandleClaimResult(object[] mParams)
        {
            CustomDebug.DebugLog("[DiamondObtainPage HandleClaimResult] handling claim result");
            isSpin = false;
            claimResult = MgrSingleton<DRAROVOIncentivesManager>.instance.ClaimFortuneRouletteResponse;

            if (claimResult != null)
            {
                CustomDebug.DebugLogFormat("[DiamondObtainPage - HandleClaimResult] {0} - {1} - {2} - {3} - {4} - {5} - {6} - {7}", 
                    DateTime.Now, claimResult.ErrorCode, claimResult.ClaimedPropType, claimResult.ClaimedPropAmount, claimResult.ClaimedPropName,
                    claimResult.ClaimedPropIconID, claimResult.DailyChances, claimResult.ClaimedItemPosition);

                stopPosition = claimResult.ClaimedItemPosition;
            }
            else
            {
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshDiamondAccount = true;
                MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshTicketAccount = true;
                CustomDebug.DebugLogError("[DiamondObtainPage HandleClaimResult] claimed roulette result is null");
            }
        }

        /// <summary>
        /// A message with no value counts as an error; otherwise its first element sets the flag.
        /// </summary>
        private void SetClaimError(object[] mParams)
        {
            if (mParams != null && mParams.Length > 0)
                claimError = (bool) mParams[0];
            else
                claimError = true;
        }

        /// <summary>
        /// Ends the pending claim as an error and leaves the page.
        /// </summary>
        private void HandleClaimTimeout(object[] mParams)
        {
            isSpin = false;
            claimError = true;
            ClosePage();
        }

        /// <summary>
        /// Drives one spin in three phases: a 4 second wind-up, a loop of fast 0.6 second turns
        /// that lasts until the claim is settled, and a 5 second slowdown onto the won sector. The
        /// end tweens call CompleteSpinWheel and CompleteSpinPointer, which start the result
        /// display.
        /// </summary>
        private IEnumerator  SpinSingleWheel()
        {
            int wheelTurns = 0;
            WaitForSeconds waitSeconds = new WaitForSeconds(0.59f);

            AudioController.Instance.SoundPlay("wheelStart", 0.8f, false);
            isSoundPlaying = true;
            wheelContainerRect.DORotate(new Vector3(0, 0, -360f), 4f, RotateMode.FastBeyond360)
                .SetLoops(1, LoopType.Incremental)
                .SetEase(wheelStartCurve);
            pointerRect.DORotate(new Vector3(0, 0, 25f), 4f, RotateMode.Fast)
                .SetLoops(1, LoopType.Restart)
                .SetEase(pointerStartCurve);
            // Waits slightly less than the 4 second tweens, then snaps the pointer to zero before
            // the fast phase starts.
            yield return new WaitForSeconds(3.9f);
            isSoundPlaying = false;
            pointerRect.localRotation = Quaternion.Euler(0, 0, 0);

            // Each pass starts one full turn and four pointer ticks of 0.15 seconds, together 0.6
            // seconds, then waits 0.59 seconds. While the claim is pending, turns are counted
            // without limit. Once it is settled, counting continues to DefaultSpinTimes and the
            // next pass exits only if claimError is false. If the response is already in, passes
            // one to five count up and pass six reads claimError, so at least six fast turns run.
            bool keepSpinning = true;
            while (keepSpinning)
            {
                AudioController.Instance.SoundPlay("wheelHighspeed", 0.8f, false);
                isSoundPlaying = true;
                wheelContainerRect.DORotate(new Vector3(0, 0, -360f), 0.6f, RotateMode.FastBeyond360)
                    .SetLoops(1, LoopType.Incremental)
                    .SetEase(Ease.Linear);
                pointerRect.DORotate(new Vector3(0, 0, 25f), 0.15f, RotateMode.Fast)
                    .SetLoops(4, LoopType.Restart)
                    .SetEase(pointerRunningCurve);
                if (isSpin)
                {
                    wheelTurns++;
                }
                else
                {
                    if (wheelTurns < DefaultSpinTimes) 
                    {
                        wheelTurns++;
                    }
                    else
                    {
                        keepSpinning = claimError;
                    }
                }
                yield return waitSeconds;
                isSoundPlaying = false;
            }

            CustomDebug.DebugLogFormat("spin loop count{0}", wheelTurns);
            // Worked example: stopPosition 3 gives stopDegree (3 - 1) * 45 = 90, so the wheel
            // eases to -450 degrees; stopPosition 1 gives 0, and 0 gives -45, which lands where 8
            // would at 315.
            int stopDegree = 0;

            // Stop the wheel to the given position.
            // The position of the sector locates in the center. (0 and 8 are also regarded as the same position)
            // Given by the response of the claiming roulette.
             
            stopDegree = (stopPosition - 1) * RotateDegree;
            CustomDebug.DebugLogWarningFormat("stop item: {0} - stop position: {1}", stopPosition ,stopDegree);
            AudioController.Instance.SoundPlay("wheelEnd", 0.8f, false);
            isSoundPlaying = true;
            wheelContainerRect.DORotate(new Vector3(0, 0, -360f - stopDegree), 5f, RotateMode.FastBeyond360)
                .SetLoops(1, LoopType.Incremental)
                .SetEase(wheelEndCurve)
                .OnComplete(CompleteSpinWheel);
            pointerRect.DORotate(new Vector3(0f, 0f, 0f), 5f, RotateMode.Fast)
                .SetLoops(1, LoopType.Restart)
                .SetEase(pointerEndCurve)
                .OnComplete(CompleteSpinPointer);
            yield return new WaitForSeconds(5f);
            isSoundPlaying = false;
        }

        /// <summary>
        /// Wheel and pointer finish separately, so each callback sets its own flag and asks
        /// ShowResult, which acts only on the second call.
        /// </summary>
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
        /// Once both tweens are done, the spin effects are hidden and the result is shown after a
        /// 0.1 second delay.
        /// </summary>
        private void ShowResult()
        {
            if (spinWheelFinished && spinPointerFinished)
            {
                ShowSpinEffect(false);
                StartCoroutine(DelayShowRouletteResult());
            }
        }

        private IEnumerator DelayShowRouletteResult()
        {
            yield return new WaitForSeconds(0.1f);
            ShowRouletteResult();
        }

        /// <summary>
        /// Repeats spins while isAutoSpin stays true. After starting a spin it waits 7.5 seconds,
        /// which is shorter than a full spin (about 3.9 + 6 × 0.59 + 5 seconds), so it then polls
        /// about every half second until isSpinRunning clears before starting the next spin.
        /// </summary>
        private IEnumerator  AutoSpinLuckeWheel()
        {
            isAutoSpin = true;
            while (isAutoSpin)
            {
                if (!isSpinRunning)
                {
                    playBtnRaycast.raycastTarget = false;
                    PlayLuckyWheel();
                    yield return new WaitForSeconds(5f);
                    yield return new WaitForSeconds(2f);
                }
                else
                {
                    yield return null;
                }
                yield return new WaitForSeconds(0.5f);
            }
            
        }

        /// <summary>
        /// Resets the end-of-tween flags, then rechecks the balance because auto spin calls this
        /// without a press. With enough balance it sends the claim for currentRouletteID, marks the
        /// claim pending, locks the return button, starts effects and the spin coroutine, and sends
        /// the bet to the header. Account refreshes are held off until the result. Without enough
        /// balance, auto spin stops, the play control is restored and the store prompt opens.
        /// </summary>
        private void PlayLuckyWheel()
        {
            CustomDebug.DebugLogFormat("[DiamondObtainPage OnPlay] currentBetAmount = {0} DRAROVOAccountManager.instance.DisplayAccountBalance = {1} ", currentBetAmount, MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance);

            spinWheelFinished = false;
            spinPointerFinished = false;
            if (currentBetAmount <= MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance)
            {
                isSpinRunning = true;
                Singleton<RouletteManager>.instance.ClaimFortuneRoulette(currentRouletteID);
                isSpin = true;
                EnableReturnBtn(false);
                ShowSpinEffect(true);
                ShowNormalSpinBtnAnims(!isAutoSpin);
                MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "RefreshDiamondObtainAccount", new object[]{(double) currentBetAmount});

                StartCoroutine(SpinSingleWheel());
                MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshDiamondAccount = false;
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = false;
            }
            else
            {
                isAutoSpin = false;
                ShowNormalSpinBtn(true);
                playBtnRaycast.raycastTarget = true;
                DirectToStore();
            }
        }

        /// <summary>
        /// Final step of a spin, called from DelayShowRouletteResult. Error code 0 shows the
        /// reward, applies a returned account with a positive balance and adds diamond prizes to
        /// the total; any other code shows the error and leaves the page. Both paths turn account
        /// refreshes back on and free the controls.
        /// </summary>
        private void ShowRouletteResult()
        {
            
            // If no result arrived, the flag is set, the return button and play button are turned
            // back on, isSpinRunning is cleared, and the method returns.
            if (claimResult == null)
            {
                claimError = true;
                CustomDebug.DebugLogError("claimed roulette result is null");
                EnableReturnBtn(true);
                playBtnRaycast.raycastTarget = true;
                isSpinRunning = false;
                return;
            }

            if (claimResult.ErrorCode == 0)
            {
                rewardPresentationPage.DisplayReward(claimResult.ClaimedPropType, (int)claimResult.ClaimedPropAmount);
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                if (claimResult.Account != null && claimResult.Account.Balance > 0f)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(claimResult.Account);
                    // The applied account is cleared from the response so the same balance isn't
                    // set again from this object.
                    claimResult.Account = null;
                }

                if (claimResult != null && claimResult.ClaimedPropType == (byte) SlotMachinePropType.Diamond)
                {
                    totalWonDiamondAmount += (int) claimResult.ClaimedPropAmount;
                    totalWonValueTxt.text = totalWonDiamondAmount.ToString("#,##0");
                }
                else
                {
                    if (claimResult == null)
                    {
                        CustomDebug.DebugLog("[DiamondObtainPage HandleClaimResult] Claim result is null");
                    }
                    else
                    {
                        CustomDebug.DebugLogFormat("[DiamondObtainPage HandleClaimResult] Claim RewardType = {0} Reward Amount = {1}", claimResult.ClaimedPropType, claimResult.ClaimedPropAmount);    
                    }
                }

                MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshDiamondAccount = true;
                MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "RefreshAccount");
                MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshTicketAccount = true;
                MgrSingleton<PageManager>.instance.refreshPage("HeaderPage", "refreshTournamentTickets");
            }
            else
            {
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshTicketAccount = true;
                MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshDiamondAccount = true;
                claimError = true;
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int) claimResult.ErrorCode, 2f);
                ClosePage();
            }

            EnableReturnBtn(true);
            playBtnRaycast.raycastTarget = true;
            isSpinRunning = false;
        }

        /// <summary>
        /// Sets the level badge and fills wheel sectors from the roulette's items. Levels 1 to 6
        /// use their own image and 7 to 12 reuse the first six, so level 9 shows the sprite at
        /// index 9 - 6 - 1 = 2. At most eight items are shown, each placed by its one-based
        /// ItemPosition. A sector shows the prize icon if the sprite loads and the prize name
        /// otherwise, along with its amount.
        /// </summary>
        private void UpdateRouletteInfo(List<RouletteItem> items, int rouletteLevel)
        {
            CustomDebug.DebugLogFormat("[DiamondObtainPage UpdateRouletteInfo] Update Roulette Information rouletteLevel = {0}", rouletteLevel);
            if (rouletteLevel <= 6 && rouletteLevel > 0)
            {
                rouletteLevelImg.sprite = levelImgs[rouletteLevel - 1].sprite;
                rouletteLevelImg.SetNativeSize();
                autoLevelImg.sprite = autoLevelImgs[rouletteLevel - 1].sprite;
                autoLevelImg.SetNativeSize();
            }
            else if (rouletteLevel <= 12 && rouletteLevel > 6)
            {
                rouletteLevelImg.sprite = levelImgs[rouletteLevel - 6 - 1].sprite;
                rouletteLevelImg.SetNativeSize();
                autoLevelImg.sprite = autoLevelImgs[rouletteLevel - 6 - 1].sprite;
                autoLevelImg.SetNativeSize();
            }
            else
            {
                CustomDebug.DebugLogErrorFormat("[DiamondObtainPage UpdateRouletteInfo] rouletteLevel = {0}", rouletteLevel);
            }

            if (items != null && items.Count > 0)
            {
                int count = items.Count <= 8 ? items.Count : SectorCount;
                string resourcePath = string.Empty;

                for (int i = 0; i < count; i++)
                {
                    resourcePath = string.Format(string.Format("Icons/wheelIcon/WheelPrizeIcon{0}", items[i].PropIconID));
                    Sprite propSprite = DRAROVOResourceManager.loadResource<Sprite>(resourcePath);
                    if (propSprite == null)
                    {
                        sectorImgs[items[i].ItemPosition - 1].gameObject.SetActive(false);
                        sectorDescTxts[items[i].ItemPosition - 1].gameObject.SetActive(true);
                        sectorDescTxts[items[i].ItemPosition - 1].text = items[i].PropName;
                    }
                    else
                    {
                        sectorImgs[items[i].ItemPosition - 1].gameObject.SetActive(true);
                        sectorDescTxts[items[i].ItemPosition - 1].gameObject.SetActive(false);
                        sectorImgs[items[i].ItemPosition - 1].sprite = propSprite;
                    }
                    sectorCountTxts[items[i].ItemPosition - 1].text = ((int) items[i].PropAmount).ToString("#,##0");
                }
            }
            else
            {
                CustomDebug.DebugLogError("[DiamondObtainPage UpdateRouletteInfo] items of RouletteItem is null");
            }
        }

        /// <summary>
        /// Get the corresponding bet amount for a certain level.
        /// </summary>
        /// <param name="level">Roulette level</param>
        /// <returns>Return the bet amount of a certain level for the player.</returns>
        private long GetSpecifiedBetAmount(int level)
        {
            if (betSelectionMap.ContainsKey(level))
            {
                return betSelectionMap[level];
            }
            else
            {
                CustomDebug.DebugLogErrorFormat("[DiamondObtainPage GetSpecifiedBetAmount] betSelectionMap does not contains key {0}", level);
            }
            return 0; // Bet amount should never be zero.
        }

        /// <summary>
        /// Looks up roulette data by key; a missing key is logged and gives null.
        /// </summary>
        private FortuneRoulette GetSpecifiedRouletteItem(int level)
        {
            if (currentRoulettes.ContainsKey(level))
            {
                return currentRoulettes[level];
            }
            else
            {
                CustomDebug.DebugLogErrorFormat("[DiamondObtainPage GetSpecifiedRouletteItem] currentRoulettes does not contains key {0}", level);
            }
            return null;
        }

        /// <summary>
        /// Shows or hides the running effect and button glow nodes; showing restarts their tweens
        /// from the start, and hiding pauses the spin texture tween.
        /// </summary>
        private void ShowSpinEffect(bool show)
        {
            runningEffectsAnim.SetActive(show);
            btnClickGlowAnim.SetActive(show);
            if (show)
            {
                spintexAnim.DORestart();
                if (clickGlowAnims != null)
                {
                    for (int i = 0; i < clickGlowAnims.Length; i++)
                    {
                        clickGlowAnims[i].DORestart();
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
                        clickGlowAnims[i].DORestart();
                    }
                }
            }
        }

        /// <summary>
        /// Exactly one of the normal and auto spin button nodes is active at a time.
        /// </summary>
        private void ShowNormalSpinBtn(bool normal)
        {
            normalSpinBtn.SetActive(normal);
            autoSpinBtn.SetActive(!normal);
        }

        /// <summary>
        /// Restarts the tweens of the normal button for a manual spin or of the auto button during
        /// auto spin.
        /// </summary>
        private void ShowNormalSpinBtnAnims(bool normal)
        {
            if (normal)
            {
                if (normalSpinBtnAnims != null)
                {
                    for (int i = 0; i < normalSpinBtnAnims.Length; i++)
                    {
                        normalSpinBtnAnims[i].DORestart();
                    }    
                }
            }
            else
            {
                if (autoSpinBtnAnims != null)
                {
                    for (int i = 0; i < autoSpinBtnAnims.Length; i++)
                    {
                        autoSpinBtnAnims[i].DORestart();
                    }    
                }
            }
        }

        /// <summary>
        /// Opens a prompt about insufficient balance whose confirm action calls ConfirmGoToStore.
        /// </summary>
        private void DirectToStore()
        {
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty,
                "@slotCoinNotEnough", 0f, "@recharge", "@cancel", true, null, ConfirmGoToStore, null, null);
        }

        /// <summary>
        /// Starts the store flow by requesting the discount list from StorePageManager.
        /// </summary>
        private void ConfirmGoToStore()
        {
            CustomDebug.DebugLog("[DiamondObtainPage ConfirmGoToStore] Go to store if not coin is not enough");
            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        /// <summary>
        /// Locked during a spin so the page can't be left mid-spin by its return button.
        /// </summary>
        private void EnableReturnBtn(bool enable)
        {
            onReturnBtn.interactable = enable;
        }

        /// <summary>
        /// Turns all account refresh flags back on and clears press, auto spin and running state,
        /// so the shared managers aren't left paused if the page exits mid-spin.
        /// </summary>
        private void ResetData()
        {
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
            MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshTicketAccount = true;
            MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshDiamondAccount = true;
            MgrSingleton<DRAROVOIncentivesManager>.instance.IsPlayDiamondObtain = false;
            isButtonDown = false;
            isAutoSpin = false;
            isSpinRunning = false;
        }

        /// <summary>
        /// Leaves the page through PageManager, which leads to onExit and its cleanup.
        /// </summary>
        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.BackPage(false);
        }
    }
}
