/*
 * Shows up to three new-user registration rewards from IncentiveManager, each with an icon and a
 * value-plus-name label. On "onConfirm" it plays one effect per shown reward by type, waits,
 * reverses the background tween and shrinks the content. It then shows a loading page and asks
 * IncentiveManager to claim the reward. The "exitPage" page event removes the loading page and
 * this page and then asks the home popup manager to check for more popups.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix]
    public class NewUserRewardPage : BasePage
    {
        private int count;
        private bool confirmed;
        public override void onEnter()
        {
            confirmed = false;
            RegPageEvent("exitPage", ExitPage);
            AudioController.Instance.SoundPlay("novicesReward",0.8f);
            // The count is capped at three to match the three slots: five rewards give 3, two
            // rewards give 2 and leave the remaining slots untouched.
            count = MgrSingleton<IncentiveManager>.instance.RegistrationReward.Count <= 3 ? MgrSingleton<IncentiveManager>.instance.RegistrationReward.Count : 3;
            for (int i = 0; i < count; i++)
            {
                getVarNode("reward"+i).SetActive(true);
                // The icon sprite name uses the segment after the first underscore of
                // RewardIconID, e.g. "icon_7" loads "RewardPrizeIcon7". An ID with no underscore
                // would throw when it is indexed.
                getVar<Image>("rewardIcon" + i).sprite = common.GetSprite(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}",MgrSingleton<IncentiveManager>.instance.RegistrationReward[i].RewardIconID.Split('_')[1]));
                getVar<Text>("rewarcAmount" + i).text = MgrSingleton<IncentiveManager>.instance.RegistrationReward[i].RewardValue + " " + MgrSingleton<IncentiveManager>.instance.RegistrationReward[i].RewardName;
                // Only the third slot has the extra image, and it gets the same icon.
                if (i == 2)
                {
                    getVar<Image>("othgerImage"+i).sprite = common.GetSprite(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}",MgrSingleton<IncentiveManager>.instance.RegistrationReward[i].RewardIconID.Split('_')[1]));
                }
            }
        }

        public override void onExit()
        {
            
        }

        private void ExitPage(params object[] args)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
        }

        public override void onFunction(string name)
        {
            if (name == "onConfirm")
            {
                // The flag stops a second tap from replaying the effects and sending a second
                // claim request.
                if (confirmed)
                {
                    return;
                }
                confirmed = true;
                for (int i = 0; i < count; i++)
                {
                    // Reward types not listed here show no effect for their slot.
                    switch ((PropType)MgrSingleton<IncentiveManager>.instance.RegistrationReward[i].RewardType)
                    {
                        case PropType.Points:
                            getVarNode("CoinsEffect"+i).SetActive(true);
                            break;
                        case PropType.SlotCoin:
                        case PropType.Jewels:
                        case PropType.SlotCoin100:
                        case PropType.SlotCoin1000:
                            getVarNode("OtherEffect"+i).SetActive(true);
                            break;
                        case PropType.Ticket:
                            getVarNode("TicketEffect"+i).SetActive(true);
                            break;
                    }
                }
                StartCoroutine(ClosePage());
            }
        }

        IEnumerator ClosePage()
        {
            // The 1.5-second wait lets the reward effects play before the panel closes.
            yield return new WaitForSeconds(1.5f);
            getVarNode("ReceiveBG").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            // The loading page and the claim request start only after the 0.3-second shrink
            // finishes. ExitPage later pops that loading page when "exitPage" arrives.
            getVarNode("ReceiveContent").GetComponent<Transform>().DOScale(Vector3.zero, 0.3f).SetEase(Ease.InQuad).OnComplete(() =>
            {
                MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
                MgrSingleton<IncentiveManager>.instance.RequestClaimNewUserReward();
            });
        }
    }
}
