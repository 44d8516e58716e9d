/*
 * Shows a popup for one received reward. A public Show method writes the reward text into the
 * label, stores a gift-type code, switches on that reward's icon and its buttons through
 * ShowIconInfo, and activates the container. onEnter must run first, because InitializeObjects is
 * what fetches the label and the two closing tweens, and onExit sets the label back to null. Every
 * registered button goes through ClosePage. ClosePage starts both closing tweens, notifies other
 * pages, then pops this page after the longest tween's length.
 */
namespace SuperGoal
{
    using DG.Tweening;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    /// <summary>
    /// Lets XLua patch this class's methods from Lua at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class ReceiveSlotCoinsPage : BasePage
    {
        /// <summary>
        /// Reward text label, fetched in InitializeObjects and set to null in onExit; each Show
        /// method writes to it, so calling one outside an entered page dereferences null.
        /// </summary>
        private Text slotCoinInfoTxt;
        /// <summary>
        /// Code picked by each Show method and read only by ShowIconInfo: 1, 2, 3, 4, 5, 6, 8, 9,
        /// 10 or 11. No method sets 7, and any code without a case leaves node visibility as it
        /// was.
        /// </summary>
        private int giftType;
        /// <summary>
        /// Seconds DelayExec waits before popping. It starts at 0.3, and InitializeObjects replaces
        /// it with the closing tweens' duration plus delay so the page is not removed
        /// mid-animation. The value is kept across entries.
        /// </summary>
        private float delay = 0.3f;
        /// <summary>
        /// Tween with id "closecolor" on node ReceiveSlotCoinsPage; it stays null if no component
        /// has that id, and ClosePage plays it unchecked.
        /// </summary>
        private DOTweenAnimation pageBGAnim;
        /// <summary>
        /// Tween with id "closescale" on node ReceiveSlotCoins, found and used the same way as
        /// pageBGAnim.
        /// </summary>
        private DOTweenAnimation pageScaleAnim;

        public ReceiveSlotCoinsPage()
        {
        }

        /// <summary>
        /// Shared close path for all three buttons. The tweens start before the coroutine is
        /// scheduled, so the wait in DelayExec overlaps the animation rather than following it.
        /// </summary>
        private void ClosePage()
        {
            // Requires InitializeObjects to have found both tweens; these fields are played
            // without a null check.
            this.pageBGAnim.DOPlay();
            this.pageScaleAnim.DOPlay();
            // Tells the TournamentResult page, through a refresh with "hasSuccessCollected", that
            // the reward was collected.
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "hasSuccessCollected");
            // Also hides the wheel on LuckWheelPage, as RouletteResultPage does when it closes.
            MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "hideRouletteWheel", new object[0]);
            // Applies only to users at level 0, 1 or 2; from level 3 up, no behavior point is
            // posted and the tutorial message is not sent.
            if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel < 3)
            {
                // Posts a behavior point with the fixed arguments 0 and 7 and a fixed label
                // string.
                MgrSingleton<BehaviorManager>.instance.PostBehaviorPoint(0, 7, "转盘获取钻石");
                // Tells the guide page to finish its tutorial, which happens only for these
                // low-level users.
                MgrSingleton<PageManager>.instance.sendPageMessage("SecondLevelUserGuidePage", "completeTutorial", new object[0]);
            }
            // Popping is deferred to a coroutine so the closing tweens can finish on screen first.
            base.StartCoroutine(this.DelayExec());
        }

        /// <summary>
        /// Coroutine started by ClosePage that pops this page once the closing animation has had
        /// time to run.
        /// </summary>
        private IEnumerator DelayExec()
        {
            // WaitForSeconds counts scaled time, so a change to Time.timeScale stretches or
            // shortens this wait.
            yield return new WaitForSeconds(this.delay);
            // Pops by this page's own name, which triggers onExit.
            MgrSingleton<PageManager>.instance.popPage(base.mPageName);
        }

        /// <summary>
        /// Fetches the label and picks the closing tweens out of the DOTweenAnimation components on
        /// two nodes, matching them by id. It then sets delay to the time those tweens need.
        /// GetComponents reads only the named node itself, not its children. If several components
        /// share an id, the last one wins.
        /// </summary>
        private void InitializeObjects()
        {
            this.slotCoinInfoTxt = base.getVar<Text>("receiveSlotCoinsTxt");
            DOTweenAnimation[] componentsInChildren = base.getVarNode("ReceiveSlotCoinsPage").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < componentsInChildren.Length; i++)
            {
                // Only the background fade matters here; other tweens on the node are ignored.
                if (componentsInChildren[i].id == "closecolor")
                {
                    this.pageBGAnim = componentsInChildren[i];
                    // Overwrites delay unconditionally, even with a value below the 0.3 default;
                    // for example, duration 0.2 plus delay 0 gives 0.2.
                    this.delay = componentsInChildren[i].duration + componentsInChildren[i].delay;
                }
            }
            DOTweenAnimation[] animationArray2 = base.getVarNode("ReceiveSlotCoins").GetComponents<DOTweenAnimation>();
            for (int j = 0; j < animationArray2.Length; j++)
            {
                // Scale tween for the panel body; its total time competes with the background's
                // below.
                if (animationArray2[j].id == "closescale")
                {
                    this.pageScaleAnim = animationArray2[j];
                    // Keeps the larger total. For example, a background of 0.2+0.1=0.3 and a scale
                    // of 0.4+0.05=0.45 give delay 0.45, and a scale total of 0.25 would leave 0.3.
                    // With no "closecolor" tween, this compares against whatever delay already
                    // held.
                    if ((animationArray2[j].duration + animationArray2[j].delay) > this.delay)
                    {
                        this.delay = animationArray2[j].duration + animationArray2[j].delay;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the glow on JackpotCollectPage while this popup is up; onExit turns it back on.
        /// </summary>
        public override void onEnter()
        {
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "hideGlow");
            base.getContainer().SetActive(true);
            // Runs after the container is active, so the label exists before any Show method
            // writes to it.
            this.InitializeObjects();
        }

        /// <summary>
        /// Undoes onEnter and onInit: restores the glow, drops the label, and unregisters the three
        /// click events. The tween fields stay set until InitializeObjects replaces them on the
        /// next entry.
        /// </summary>
        public override void onExit()
        {
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "showGlow");
            this.slotCoinInfoTxt = null;
            base.UnRegClickEvent("onCancel");
            base.UnRegClickEvent("onRightNow");
            base.UnRegClickEvent("onConfirm");
        }

        /// <summary>
        /// Adds nothing; every call is handled by the base page.
        /// </summary>
        public override void onFunction(string name)
        {
            base.onFunction(name);
        }

        /// <summary>
        /// Wires the three buttons. ShowIconInfo decides which ones are visible for the current
        /// gift type.
        /// </summary>
        public override void onInit()
        {
            base.RegClickEvent("onCancel", new Action(this.OnCancel), 2f);
            base.RegClickEvent("onRightNow", new Action(this.OnRightNow), 2f);
            base.RegClickEvent("onConfirm", new Action(this.OnConfirm), 2f);
        }

        /// <summary>
        /// Cancel and confirm both only close; neither of them does anything else with the reward.
        /// </summary>
        private void OnCancel()
        {
            this.ClosePage();
        }

        private void OnConfirm()
        {
            this.ClosePage();
        }

        /// <summary>
        /// Only reachable with gift type 2, the one case that shows onRightNow. It closes first,
        /// then asks SlotMachineManager for a slot machine with version "1.0.0" and type Other.
        /// </summary>
        private void OnRightNow()
        {
            this.ClosePage();
            MgrSingleton<SlotMachineManager>.instance.GetSlotMachine("1.0.0", SlotMachineType.Other);
        }

        /// <summary>
        /// Sets code 5 (AmazonCardIcon, confirm button) and shows the page; unlike the slot coin
        /// variants, it plays no sound.
        /// </summary>
        public void ShowAmazonCardInfo(string amazonInfo)
        {
            this.slotCoinInfoTxt.text = amazonInfo;
            this.giftType = 5;
            this.ShowIconInfo();
            // The container is activated after the icons are set, so the page first appears with
            // the right icon.
            base.getContainer().SetActive(true);
        }

        /// <summary>
        /// Sets code 1: CoinIcon with the confirm button.
        /// </summary>
        public void ShowCoinInfo(string coinInfo)
        {
            this.slotCoinInfoTxt.text = coinInfo;
            this.giftType = 1;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
        }

        /// <summary>
        /// Sets code 6: DiamondIcon with the confirm button.
        /// </summary>
        public void ShowDiamondInfo(string diamondInfo)
        {
            this.slotCoinInfoTxt.text = diamondInfo;
            this.giftType = 6;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
        }

        /// <summary>
        /// Sets code 10: ExperiencePointsIcon with the confirm button.
        /// </summary>
        public void ShowExpPointsInfo(string expPointsInfo)
        {
            this.slotCoinInfoTxt.text = expPointsInfo;
            this.giftType = 10;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
        }

        /// <summary>
        /// Sets code 4: JDCardIcon with the confirm button.
        /// </summary>
        public void ShowJdCardInfo(string jdInfo)
        {
            this.slotCoinInfoTxt.text = jdInfo;
            this.giftType = 4;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
        }

        /// <summary>
        /// Applies the visibility map for giftType. Every case lists all ten icon nodes and all
        /// three button nodes, so exactly one icon is shown and anything left over from an earlier
        /// reward is hidden. Case 2 shows onCancel and onRightNow and hides onConfirm. Every other
        /// case shows only onConfirm.
        /// </summary>
        private void ShowIconInfo()
        {
            // There is no default branch, so an unknown code changes no node.
            switch (this.giftType)
            {
                // Code 1: only CoinIcon.
                case 1:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            true
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;

                // Code 2: SlotCoinIcon10. This is the only case offering the cancel and right-now
                // pair instead of confirm.
                case 2:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            true
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            true
                        },
                        { 
                            "onRightNow",
                            true
                        },
                        { 
                            "onConfirm",
                            false
                        }
                    });
                    break;

                // Code 3: only TicketIcon.
                case 3:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            true
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;

                // Code 4: only JDCardIcon.
                case 4:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            true
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;

                // Code 5: only AmazonCardIcon.
                case 5:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            true
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;

                // Code 6: only DiamondIcon.
                case 6:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            true
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;

                // Code 8: only SlotCoinIcon100.
                case 8:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            true
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;

                // Code 9: only SlotCoinIcon1000.
                case 9:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            true
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;

                // Code 10: only ExperiencePointsIcon.
                case 10:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            true
                        },
                        { 
                            "VipCreditIcon",
                            false
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;

                // Code 11: only VipCreditIcon.
                case 11:
                    common.setNodesVisible(this, new Dictionary<string, bool>
                    {
                        { 
                            "CoinIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon10",
                            false
                        },
                        { 
                            "TicketIcon",
                            false
                        },
                        { 
                            "JDCardIcon",
                            false
                        },
                        { 
                            "AmazonCardIcon",
                            false
                        },
                        { 
                            "DiamondIcon",
                            false
                        },
                        { 
                            "SlotCoinIcon100",
                            false
                        },
                        { 
                            "SlotCoinIcon1000",
                            false
                        },
                        { 
                            "ExperiencePointsIcon",
                            false
                        },
                        { 
                            "VipCreditIcon",
                            true
                        },
                        { 
                            "onCancel",
                            false
                        },
                        { 
                            "onRightNow",
                            false
                        },
                        { 
                            "onConfirm",
                            true
                        }
                    });
                    break;
            }
        }

        /// <summary>
        /// Sets code 8, then plays the "getSlotCoins" sound, as the other two slot coin variants
        /// do.
        /// </summary>
        public void ShowSlotCoin100Info(string slotCoinInfo)
        {
            this.slotCoinInfoTxt.text = slotCoinInfo;
            this.giftType = 8;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
            // The sound plays after the container is active, so it accompanies the visible popup.
            AudioController.Instance.SoundPlay("getSlotCoins", 0.8f, false);
        }

        /// <summary>
        /// Sets code 9 (SlotCoinIcon1000) and plays the same sound.
        /// </summary>
        public void ShowSlotCoin1000Info(string slotCoinInfo)
        {
            this.slotCoinInfoTxt.text = slotCoinInfo;
            this.giftType = 9;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
            AudioController.Instance.SoundPlay("getSlotCoins", 0.8f, false);
        }

        /// <summary>
        /// Sets code 2, the variant whose buttons lead to OnRightNow.
        /// </summary>
        public void ShowSlotCoinInfo(string slotCoinInfo)
        {
            this.slotCoinInfoTxt.text = slotCoinInfo;
            this.giftType = 2;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
            AudioController.Instance.SoundPlay("getSlotCoins", 0.8f, false);
        }

        /// <summary>
        /// Sets code 3: TicketIcon with the confirm button and no sound.
        /// </summary>
        public void ShowTicketInfo(string ticketInfo)
        {
            this.slotCoinInfoTxt.text = ticketInfo;
            this.giftType = 3;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
        }

        /// <summary>
        /// Sets code 11: VipCreditIcon with the confirm button and no sound.
        /// </summary>
        public void ShowVipCreditInfo(string vipCreditInfo)
        {
            this.slotCoinInfoTxt.text = vipCreditInfo;
            this.giftType = 11;
            this.ShowIconInfo();
            base.getContainer().SetActive(true);
        }
    }
}
