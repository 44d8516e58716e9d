using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The daily lucky wheel (roulette), pushed from HomePage "onStartWheel" and by
    /// DRAROVORouletteManager for the level-up animation. The wheel itself is the LuckWheelManager
    /// on the prefab; this page drives it: "onPlay" spins (LuckWheelManager sends the claim), the
    /// claim reply ("RouletteClaimResult") gives the sector to stop on, and once the wheel has
    /// stopped ("showClaimRouletteResult") the prize opens RouletteResultPage (coins) or
    /// ReceiveSlotCoinsPage (other props). Closing either of those sends "hideRouletteWheel", which
    /// slides the wheel away and pops this page.
    /// Sector nodes (the same the LuckWheelManager binds): SectorIcon{n}, SectorDesc{n},
    /// SectorCount{n} for ItemPosition n = 1..12; level label WheelLevelTxt.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class LuckWheelPage : BasePage
    {
        const int SectorCount = 12;
        /// <summary>
        /// Seconds the wheel takes to slide away (LuckWheelManager.DismissAnim).
        /// </summary>
        const float DismissTime = 0.3f;

        private LuckWheelManager wheelManager;
        private bool isSpinning;
        private bool isRunning;
        private bool isClosing;
        private bool isLevelUpAnim;

        public LuckWheelPage()
        {
        }

        public override void onInit()
        {
            base.onInit();

            RegClickEvent("onPlay", OnPlay);
            RegClickEvent("onClose", OnClose);

            RegPageEvent("hideRouletteWheel", HideRouletteWheel);
            RegPageEvent("hideRouletteWheelWhenError", HideRouletteWheelWhenError);
            RegPageEvent("clearRouletteWheel", ClearRouletteWheel);
            RegPageEvent("setClaimError", SetClaimError);
            RegPageEvent("ClaimRouletteTimedout", ClaimRouletteTimedout);
            RegPageEvent("RouletteClaimResult", RouletteClaimResult);
            RegPageEvent("showClaimRouletteResult", ShowClaimRouletteResult);
            RegPageEvent("playRunningAnim", PlayRunningAnim);

            // The manager sits on the prefab (its root or a child); a fresh one comes with every
            // load of the prefab.
            wheelManager = mContainer.GetComponentInChildren<LuckWheelManager>(true);
        }

        public override void onEnter()
        {
            base.onEnter();

            isSpinning = false;
            isRunning = false;
            isClosing = false;
            isLevelUpAnim = false;

            if (wheelManager != null)
            {
                wheelManager.DisplayWheelObj(true);
                wheelManager.ShowBtn(true);
                wheelManager.ShowAnim();
            }
            ShowNewWheel(MgrSingleton<DRAROVORouletteManager>.instance.CurrentRouletteLevel);
        }

        public override void onExit()
        {
            StopAllCoroutines();
            UnRegClickAllEvent();
            UnRegPageAllEvent();

            // A spin cut short (error, timeout, leaving for the slot machine) must not leave the
            // balances frozen.
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
            MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshTicketAccount = true;

            base.onExit();
        }

        #region 转盘等级
        /// <summary>
        /// Shows the wheel level on the level label.
        /// </summary>
        public void ShowNewWheel(int level)
        {
            Text levelTxt = getVar<Text>("WheelLevelTxt");
            if (levelTxt != null)
            {
                levelTxt.text = string.Format("{0} {1}", LanguageController.GetString("@vipRouletteLvl"), level);
            }
        }

        /// <summary>
        /// Level-up: the wheel first shows the previous level's prizes (LuckWheelManager reads the
        /// stored ones when it starts), turns twice while its sectors flip, and comes out with the
        /// new level's prizes and label. The spin button is hidden meanwhile.
        /// </summary>
        public void ShowWheelLevelUpAnim(int oldLevel, int newLevel)
        {
            if (wheelManager == null)
            {
                return;
            }
            isLevelUpAnim = true;
            ShowNewWheel(oldLevel);
            wheelManager.ShowBtn(false);
            StartCoroutine(PlayLevelUpAnim(newLevel));
        }

        IEnumerator PlayLevelUpAnim(int newLevel)
        {
            // Lets the wheel slide in and LuckWheelManager.Start fill the old prizes first.
            yield return new WaitForSeconds(0.5f);

            wheelManager.ScaleWheel(new Vector3(1.1f, 1.1f, 1f), 0.3f, Ease.OutQuad);
            wheelManager.LevelUpRotate(2f, Ease.InOutQuad);
            yield return new WaitForSeconds(1f);

            wheelManager.WheelItemScaleAnim();
            // Half-way through the flip the sectors are edge-on, so the new prizes are put in then.
            yield return new WaitForSeconds(0.25f);
            RefreshSectors(MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentRouletteItems);
            ShowNewWheel(newLevel);
            yield return new WaitForSeconds(0.75f);

            wheelManager.ScaleWheel(Vector3.one, 0.3f, Ease.InQuad);
            wheelManager.PlaySpinEndEffect(true);
            yield return new WaitForSeconds(0.3f);

            isLevelUpAnim = false;
            wheelManager.ShowBtn(true);
        }

        /// <summary>
        /// Fills the sector of each prize by its ItemPosition (1..12): the icon when
        /// Icons/wheelIcon/WheelPrizeIcon{PropIconID} exists, else the prize name; and the amount.
        /// </summary>
        private void RefreshSectors(List<RouletteItem> items)
        {
            if (items == null)
            {
                return;
            }
            for (int i = 0; i < items.Count; i++)
            {
                int pos = items[i].ItemPosition;
                if (pos < 1 || pos > SectorCount)
                {
                    continue;
                }
                Image icon = getVar<Image>("SectorIcon" + pos);
                Text desc = getVar<Text>("SectorDesc" + pos);
                Text count = getVar<Text>("SectorCount" + pos);

                Sprite sprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Icons/wheelIcon/WheelPrizeIcon{0}", items[i].PropIconID));
                if (icon != null)
                {
                    icon.gameObject.SetActive(sprite != null);
                    icon.sprite = sprite;
                }
                if (desc != null)
                {
                    desc.gameObject.SetActive(sprite == null);
                    desc.text = items[i].PropName;
                }
                if (count != null)
                {
                    count.text = ((int)items[i].PropAmount).ToString("#,##0");
                }
            }
        }
        #endregion

        #region 按钮
        private void OnPlay()
        {
            if (wheelManager == null || isSpinning || isClosing || isLevelUpAnim)
            {
                return;
            }
            // LuckWheelManager checks the claimable info itself: when the wheel is not available it
            // prompts and sends "hideRouletteWheelWhenError".
            isSpinning = true;
            wheelManager.PlayClickAnim();
            wheelManager.ShowBtn(false);
            wheelManager.StartSpinWheel();
        }

        private void OnClose()
        {
            // The wheel can't be left while it turns: the claim is already sent.
            if (isRunning || isLevelUpAnim)
            {
                return;
            }
            ClosePage(true);
        }
        #endregion

        #region 页面事件
        private void HideRouletteWheel(params object[] msgParams)
        {
            ClosePage(true);
        }

        private void HideRouletteWheelWhenError(params object[] msgParams)
        {
            isSpinning = false;
            ClosePage(true);
        }

        /// <summary>
        /// Leaving for another screen (the slot machine): gone at once, without the slide.
        /// </summary>
        private void ClearRouletteWheel(params object[] msgParams)
        {
            ClosePage(false);
        }

        /// <summary>
        /// true while the claim has failed (HTTP error or timeout): the wheel keeps turning until
        /// the prompt is confirmed ("ClaimRouletteTimedout").
        /// </summary>
        private void SetClaimError(params object[] msgParams)
        {
            bool error = msgParams != null && msgParams.Length > 0 && msgParams[0] is bool && (bool)msgParams[0];
            if (wheelManager != null)
            {
                wheelManager.SetClaimError(error);
            }
        }

        /// <summary>
        /// The failed claim's prompt was confirmed: the wheel stops where it is and goes away.
        /// </summary>
        private void ClaimRouletteTimedout(params object[] msgParams)
        {
            isSpinning = false;
            if (wheelManager != null)
            {
                wheelManager.CloseAnim();
            }
            ClosePage(false);
        }

        /// <summary>
        /// The claim reply: on success the wheel is told where to stop and that the reply is in
        /// (it then slows down and lands there); the wheel's availability is passed on to the home
        /// screen. On an error the code is shown and the wheel goes away.
        /// </summary>
        private void RouletteClaimResult(params object[] msgParams)
        {
            RouletteClaimResult result = MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentClaimedResult;
            if (result == null || wheelManager == null)
            {
                return;
            }

            if (result.errorCode == IncentiveErrorCode.IncentiveError_None)
            {
                wheelManager.SetClaimError(false);
                wheelManager.SetStopPosition(result.ClaimedItemPosition);
                wheelManager.SetSpinStauts(false);

                MgrSingleton<DRAROVOIncentivesManager>.instance.UpdateRouletteClaimableInfo(result.RouletteID, result.LastClaimTime,
                    result.NextClaimTime, result.IsClaimable, result.DailyChances);
            }
            else
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)result.errorCode);
                isSpinning = false;
                wheelManager.CloseAnim();
                ClosePage(false);
            }
        }

        /// <summary>
        /// The wheel has stopped on the prize: the new balance is applied, then the prize is shown,
        /// coins with the store offer (RouletteResultPage), other props in ReceiveSlotCoinsPage.
        /// </summary>
        private void ShowClaimRouletteResult(params object[] msgParams)
        {
            isSpinning = false;
            RouletteClaimResult result = MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentClaimedResult;
            if (result == null)
            {
                ClosePage(true);
                return;
            }

            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
            MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshTicketAccount = true;
            if (result.ClaimedAccount != null)
            {
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(result.ClaimedAccount);
            }

            if (result.ClaimedRewardType == (int)PropType.Points)
            {
                RouletteResultPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<RouletteResultPage>("RouletteResultPage", false, true);
                MgrSingleton<PageManager>.instance.pushPage("RouletteResultPage");
                page.ShowCoinAmount((int)result.ClaimedRewardAmount);
            }
            else
            {
                MgrSingleton<DRAROVOIncentivesManager>.instance.ShowRewardInfo(result.ClaimedRewardType, (int)result.ClaimedRewardAmount);
            }
        }

        private void PlayRunningAnim(params object[] msgParams)
        {
            isRunning = msgParams != null && msgParams.Length > 0 && msgParams[0] is bool && (bool)msgParams[0];
            GameObject closeBtn = getVarNode("onClose");
            if (closeBtn != null)
            {
                closeBtn.SetActive(!isRunning);
            }
        }
        #endregion

        private void ClosePage(bool withAnim)
        {
            if (isClosing)
            {
                return;
            }
            isClosing = true;
            if (withAnim && wheelManager != null)
            {
                wheelManager.DismissAnim();
                StartCoroutine(DelayPop(DismissTime));
            }
            else
            {
                MgrSingleton<PageManager>.instance.popPage(mPageName);
            }
        }

        IEnumerator DelayPop(float delay)
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
