/*
 * Shows the full text of one inbox letter and handles its buttons. onInit registers the click and
 * page events, and onEnter looks up the text fields and hides the three letter layouts.
 * SetInboxData, which must run after onEnter because it writes to those fields, marks the letter
 * read, tells InboxPage, and shows a notice, prompt or reward layout. A reward claim goes through
 * InboxPageManager, and its result comes back as the "claimResultNotice" page event handled by
 * ClaimResult. Every other button, and a failed claim, pops the page.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class InboxItemDetailedPage : BasePage
    {
        /// <summary>
        /// The letter being shown. It is null until SetInboxData runs, and the handlers below test
        /// it or rely on it.
        /// </summary>
        private InboxItemContent specifiedItem;

        private Text letterTitleTxt;
        private Text rewardLetterContentTxt;
        private Text noticeLetterContentTxt;
        private Text promptLetterContentTxt;
        private Text collectBtnTxt;
        private Button collectBtn;

        private GameObject rewardContainer;
        private GameObject noticeContainer;
        private GameObject promptContainer;
        private GameObject prizeContainer;
        private GameObject prizeItemContent;

        public override void onInit()
        {
            // Each click handler is registered with a 2f argument. All handlers are removed again
            // in onExit.
            RegClickEvent("onClose", OnClose, 2f);
            RegClickEvent("onCollect", OnCollect, 2f);
            RegClickEvent("onConfirm", OnConfirm, 2f);
            RegClickEvent("onGotoMatch", OnGotoMatch, 2f);

            RegPageEvent("claimResultNotice", ClaimResult);
            RegPageEvent("closePage", ClosePageMsgHandler);
        }

        /// <summary>
        /// Only hides the layouts. Nothing is filled in until SetInboxData is called.
        /// </summary>
        public override void onEnter()
        {
            InitUIElems();
            InitContainers();
        }

        public override void onResume()
        {
        }

        public override void onExit()
        {
            UnRegClickAllEvent();
            UnRegPageAllEvent();
            base.onExit();
        }

        private void InitUIElems()
        {
            letterTitleTxt = getVar<Text>("LetterTitleContent");
            rewardLetterContentTxt = getVar<Text>("RewardLetterContent");
            noticeLetterContentTxt = getVar<Text>("NoticeLetterContent");
            promptLetterContentTxt = getVar<Text>("PromptLetterContent");
            collectBtnTxt = getVar<Text>("CollectBtnTxt");
            collectBtn = getVar<Button>("onCollect");
        }

        private void InitContainers()
        {
            rewardContainer = getVarNode("RewardMsgContainer");
            noticeContainer = getVarNode("NoticeMsgContainer");
            promptContainer = getVarNode("PromptMsgContainer");
            rewardContainer.SetActive(false);
            noticeContainer.SetActive(false);
            promptContainer.SetActive(false);
            prizeContainer = getVarNode("PrizeContainer");
            prizeItemContent = getVarNode("PrizeItemContent");
        }

        /// <summary>
        /// A null item leaves the page empty, with every layout hidden.
        /// </summary>
        public void SetInboxData(InboxItemContent inboxItem)
        {
            specifiedItem = inboxItem;
            if (specifiedItem == null)
            {
                return;
            }
            specifiedItem.HasRead = true;
            letterTitleTxt.text = string.Format("{0}: {1}", LanguageController.GetString("@titleTxt"), specifiedItem.Title);
            // Sends the letter to InboxPage so its list can show it as read.
            MgrSingleton<PageManager>.instance.sendPageMessage("InboxPage", "refreshShownInbox", new object[] { specifiedItem });

            // A letter with no reward uses the notice layout, or the prompt layout when it has a
            // match to go to. Any other claim status uses the reward layout.
            if (specifiedItem.RewardClaimStatus == InboxLetterRewardClaimStatus.NoReward)
            {
                if (specifiedItem.GotoMatchType == InboxLetterGotoMatchType.None)
                {
                    noticeContainer.SetActive(true);
                    noticeLetterContentTxt.text = string.Format("{0}: {1}", LanguageController.GetString("@textTxt"), specifiedItem.Content);
                }
                else
                {
                    promptContainer.SetActive(true);
                    promptLetterContentTxt.text = string.Format("{0}: {1}", LanguageController.GetString("@textTxt"), specifiedItem.Content);
                }
            }
            else
            {
                rewardContainer.SetActive(true);
                rewardLetterContentTxt.text = string.Format("{0}: {1}", LanguageController.GetString("@textTxt"), specifiedItem.Content);

                // Shows at most four rewards. For example, 6 entries produce 4 prize items cloned
                // from the PrizeItemContent template.
                int maxItemCount = specifiedItem.LetterRewardList.Count <= 4 ? specifiedItem.LetterRewardList.Count : 4;
                for (int i = 0; i < maxItemCount; i++)
                {
                    GameObject item = UnityEngine.Object.Instantiate(prizeItemContent);
                    item.SetActive(true);
                    common.addToParent(item.transform, prizeContainer.transform);
                    PrizeItemContent prizeItem = item.GetComponent<PrizeItemContent>();
                    // The denomination is cast to int, which drops any fraction, and is shown with
                    // thousands separators after the currency symbol. For example, 12345.7 is
                    // shown as "12,345".
                    prizeItem.ShowItemInfo(specifiedItem.LetterRewardList[i].PropType, common.GetCurrencySymbol(specifiedItem.LetterRewardList[i].PropType)+((int)specifiedItem.LetterRewardList[i].Denomination).ToString("#,##0"), string.Empty);
                }

                // The button is set only for AlreadyClaimed and CanClaim. For any other status it
                // keeps the state it already has.
                if (specifiedItem.RewardClaimStatus == InboxLetterRewardClaimStatus.AlreadyClaimed)
                {
                    collectBtnTxt.text = LanguageController.GetString("@collectedTxt");
                    collectBtn.interactable = false;
                }
                else if(specifiedItem.RewardClaimStatus == InboxLetterRewardClaimStatus.CanClaim)
                {
                    collectBtnTxt.text = LanguageController.GetString("@collectTxt");
                    collectBtn.interactable = true;
                }
            }
        }

        /// <summary>
        /// Starts a claim only when the reward can still be claimed. Otherwise the button just
        /// closes the page.
        /// </summary>
        private void OnCollect()
        {
            if (specifiedItem != null && specifiedItem.RewardClaimStatus == InboxLetterRewardClaimStatus.CanClaim)
            {
                MgrSingleton<InboxPageManager>.instance.ClaimLetterReward(specifiedItem.MsgId);
            }
            else
            {
                ClosePage();
            }
        }

        private void OnConfirm()
        {
            ClosePage();
        }

        /// <summary>
        /// Sets the match type and asks for that mode's data: match participants for Single, the
        /// tournament list for the two tournament types. The page closes in every case, including
        /// an invalid letter.
        /// </summary>
        private void OnGotoMatch()
        {
            if (specifiedItem != null && specifiedItem.GotoMatchType!= InboxLetterGotoMatchType.None)
            {
                switch (specifiedItem.GotoMatchType)
                {
                    case InboxLetterGotoMatchType.Single:
                        MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.SinglePlayer);
                        MgrSingleton<MatchRequest>.instance.RequestGetMatchParticipants();
                        break;

                    case InboxLetterGotoMatchType.CoinTournament:
                        MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.CoinsTournamet);
                        MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
                        break;

                    case InboxLetterGotoMatchType.RewardTournament:
                        MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
                        MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
                        break;

                    default:
                        break;
                }
            }
            else
            {
                CustomDebug.DebugLogError("specified item error");
            }

            ClosePage();
        }

        private void OnClose()
        {
            ClosePage();
        }

        /// <summary>
        /// Handles the claim reply. The outcome and the new account are read from
        /// DRAROVOInboxPageManager, and specifiedItem is used without a null check.
        /// ClaimLetterRewardResult_None counts as success: the letter is marked claimed, the prize
        /// confirmation page shows its rewards, the account is updated and InboxPage is notified,
        /// while this page stays open.
        /// </summary>
        private void ClaimResult(object[] mParams)
        {
            CustomDebug.DebugLogFormat("error: {0} account: {1}", new object[] { MgrSingleton<DRAROVOInboxPageManager>.instance.LetterRewardResult, MgrSingleton<DRAROVOInboxPageManager>.instance.RewardAccount });
            if (MgrSingleton<DRAROVOInboxPageManager>.instance.LetterRewardResult == ClaimLetterRewardResult.ClaimLetterRewardResult_None)
            {
                specifiedItem.RewardClaimStatus = InboxLetterRewardClaimStatus.AlreadyClaimed;
                MultiplePrizeConfirmPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage", true, true);
                MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
                page.ShowItemsInfo(specifiedItem.LetterRewardList);

                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(MgrSingleton<DRAROVOInboxPageManager>.instance.RewardAccount);

                specifiedItem.HasRead = true;//collect reward success
                MgrSingleton<PageManager>.instance.sendPageMessage("InboxPage", "refreshShownInbox", new object[] { specifiedItem });
            }
            else
            {
                // Any other result is shown as an error code with a 2f argument, and the page is
                // popped.
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)MgrSingleton<DRAROVOInboxPageManager>.instance.LetterRewardResult, 2f);
                ClosePage();
            }
        }

        private void ClosePageMsgHandler(object[] mParams)
        {
            ClosePage();
        }

        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
