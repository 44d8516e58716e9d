/*
 * Shows one inbox message as a list row. ShowMessages binds an InboxItemContent and sets the read,
 * unread, red-dot and gift flags from it. Tapping the row marks the message read through
 * DRAROVOInboxPageManager, updates those flags locally and opens InboxItemDetailedPage with the
 * same item.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class InboxContentBar : SVItemBarBase
    {
        [SerializeField] private GameObject readFlagImg;
        [SerializeField] private GameObject unreadFlagImg;
        [SerializeField] private Text createdTime;
        [SerializeField] private Text msgTitle;
        [SerializeField] private GameObject giftFlagImg;
        [SerializeField] private Image redPoint;
        [SerializeField] private Button contentBtn;
        /// <summary>
        /// The message bound by the last ShowMessages call; the click handler and
        /// RefreshLetterContent both work on it.
        /// </summary>
        private InboxItemContent item;
        private bool isOpend;

        protected override void Awake()
        {
            base.Awake();
            contentBtn.onClick.AddListener(HandleOpenContent);
        }

        /// <summary>
        /// Show message info
        /// </summary>
        public void ShowMessages(InboxItemContent item)
        {
            this.item = item;
            createdTime.text = DateConvert(item.CreatedTime);
            msgTitle.text = item.Title;
            redPoint.gameObject.SetActive(!item.HasRead);
            readFlagImg.SetActive(item.HasRead);
            unreadFlagImg.SetActive(!item.HasRead);
            // The gift flag appears only while the reward can still be claimed.
            giftFlagImg.SetActive(item.RewardClaimStatus == InboxLetterRewardClaimStatus.CanClaim);
        }

        private string DateConvert(DateTime dateTime)
        {
            // Both sides are reduced to local calendar dates, so the count is in whole days
            // regardless of time of day. A message from 23:00 yesterday, viewed at 01:00, gives 1
            // and shows the yesterday text. Three days back gives 3 through the formatted string.
            // A date after today gives a negative count and takes the last branch.
            var nowDate = DateTime.Now.Date;
            var changeDate = dateTime.ToLocalTime().Date;
            TimeSpan tp = nowDate - changeDate;
            int nDay = tp.Days;
            string showDateString = string.Empty;
            if (nDay == 0)
            {
                showDateString = LanguageController.GetString("@todayTxt");
            }
            else if (nDay == 1)
            {
                showDateString = LanguageController.GetString("@yesterdayTxt");
            }
            else{
                showDateString = string.Format(LanguageController.GetString("@ndayAgoTxt"), nDay);
            }

            return showDateString;
        }

        public void ClearBar()
        {
            isOpend = false;
            createdTime.text = string.Empty;
            msgTitle.text = string.Empty;
        }

        private void HandleOpenContent()
        {
            MgrSingleton<DRAROVOInboxPageManager>.instance.SetMsgRead(item.MsgId, item.MsgType);
            // Setting HasRead on the shared item keeps the flags consistent without reloading the
            // list.
            item.HasRead = true;
            redPoint.gameObject.SetActive(false);
            readFlagImg.SetActive(item.HasRead);
            unreadFlagImg.SetActive(!item.HasRead);

            // The page is created, then pushed, then given the item.
            var detailPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<InboxItemDetailedPage>("InboxItemDetailedPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("InboxItemDetailedPage");
            detailPage.SetInboxData(item);
        }

        /// <summary>
        /// Refresh the inbox message information to avoid secondary pull
        /// </summary>
        public void RefreshLetterContent(InboxItemContent itemContent)
        {
            // Only the row bound to the same MsgId changes; other rows given the same content
            // ignore it.
            if (itemContent != null && item.MsgId == itemContent.MsgId)
            {
                item.HasRead = itemContent.HasRead;
                item.RewardClaimStatus = itemContent.RewardClaimStatus;

                redPoint.gameObject.SetActive(!item.HasRead);
                readFlagImg.SetActive(item.HasRead);
                unreadFlagImg.SetActive(!item.HasRead);
                giftFlagImg.SetActive(item.RewardClaimStatus == InboxLetterRewardClaimStatus.CanClaim);
            }
        }
    }
}
