/*
 * Drives a twelve-sector prize wheel: it fills each sector with an icon or a prize name plus an
 * amount, then runs a three-phase spin with DOTween (wind-up, repeated high-speed turns, and a
 * final turn onto the winning sector). A spin starts only through StartSpinWheel, which checks the
 * current roulette info and sends a claim request. While the spin runs, outside callers steer it
 * through SetSpinStauts, SetClaimError and SetStopPosition, which the spin coroutine reads on each
 * turn. Progress and results are passed to the "LuckWheelPage" page as page messages. The
 * isSoundPlaying flag, set during each spin phase, lets HideRoulettePage delay the hide while a
 * wheel sound is playing.
 */
using DRAROVO.GoalOn.Frontend.Protocol;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal {
    /// <summary>
    /// Marked for xLua hotfixing in stateless mode; the MonoBehaviour must be on the wheel page
    /// object, with all serialized references assigned.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class LuckWheelManager : MonoBehaviour {
        [SerializeField]
        GameObject luckyWheelObj;
        [SerializeField]
        RectTransform wheelContainerRect;
        [SerializeField]
        RectTransform pointerRect;
        [SerializeField]
        GameObject guidanceShadowObj;
        [SerializeField]
        GameObject spinBtn1;
        /// <summary>
        /// These sector arrays are indexed by a prize's ItemPosition minus one, so positions run
        /// from 1 to 12 and each array needs at least SectorCount entries.
        /// </summary>
        [SerializeField]
        Image[] sectorImgs;
        [SerializeField]
        Text[] sectorDescTxts;
        [SerializeField]
        Text[] sectorCountTxts;
        [SerializeField]
        RectTransform[] sectorObjRects;

        /// <summary>
        /// With twelve sectors each sector spans 30 degrees, the step used to turn a stop position
        /// into a wheel angle in SpinSingleWheel.
        /// </summary>
        const int SectorCount = 12;

        private DOTweenAnimation showWheelAnim;
        private DOTweenAnimation dismissWheelAnim;
        [SerializeField]
        private DOTweenAnimation btnClickGlow;
        [SerializeField]
        private DOTweenAnimation spinTex;

        [SerializeField]
        private GameObject spinRunningEffects;
        [SerializeField]
        private GameObject spinEndEffects;
        [SerializeField]
        private GameObject spinEndParticleObj;
        [SerializeField]
        private DOTweenAnimation resultGlowAnim;
        [SerializeField]
        private DOTweenAnimation resultShadowAnim1;
        [SerializeField]
        private DOTweenAnimation resultShadowAnim2;

        List<DOTweenAnimation> btnShowAnims = new List<DOTweenAnimation>();
        List<DOTweenAnimation> btnDismissAnims = new List<DOTweenAnimation>();

        [SerializeField]
        DOTweenAnimation startAnim;
        [SerializeField]
        DOTweenAnimation endAnim;

        [SerializeField]
        DOTweenAnimation pointerStartAnim;

        [SerializeField]
        DOTweenAnimation pointerRunningAnim;

        [SerializeField]
        DOTweenAnimation pointerEndAnim;

        [SerializeField]
        DOTweenAnimation itemScaleAnim;

        /// <summary>
        /// Ease curves are copied from the serialized DOTweenAnimation components so that
        /// code-built tweens can reuse curves authored in the inspector.
        /// </summary>
        private AnimationCurve wheelStartCurve;
        private AnimationCurve wheelEndCurve;
        private AnimationCurve pointerStartCurve;
        private AnimationCurve pointerRunningCurve;
        private AnimationCurve pointerEndCurve;
        private AnimationCurve itemScaleCurve;

        /// <summary>
        /// True while a wheel sound for the current spin phase is treated as playing; DelayHide
        /// waits on it, for at most 1.5 seconds.
        /// </summary>
        bool isSoundPlaying = false;

        /// <summary>
        /// While true, the high-speed loop keeps turning; outside code sets it false once the claim
        /// result is known.
        /// </summary>
        bool isSpin = false;
        /// <summary>
        /// One-based winning sector, set from outside before the high-speed loop ends, because the
        /// final rotation angle is read from it then.
        /// </summary>
        int stopPosition = -1;
        /// <summary>
        /// Minimum number of counted high-speed turns before the loop may stop, once isSpin is
        /// false.
        /// </summary>
        const int DefaultSpinTimes = 5;
        /// <summary>
        /// When true at the point the loop would stop, the high-speed loop keeps running.
        /// </summary>
        bool claimError = false;
        /// <summary>
        /// Set separately by the wheel and pointer end tweens so that ShowResult can tell when both
        /// have finished.
        /// </summary>
        bool spinWheelFinished;
        bool spinPointerFinished;

        Color alphaColor = new Color(1,1,1,0);

        /// <summary>
        /// Curves are read in Awake, so they exist before Start or any spin, and the six
        /// curve-source animations must be assigned in the inspector.
        /// </summary>
        void Awake()
        {
            InitCurve();
        }

        // Use this for initialization
        void Start() {
            InitAnim();
            InitializeRouletteInfo();
        }

        /// <summary>
        /// Finds the show and disappear animations among the wheel object's DOTweenAnimation
        /// components by their id strings.
        /// </summary>
        private void InitAnim()
        {
            DOTweenAnimation[] anims = luckyWheelObj.GetComponents<DOTweenAnimation>();
            if (anims!=null)
            {
                for (int i = 0; i < anims.Length; i++)
                {
                    if (anims[i].id == "show")
                    {
                        showWheelAnim = anims[i];
                    }
                    else if (anims[i].id == "disappear")
                    {
                        dismissWheelAnim = anims[i];
                    }
                }
            }
        }

        void InitCurve()
        {
            wheelStartCurve = startAnim.easeCurve;
            wheelEndCurve = endAnim.easeCurve;
            pointerStartCurve = pointerStartAnim.easeCurve;
            pointerRunningCurve = pointerRunningAnim.easeCurve;
            pointerEndCurve = pointerEndAnim.easeCurve;
            itemScaleCurve = itemScaleAnim.easeCurve;
        }

        /// <summary>
        /// Fills the sectors from one of two prize lists and only logs an error if the count is not
        /// twelve; every item is still placed by its ItemPosition.
        /// </summary>
        void InitializeRouletteInfo()
        {
            var rouletteItems = new List<RouletteItem>();
            // Stored prizes are used once, because the flag is reset straight after copying; later
            // builds read the incentives manager's list.
            if (MgrSingleton<DRAROVORouletteManager>.instance.UseStoredWheelPrizes)
            {
                rouletteItems.AddRange(MgrSingleton<DRAROVORouletteManager>.instance.CurrentRouletteItems);
                MgrSingleton<DRAROVORouletteManager>.instance.ResetUseStoredStatus();
            }
            else
            {
                rouletteItems.AddRange(MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentRouletteItems);
            }
            if(rouletteItems.Count!=SectorCount)
            {
                CustomDebug.DebugLogErrorFormat("{0} - Wrong Item Count {1}", DateTime.Now, rouletteItems.Count);
            }

            var count = rouletteItems.Count;
            var path = string.Empty;
            for (int i = 0; i < count; i++)
            {
                // The icon path is built from the prize's icon id; if no sprite loads, the sector
                // shows the prize name as text in place of the image.
                path = string.Format("Icons/wheelIcon/WheelPrizeIcon{0}", rouletteItems[i].PropIconID);
                var sprite = DRAROVOResourceManager.loadResource<Sprite>(path);
                if (sprite == null)
                {
                    sectorImgs[rouletteItems[i].ItemPosition-1].gameObject.SetActive(false);
                    sectorDescTxts[rouletteItems[i].ItemPosition-1].gameObject.SetActive(true);
                    sectorDescTxts[rouletteItems[i].ItemPosition-1].text = rouletteItems[i].PropName;
                }
                else
                {
                    sectorImgs[rouletteItems[i].ItemPosition-1].gameObject.SetActive(true);
                    sectorDescTxts[rouletteItems[i].ItemPosition-1].gameObject.SetActive(false);
                    sectorImgs[rouletteItems[i].ItemPosition-1].sprite = sprite;
                }
                // The amount is truncated to int and shown with thousands separators,
                // for example 12500 becomes "12,500".
                sectorCountTxts[rouletteItems[i].ItemPosition-1].text = ((int)rouletteItems[i].PropAmount).ToString("#,##0");
            }
        }

        /// <summary>
        /// A spin starts only when roulette info exists, IsClaimable is nonzero and DailyChances is
        /// above zero; every other case shows the same not-available prompt and asks the page to
        /// hide the wheel on error.
        /// </summary>
        void SpinTheWheel()
        {
            var rouletteClaimableInfo = MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentRouletteInfo;
            if (rouletteClaimableInfo != null)
            {
                if (rouletteClaimableInfo.IsClaimable != 0)
                {
                    if (rouletteClaimableInfo.DailyChances > 0)
                    {
                        isSpin = true;
                        // Account and ticket refresh are switched off before the claim is sent,
                        // and the spin visuals start at once without waiting for the claim reply.
                        MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = false;
                        MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshTicketAccount = false;
                        Singleton<RouletteManager>.instance.ClaimRoulette(MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentRouletteID);
                        spinTex.DORestart();
                        spinRunningEffects.SetActive(true);
                        spinEndEffects.SetActive(false);
                        spinEndParticleObj.SetActive(false);
                        TurnWheel();
                    }
                    else
                    {
                        MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@rouletteNotAvaliable");
                        MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "hideRouletteWheelWhenError");
                    }
                }
                else
                {
                    // If the roulette is not claimable but chances remain, the user roulette
                    // status is requested again after six seconds.
                    if (rouletteClaimableInfo.DailyChances > 0)
                    {
                        StartCoroutine(DelayGetStatus());
                    }
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@rouletteNotAvaliable");
                    MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "hideRouletteWheelWhenError");
                }
            }
            else
            {
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@rouletteNotAvaliable");
                MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "hideRouletteWheelWhenError");
            }
        }

        /// <summary>
        /// Tells the page to start its running animation, then runs the spin as a coroutine.
        /// </summary>
        void TurnWheel()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "playRunningAnim", true);
            StartCoroutine(SpinSingleWheel());
        }

        void CompleteSpinWheel()
        {
            spinWheelFinished = true;
            ShowResult();
        }
        void CompleteSpinPointer()
        {
            spinPointerFinished = true;
            ShowResult();
        }
        void ShowResult()
        {
            // Two tweens call this, and it runs only after both have reported. These flags are
            // cleared once the result is shown, so the next spin waits for both tweens again.
            if (spinWheelFinished&&spinPointerFinished)
            {
                spinWheelFinished = false;
                spinPointerFinished = false;
                PlayResultAnims();
                StartCoroutine(DelayShowRouletteResult());
            }
        }

        /// <summary>
        /// Swaps the running effects for the end effects and restarts any result animations that
        /// are assigned.
        /// </summary>
        void PlayResultAnims()
        {
            spinRunningEffects.SetActive(false);
            spinEndEffects.SetActive(true);
            spinEndParticleObj.SetActive(true);
            if (resultGlowAnim!=null)
            {
                resultGlowAnim.DORestart();
            }
            if (resultShadowAnim1!=null)
            {
                resultShadowAnim1.DORestart();
            }
            if (resultShadowAnim2!=null)
            {
                resultShadowAnim2.DORestart();
            }
        }

        IEnumerator DelayGetStatus()
        {
            yield return new WaitForSeconds(6);
            Singleton<RouletteManager>.instance.RequestGetUserRoulette();
        }

        /// <summary>
        /// Phase one spins the wheel one turn in 4 seconds on the start curve while the pointer
        /// swings to 25 degrees. Phase two repeats one-turn linear spins, each about 0.6 seconds
        /// long, until the stop rule below is met. Phase three turns the wheel onto the winning
        /// sector over 5 seconds.
        /// </summary>
        IEnumerator SpinSingleWheel()
        {
            int loopCount = 0;
            var loopWait = new WaitForSeconds(0.59f);
            AudioController.Instance.SoundPlay("wheelStart", 0.8f, false);
            isSoundPlaying = true;
            wheelContainerRect.DORotate(new Vector3(0, 0, -360), 4f, RotateMode.FastBeyond360).SetEase(wheelStartCurve).SetLoops(1, LoopType.Incremental);
            pointerRect.DORotate(new Vector3(0, 0, 25), 4f, RotateMode.Fast).SetEase(pointerStartCurve).SetLoops(1);
            // Waiting 3.9 seconds lets the high-speed phase begin 0.1 seconds before the 4-second
            // wind-up tweens end, and the pointer is then snapped back to zero.
            yield return new WaitForSeconds(3.9f);
            isSoundPlaying = false;
            pointerRect.localRotation = Quaternion.Euler(0, 0, 0);
            bool stop = true;

            while (stop)
            {
                AudioController.Instance.SoundPlay("wheelHighspeed", 0.8f, false);
                isSoundPlaying = true;
                wheelContainerRect.DORotate(new Vector3(0, 0, -360), 0.6f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(1, LoopType.Incremental);
                // Four pointer swings of 0.15 seconds each fill one 0.6-second wheel turn, and the
                // loop waits 0.59 seconds before starting the next turn.
                pointerRect.DORotate(new Vector3(0, 0, 25), 0.15f, RotateMode.Fast).SetEase(pointerRunningCurve).SetLoops(4, LoopType.Restart);
                // Turns are counted while isSpin is true. Once it is false, counting goes up to
                // five, and the next turn sets stop from claimError. If isSpin is false from the
                // start, that is six turns: counts 0 to 5, then the sixth turn ends the loop when
                // claimError is false.
                if (isSpin)
                {
                    loopCount++;
                }
                else
                {
                    if (loopCount < DefaultSpinTimes)
                    {
                        loopCount++;
                    }
                    else
                    {
                        stop = claimError;
                    }
                }
                yield return loopWait;
                isSoundPlaying = false;
            }
            CustomDebug.DebugLogFormat("spin loop count{0}", loopCount);
            var stopPos = 0;
            {
                // Each sector is 30 degrees past sector 1. For example, stopPosition 4 gives
                // stopPos 90, so the wheel ends at -450 degrees.
                stopPos = (stopPosition - 1) * 30;
                CustomDebug.DebugLogWarningFormat("stop item: {0} - stop position: {1}", stopPosition, stopPos);
            }
            AudioController.Instance.SoundPlay("wheelEnd", 0.8f, false);
            isSoundPlaying = true;
            // The wheel and pointer end tweens each report completion, and ShowResult acts only
            // after both have reported.
            wheelContainerRect.DORotate(new Vector3(0, 0, -360 - stopPos), 5f, RotateMode.FastBeyond360).SetEase(wheelEndCurve).SetLoops(1, LoopType.Incremental)
                .OnComplete(() => { CompleteSpinWheel(); });
            pointerRect.DORotate(new Vector3(0, 0, 0), 5f, RotateMode.Fast).SetLoops(1, LoopType.Restart).SetEase(pointerEndCurve)
                .OnComplete(() =>
                {
                    CompleteSpinPointer();
                });
            // The final wheel sound counts as playing for the full 5 seconds of the end tweens.
            yield return new WaitForSeconds(5f);
            isSoundPlaying = false;
        }

        /// <summary>
        /// Gives the result effects two seconds to play before the page is told to show the claim
        /// result.
        /// </summary>
        IEnumerator DelayShowRouletteResult()
        {
            yield return new WaitForSeconds(2);
            MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "showClaimRouletteResult");
        }

        /// <summary>
        /// Checks once per frame and hides the wheel as soon as no spin sound is flagged, or after
        /// 1.5 seconds of accumulated frame time, whichever comes first.
        /// </summary>
        IEnumerator DelayHide()
        {
            float sumTime = 0;
            while (true)
            {
                sumTime += Time.deltaTime;
                if (!isSoundPlaying || sumTime >= 1.5f)
                {
                    break;
                }
                yield return null;
            }
            MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "hideRouletteWheel");
        }

        public void StartSpinWheel()
        {
            SpinTheWheel();
        }

        /// <summary>
        /// Read by the high-speed loop only when it reaches its stop check, so setting it later
        /// than that has no effect on the current spin.
        /// </summary>
        public void SetClaimError(bool error)
        {
            claimError = error;
        }
        public void SetSpinStauts(bool spin)
        {
            isSpin = spin;
        }
        /// <summary>
        /// Must be set before the high-speed loop ends; SpinSingleWheel reads it once to compute
        /// the final angle.
        /// </summary>
        public void SetStopPosition(int pos)
        {
            stopPosition = pos;
        }

        public void HideRoulettePage()
        {
            StartCoroutine(DelayHide());
        }

        /// <summary>
        /// Stops the page's running animation and then deactivates the wheel object.
        /// </summary>
        public void CloseAnim()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "playRunningAnim", false);
            luckyWheelObj.SetActive(false);
        }

        /// <summary>
        /// Slides the wheel to anchored Y -782 over 0.3 seconds; ShowAnim brings it back to -400.
        /// </summary>
        public void DismissAnim()
        {
            luckyWheelObj.GetComponent<RectTransform>().DOAnchorPosY(-782, 0.3f).SetEase(Ease.InOutQuad);
        }

        public void ShowAnim()
        {
            luckyWheelObj.GetComponent<RectTransform>().DOAnchorPosY(-400, 0.3f).SetEase(Ease.OutQuad);
        }

        public void DisplayWheelObj(bool display)
        {
            luckyWheelObj.SetActive(display);
        }

        public bool CheckWheelObjShown()
        {
            return luckyWheelObj.activeInHierarchy;
        }

        public void ClosePage()
        {
            Destroy(gameObject);
        }

        public void ShowBtn(bool show)
        {
            spinBtn1.SetActive(show);
        }

        public void PlayBtnDissmissAnim()
        {
            foreach (DOTweenAnimation anim in btnDismissAnims)
            {
                anim.DORestart();
            }
        }

        public void PlayClickAnim()
        {
            btnClickGlow.gameObject.SetActive(true);
            btnClickGlow.DOPlay();
        }

        public void PlaySpinEndEffect(bool play)
        {
            spinEndParticleObj.SetActive(play);
        }

        public void ShowGuidanceShadowObj(bool show)
        {
            if (show)
            {
                guidanceShadowObj.SetActive(true);
                DOTweenAnimation anim = guidanceShadowObj.GetComponent<DOTweenAnimation>();
                if (anim != null)
                {
                    anim.DORestart();
                }
            }
            else
            {
                guidanceShadowObj.SetActive(false);
            }
        }

        /// <summary>
        /// Spins the wheel to -720 degrees, two full turns, with the caller's duration and ease,
        /// and turns on the running effects.
        /// </summary>
        public void LevelUpRotate(float duration, Ease ease)
        {
            wheelContainerRect.DORotate(new Vector3(0, 0, -720), duration, RotateMode.FastBeyond360).SetEase(ease);
            spinRunningEffects.SetActive(true);
        }

        public void ScaleWheel(Vector3 target, float duration, Ease ease)
        {
            luckyWheelObj.GetComponent<RectTransform>().DOScale(target, duration).SetEase(ease);
        }

        public void SetWheelScale(Vector3 target)
        {
            luckyWheelObj.GetComponent<RectTransform>().localScale = target;
        }

        /// <summary>
        /// The distance argument is passed to DOAnchorPosY as the target anchored Y, not as an
        /// offset from the current position.
        /// </summary>
        public void MoveUp(bool up, float distance, float duration, Ease ease)
        {
            if (up)
            {
                if (luckyWheelObj != null)
                {
                    luckyWheelObj.GetComponent<RectTransform>().DOAnchorPosY(distance, duration).SetEase(ease);
                }
            }
            else
            {
                if (luckyWheelObj != null)
                {
                    luckyWheelObj.GetComponent<RectTransform>().DOAnchorPosY(distance, duration).SetEase(ease);
                }
            }
        }

        /// <summary>
        /// Tweens each sector's X scale to -1 over half a second on the item scale curve, which
        /// mirrors the sectors horizontally.
        /// </summary>
        public void WheelItemScaleAnim()
        {
            for (int i = 0; i < sectorObjRects.Length; i++)
            {
                sectorObjRects[i].DOScaleX(-1, 0.5f).SetEase(itemScaleCurve);
            }
        }

        public void AddToParent(Transform transform)
        {
            common.addToParent(gameObject.transform, transform);
        }
    }
}
