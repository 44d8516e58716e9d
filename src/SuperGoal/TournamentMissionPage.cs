/*
 * Runs the tournament mission prize popup and a small match-result panel. On entry the popup reads
 * the current mission from MissionsManager and caches its close tweens. It then either forwards
 * already-claimed props to a MultiplePrizeConfirmPage or, for an unfinished mission, shows a
 * prompt describing the prize. Every close path plays the mask and content tweens and pops the
 * page only after the longer of them has finished, and onExit clears the claimed data and click
 * registrations. MatchResultContent writes a result string into the home or away label and copies
 * a sprite given at construction.
 */
using System.Collections.Generic;
using DG.Tweening;
using Facebook.Unity;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class TournamentMissionPage : BasePage
    {
        /// <summary>
        /// Set by the caller before entry and inserted into the prize prompt text.
        /// </summary>
        public double entryFee;
        Mission currentmission;
        List<MissionProp> missionProps;
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        /// <summary>
        /// The wait before popping the page; it stays at 0.3 seconds only if no closecolor tween is
        /// found on the mask and no closescale tween on the content is longer.
        /// </summary>
        private float delay = 0.3f;

        public TournamentMissionPage()
        {
        }

        public override void onInit()
        {
            RegClickEvent("onConfirm", OnClose, 2f);
            RegClickEvent("onClose", OnClose, 2f);
        }

        public override void onEnter()
        {
            currentmission = MissionsManager.instance.CurrentMission;
            missionProps = new List<MissionProp>();
            missionProps = currentmission.Props;
            getVar<Text>("titleTxt").text = LanguageController.GetString("@missionPrizeTitle");
            InitializeObjects();
            // Claimed props take priority; a mission in any status other than NotFinished with
            // nothing claimed shows neither the confirm page nor the prompt.
            if (MissionsManager.instance.ClaimedProp.Count > 0)
            {
                ReceiveSuccess();
            }
            else if (MissionsManager.instance.GetMissionStatus(currentmission.Status) == MissionStatus.NotFinished)
            {
                InitPage();
            }
        }

        void InitPage()
        {
            string missionText = string.Empty;
            // With no props, the prompt and content toggles are left untouched.
            if (missionProps.Count > 0)
            {
                if (missionProps.Count == 1)
                {
                    string currency = RedeemConfigPage.GetCurrencySymbol(missionProps[0].PropType);
                    missionText = string.Format(LanguageController.GetString("@missionPrizePrompt"), currentmission.MaxProgress, entryFee, currency + missionProps[0].PropAmount, missionProps[0].PropName);
                }
                else
                {
                    // With two or more props only the first two are described, each amount
                    // prefixed with its own currency symbol.
                    string coins = RedeemConfigPage.GetCurrencySymbol(missionProps[0].PropType);
                    string points = RedeemConfigPage.GetCurrencySymbol(missionProps[1].PropType);
                    missionText = string.Format(LanguageController.GetString("@missionPrizePrompt2"), currentmission.MaxProgress, entryFee, coins + missionProps[0].PropAmount, missionProps[0].PropName, points + missionProps[1].PropAmount, missionProps[1].PropName);
                }

                getVar<Text>("promptText").text = missionText;
                getVarNode("CollectContent").SetActive(false);
                getVarNode("CanNotCollectContent").SetActive(true);
                getVarNode("onConfirm").SetActive(true);
            }
        }

        void InitializeObjects()
        {
            DOTweenAnimation[] bgAnimation = getVarNode("mask").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < bgAnimation.Length; i++)
            {
                if (bgAnimation[i].id == "closecolor")
                {
                    pageBGAnim = bgAnimation[i];
                    // The closecolor time is taken as is, and the closescale time replaces it only
                    // if longer: 0.2+0.1 and 0.4+0 give a delay of 0.4 seconds.
                    delay = bgAnimation[i].duration + bgAnimation[i].delay;
                }
            }

            DOTweenAnimation[] pageScale = getVarNode("content").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < pageScale.Length; i++)
            {
                if (pageScale[i].id == "closescale")
                {
                    pageScaleAnim = pageScale[i];
                    if (pageScale[i].duration + pageScale[i].delay > delay)
                    {
                        delay = pageScale[i].duration + pageScale[i].delay;
                    }
                }
            }
        }

        void ReceiveSuccess()
        {
            MultiplePrizeConfirmPage confirmPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage", true, true);
            MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
            confirmPage.ShowItemsInfo(MissionsManager.instance.ClaimedProp);
            // Confirming on that page closes this popup through the same tweened close.
            confirmPage.SetConfirmAction(OnClose, "@confirm");
        }

        public override void onExit()
        {
            // Clearing the claimed props keeps the next entry from reopening the confirm page for
            // the same prize.
            MissionsManager.instance.ClearClaimedData();
            UnRegClickAllEvent();
        }

        void OnClose()
        {
            ClosePage();
        }

        void ClosePage()
        {
            // Both tween fields are filled by InitializeObjects in onEnter, so closing relies on
            // the page having entered and on the prefab having both tweens.
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        System.Collections.IEnumerator DelayExec()
        {
            yield return new UnityEngine.WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }

    [Hotfix(HotfixFlag.Stateless)]
    class MatchResultContent : BasePage
    {
        Image _resultImage;
        string _result;
        bool _isHome;

        public MatchResultContent(Image resultImage, string result, bool isHome)
        {
            _resultImage = resultImage;
            _result = result;
            _isHome = isHome;
        }

        public override void onEnter()
        {
            // Only one side displays the result; the other label is set to empty.
            if (_isHome)
            {
                getVar<Text>("HomeResult").text = _result;
                getVar<Text>("AwayResult").text = string.Empty;
            }
            else
            {
                getVar<Text>("HomeResult").text = string.Empty;
                getVar<Text>("AwayResult").text = _result;
            }

            getVar<Image>("ResultImage").sprite = _resultImage.sprite;
            getVar<Image>("ResultImage").SetNativeSize();
        }

        public override void onExit()
        {
        }

        public override void onFunction(string name)
        {            
        }
    }
}
