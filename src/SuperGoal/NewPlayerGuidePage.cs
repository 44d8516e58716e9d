/*
 * Shows an introductory page with home and away team logos and names taken from the activity
 * manager's new player guide data, and handles its join and close buttons. On enter it finds the
 * close tweens and fills the team fields. Closing plays those tweens and pops the page after the
 * longer one ends, while joining pops the page at once and requests the gift tournament list. Both
 * buttons defer their work by 0.01 seconds through PageManager.DelayCall.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
using System.Collections;
using DG.Tweening;

namespace SuperGoal
{
    [Hotfix]
    public class NewPlayerGuidePage : BasePage
    {
        NewPlayerGuideData data;

        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        private float delay = 0.3f;

        public override void onInit()
        {
            RegClickEvent("BtnJoinNow", BtnJoinNow);
            RegClickEvent("OnClose", OnClose);
        }

        public override void onEnter()
        {
            // The data is read again on every enter, so InitTeamData shows whatever the manager
            // holds at that moment.
            data = MgrSingleton<ActivityManager>.instance.NewPlayerGuideData;

            InitializeObjects();
            InitTeamData();
        }

        public override void onExit()
        {
            UnRegClickAllEvent();
        }

        private void InitializeObjects()
        {

            // A closecolor tween's duration plus start delay replaces delay, and a closescale
            // tween's total only raises it: 0.3 and 0.45 give 0.45.
            DOTweenAnimation[] doTweenAnimations = getVarNode("bg").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < doTweenAnimations.Length; i++)
            {
                if (doTweenAnimations[i].id == "closecolor")
                {
                    pageBGAnim = doTweenAnimations[i];
                    delay = doTweenAnimations[i].duration + doTweenAnimations[i].delay;
                }
            }

            DOTweenAnimation[] animations = getVarNode("onstart").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < animations.Length; i++)
            {
                if (animations[i].id == "closescale")
                {
                    pageScaleAnim = animations[i];
                    if (animations[i].duration + animations[i].delay > delay)
                    {
                        delay = animations[i].duration + animations[i].delay;
                    }
                }
            }
        }

        private void InitTeamData()
        {
            Sprite team1;
            // A logo name with no matching sprite falls back to the default home image; the away
            // logo below uses default_away the same way.
            team1 = common.GetSprite("Textures/TeamLogo/" + data.HomeTeamIcon);
            if (team1 == null)
            {
                team1 = common.GetSprite("Textures/TeamLogo/default_home");
            }
            Sprite team2;
            team2 = common.GetSprite("Textures/TeamLogo/" + data.AwayTeamIcon);
            if (team2 == null)
            {
                team2 = common.GetSprite("Textures/TeamLogo/default_away");
            }

            getVar<Image>("team1").sprite = team1;
            getVar<Image>("team2").sprite = team2;
            // Both team names pass through HandleStringLength with a limit of 16.
            getVar<Text>("homeTeamName").text = common.HandleStringLength(data.HomeTeamName,16);
            getVar<Text>("awayTeamName").text = common.HandleStringLength(data.AwayTeamName, 16);
        }

        private void OnClose()
        {
            MgrSingleton<PageManager>.instance.DelayCall(onComplete, 0.01f);
        }

        private void onComplete()
        {
            ClosePage();
        }

        private void BtnJoinNow()
        {
            MgrSingleton<PageManager>.instance.DelayCall(BtnJoinNowCB, 0.01f);
        }

        private void BtnJoinNowCB()
        {
            // Pops the page without the close tweens, then sets the match type before the
            // tournament request is sent.
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
            MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
        }

        private void ClosePage()
        {
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        //用于关闭页面延迟动画
        private IEnumerator DelayExec()
        {
            // The delay is set in InitializeObjects, and ClosePage relies on both tweens having
            // been found there.
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }

}
