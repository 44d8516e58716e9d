/*
 * Runs an entry sequence for the tournament chip balance. It writes the balance into a label,
 * starts the chip animation, and tweens a counter from 0 to the balance over one second after a
 * one-second delay. onExecute copies that counter into the ChipAccount text each tick while
 * isTurnChipBalance is set. A last-share date kept in PlayerPrefs decides which step closes the
 * page. If the stored date is yesterday or earlier, the chip animation's completion closes it.
 * Otherwise the tween's completion does, first pushing a one-time guide page for new users. onExit
 * kills the tween and clears the animation's listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class TournamentChipsAnimation : BasePage
    {
        private bool isTurnChipBalance = false;
        private GameObject tournamentChipAnimation;
        private Text chipText;
        private int counterfeitChipValue = 0;
        private bool isShowShareContent = false;
        private Tween chipTween;
        
        public override void onEnter()
        {
            isTurnChipBalance = false;
            
            isShowShareContent = false;
            getVar<Text>("chipsTxt").text = string.Format(LanguageController.GetString("@chipsTxt"), MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance.ToString("#,##0"));
            tournamentChipAnimation = getVarNode("PrizeChallengChip");
            if (tournamentChipAnimation != null)
            {
                tournamentChipAnimation.SetActive(false);
            }
            
            // With no stored date, the default of two days ago lets the once-per-day check below
            // pass.
            string curShareDate = PlayerPrefs.GetString("lastShareTournamentDate");
            if (string.IsNullOrEmpty(curShareDate))
            {
                DateTime firstShareDate = DateTime.Now.Date.AddDays(-2);
                curShareDate = firstShareDate.ToString();
            }

            DateTime parsedShareDate;
            // A string that fails to parse also falls back to two days ago.
            if (!DateTime.TryParse(curShareDate, out parsedShareDate))
            {
                parsedShareDate = DateTime.Now.Date.AddDays(-2);
            }
            // Adding one day makes the check pass only when the stored date is before today: a
            // date of yesterday gives today, which passes, while today's date gives tomorrow,
            // which does not.
            DateTime lastShareDate = parsedShareDate.AddDays(1);
            if (lastShareDate <= DateTime.Now.Date)
            {
                isShowShareContent = true;
                
                // Closes the page when the chip animation finishes. onExit removes all of these
                // listeners, so repeated entries do not stack them.
                tournamentChipAnimation.GetComponent<DOTweenAnimation>().onComplete.AddListener(delegate {
                    MgrSingleton<PageManager>.instance.popPage(mPageName);
                });

                // Stores today's date so the share branch stays off until the next calendar day.
                PlayerPrefs.SetString("lastShareTournamentDate", DateTime.Now.Date.ToString());
            }
            
            getVarNode("ChipBalance").SetActive(true);
            tournamentChipAnimation.SetActive(true);
            MgrSingleton<DRAROVOTournamentManager>.instance.SetIsDisplayTournamentAccountAni(false);
            chipText = getVarNode("ChipAccount").GetComponent<Text>();
            counterfeitChipValue = 0;
            // The tween writes counterfeitChipValue through the setter and targets the balance
            // truncated to int. The one-second delay holds the count at 0 before it climbs.
            chipTween = DOTween.To(() => counterfeitChipValue, x => counterfeitChipValue = x,
                    (int)MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance, 1f).SetDelay(1f)
                .OnComplete((() =>
                {
                    // Hides the balance and clears the flag, so onExecute stops overwriting the
                    // text.
                    getVarNode("ChipBalance").SetActive(false);
                    isTurnChipBalance = false;
                    if (!isShowShareContent)
                    {
                        // The flag is stored per user ID. A missing key reads as 0, meaning the
                        // guide has not been shown.
                        int newPlayerFlag = PlayerPrefs.GetInt("NewPlayerTournamentGuidePage" + MgrSingleton<DRAROVOUserManager>.instance.UserID, 0);
                        if (MgrSingleton<DRAROVOUserManager>.instance.IsNewUser && newPlayerFlag == 0)
                        {
                            MgrSingleton<PageManager>.instance.CreatePageByPrefab<GamingSkillsPage>("GamingSkillsPage", false, true);
                            MgrSingleton<PageManager>.instance.pushPage("GamingSkillsPage");
                            // Setting the flag to 1 keeps the guide from being pushed again for
                            // this user.
                            PlayerPrefs.SetInt("NewPlayerTournamentGuidePage" + MgrSingleton<DRAROVOUserManager>.instance.UserID, 1);
                        }

                        MgrSingleton<PageManager>.instance.popPage(mPageName);
                    }
                }));
            StartCoroutine(PlaySound());
            // Set after the tween exists, so onExecute starts mirroring the counter from now on.
            isTurnChipBalance = true;
        }

        /// <summary>
        /// Plays the chip sound one frame plus two seconds after the page is entered.
        /// </summary>
        private IEnumerator PlaySound()
        {
            yield return null;
            yield return new WaitForSeconds(2f);
            AudioController.Instance.SoundPlay("tournamentGetChips", 0.8f, false);
        }

        public override void onExecute()
        {
            if (isTurnChipBalance)
            {
                chipText.text = counterfeitChipValue.ToString("#,##0");
            }
        }

        public override void onExit()
        {
            // Killing the tween keeps its OnComplete from firing after the page has been left.
            if (chipTween != null)
            {
                chipTween.Kill();
                chipTween = null;
            }
            if (tournamentChipAnimation != null)
            {
                tournamentChipAnimation.GetComponent<DOTweenAnimation>().onComplete.RemoveAllListeners();
            }
        }

        public override void onFunction(string name)
        {
            if (name == "onCancel")
                MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        /// <summary>
        /// Takes a full-screen screenshot and opens the share page. For coin or gift tournaments,
        /// the share tab is switched on before capture. The image is written to ScreenShot1.png
        /// under persistentDataPath. An existing ScreenshotSharePage is reused, or else created,
        /// and gift tournaments get the multi-share layout.
        /// </summary>
        IEnumerator CaptureScreen()
        {
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                MgrSingleton<ShareManager>.instance.SetTournamentShareTab(true);
            }
            yield return new WaitForEndOfFrame();//获取截图的时间
            string newPath = Application.persistentDataPath + "/ScreenShot1.png";
            common.CaptureByRect2(new Rect(0, 0, Screen.width, Screen.height), newPath);
            ScreenshotSharePage target = MgrSingleton<PageManager>.instance.GetPage("ScreenshotSharePage") as ScreenshotSharePage;
            if (target == null)
            {
                target = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ScreenshotSharePage>("ScreenshotSharePage", false, true);
            }
            MgrSingleton<PageManager>.instance.pushPage("ScreenshotSharePage");
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                target.RefreshPage(ShareUIType.INPLAY_MULTI);
            }
            else
            {
                target.RefreshPage(ShareUIType.INPLAYSHARE);
            }
        }
    }
}
