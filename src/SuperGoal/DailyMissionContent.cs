/*
 * A single mission row in a scrolling list. RefreshContent stores the Mission and fills the text,
 * buttons, reward icon and progress bar from it. Awake wires the two buttons to OnReceive and
 * OnGoTo, and both handlers read currentMission, so a row must be refreshed before it can be
 * clicked. OnReceive sends tutorial missions to AccountManager and all other missions to a
 * MissionsManager claim request. OnGoTo picks a navigation request from the RedirectPath string.
 */
using System;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class DailyMissionContent : SVItemBarBase
    {
        [SerializeField]
        private Text missionName;

        [SerializeField]
        private Text missionValue;

        [SerializeField]
        private Text missionLength;

        [SerializeField]
        private Text missionStatus;

        [SerializeField]
        private Button ReceiveBtn;

        [SerializeField]
        private Button GoToBtn;

        [SerializeField]
        private Image progressBar;

        [SerializeField]
        private Image rewardIcon;

        [SerializeField]
        private DOTweenAnimation moveAnimation;

        /// <summary>
        /// Set only by RefreshContent. It stays null until the row is first bound, and the click
        /// handlers read it without a null check.
        /// </summary>
        private Mission currentMission;

        protected override void Awake()
        {
            base.Awake();
            // Each button is optional on the prefab. RemoveAllListeners runs before AddListener so
            // that a listener added earlier, including one set in the inspector, does not also
            // fire on the same click.
            if (ReceiveBtn != null)
            {
                ReceiveBtn.onClick.RemoveAllListeners();
                ReceiveBtn.onClick.AddListener(OnReceive);
            }

            if (GoToBtn != null)
            {
                GoToBtn.onClick.RemoveAllListeners();
                GoToBtn.onClick.AddListener(OnGoTo);
            }
        }

        private void OnReceive()
        {
            // The mission is recorded in MissionsManager before either branch runs, for both
            // tutorial and regular missions.
            Singleton<MissionsManager>.instance.SetCurrentMission(currentMission);
            // MissionType is compared as an int, so the enum is cast. Tutorial missions are
            // completed through AccountManager and also log a click behavior point, while every
            // other type goes through a claim request.
            if (currentMission.MissionType == (int)MissionType.Tutorial)
            {
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint((int)MonitorType.View, (int)ActionType.Clicking, "完成新手教程任务");
                MgrSingleton<AccountManager>.instance.CompleteTutorialMission(currentMission.MissionID);
            }
            else
            {
                Singleton<MissionsManager>.instance.RequestClaimMission(currentMission.MissionID);
            }
            AudioController.Instance.SoundPlay("globalButton", 0.8f);
        }

        private void OnGoTo()
        {
            // RedirectPath is matched as a string from "1" to "7". Any other value, including "0",
            // triggers no navigation but still plays the button sound.
            if (currentMission.RedirectPath == "1")
            {
                GoToSlot();
            }
            else if (currentMission.RedirectPath == "2")
            {
                GoToSolo();
            }
            else if (currentMission.RedirectPath == "3")
            {
                GoToCoinsTournament();
            }
            else if (currentMission.RedirectPath == "4")
            {
                GoToGiftTournament();
            }
            else if (currentMission.RedirectPath == "5")
            {
                GoToUserInfo();
            }
            else if (currentMission.RedirectPath == "6")
            {
                GoToBindingEmail();
            }
            else if (currentMission.RedirectPath == "7")
            {
                GoToStore();
            }
            AudioController.Instance.SoundPlay("globalButton", 0.8f);
        }

        private void GoToSlot()
        {
            MgrSingleton<SlotMachineManager>.instance.GetSlotMachine("1.0.0", SlotMachineType.Other);
        }

        private void GoToSolo()
        {
            MgrSingleton<SoloMatchListManager>.instance.isInHomePage = true;
            MgrSingleton<MatchRequest>.instance.RequestGetMatchParticipants();
        }

        private void GoToCoinsTournament()
        {
            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.CoinsTournamet);
            MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
        }

        private void GoToGiftTournament()
        {
            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
            MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
        }

        private void GoToUserInfo()
        {
            MgrSingleton<IncentiveManager>.instance.RequestUserWeekyWonAmount();
        }

        private void GoToBindingEmail()
        {
            RedeemMailPage.ShowEmail(null);
        }

        private void GoToStore()
        {
            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        public void RefreshContent(Mission mission, bool isDailyMission)
        {
            currentMission = mission;
            // A null or empty Description shows empty text; otherwise the text is trimmed of
            // surrounding whitespace.
            this.missionName.text = (!string.IsNullOrEmpty(currentMission.Description)) ? currentMission.Description.Trim() : string.Empty;
            // Three display states. NotFinished shows only the go-to button, and hides it when
            // RedirectPath is "0". FinishedAndNotReceived shows only the receive button. Any other
            // status hides both buttons and shows the localized "@completed" label.
            if (Singleton<MissionsManager>.instance.GetMissionStatus(currentMission.Status) == MissionStatus.NotFinished)
            {
                ReceiveBtn.gameObject.SetActive(false);
                if (currentMission.RedirectPath == "0")
                {
                    GoToBtn.gameObject.SetActive(false);
                }
                else
                {
                    GoToBtn.gameObject.SetActive(true);
                }
                this.missionStatus.text = String.Empty;
            }
            else if (Singleton<MissionsManager>.instance.GetMissionStatus(currentMission.Status) == MissionStatus.FinishedAndNotReceived)
            {
                ReceiveBtn.gameObject.SetActive(true);
                GoToBtn.gameObject.SetActive(false);
                this.missionStatus.text = String.Empty;
            }
            else
            {
                ReceiveBtn.gameObject.SetActive(false);
                GoToBtn.gameObject.SetActive(false);
                this.missionStatus.text = LanguageController.GetString("@completed");
            }

            // Only the first prop is shown. With no props, missionValue and rewardIcon are left
            // unchanged.
            if (currentMission.Props.Count > 0)
            {
                this.missionValue.text = currentMission.Props[0].PropAmount.ToString();
                if (rewardIcon != null)
                {
                    // The icon id is split on '_' and its second segment picks the sprite. For
                    // example "x_3" loads "Bundle/RewardPrizeIcon/RewardPrizeIcon3". An id with no
                    // '_' clears the sprite.
                    if (currentMission.Props[0].PropIconID.Split('_').Length >= 2)
                    {
                        rewardIcon.sprite = common.GetSprite(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", currentMission.Props[0].PropIconID.Split('_')[1]));
                    }
                    else
                    {
                        rewardIcon.sprite = null;
                    }
                }
            }


            // uniIdx is the row's absolute list index, which the scroll controller assigns before
            // calling this method. Daily lists disable the move tween on rows with index above 4,
            // other lists on rows above 7, so only the first rows animate.
            if (isDailyMission)
            {
                if (uniIdx > 4)
                {
                    if (moveAnimation != null)
                    {
                        moveAnimation.enabled = false;
                    }
                }
            }
            else
            {
                if (uniIdx > 7)
                {
                    if (moveAnimation != null)
                    {
                        moveAnimation.enabled = false;
                    }
                }
            }
            this.missionLength.text = currentMission.CurrentProgress + " / " + currentMission.MaxProgress;
            // Both values are cast to float so the ratio is not truncated by integer division. For
            // example, progress 3 of 5 gives a fill of 0.6 and the text "3 / 5".
            progressBar.fillAmount = (float)currentMission.CurrentProgress / (float)currentMission.MaxProgress;
        }
    }
}
