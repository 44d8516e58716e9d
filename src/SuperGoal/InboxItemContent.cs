using System;
using System.Collections.Generic;

namespace SuperGoal
{
    /// <summary>
    /// One letter as the inbox list and the letter page show it (InboxPage builds it from a stored
    /// InboxItem). The rows and the letter page share one object, so a read or claim made on the
    /// letter page shows on its row.
    /// </summary>
    public class InboxItemContent
    {
        public int MsgId;
        public InboxMessageType MsgType;
        /// <summary>
        /// UTC; the row shows it as today, yesterday or n days ago in local time.
        /// </summary>
        public DateTime CreatedTime;
        public bool HasRead;
        public string Title;
        public string Content;
        public InboxLetterRewardClaimStatus RewardClaimStatus;
        public InboxLetterGotoMatchType GotoMatchType;
        public long MatchID;
        public long TournamentID;
        public List<InboxLetterReward> LetterRewardList = new List<InboxLetterReward>();

        public InboxItemContent()
        {
        }

        public InboxItemContent(InboxItem item)
        {
            MsgId = item.MsgID;
            MsgType = item.MsgType;
            CreatedTime = common.LongToDateTime(item.CreateTime);
            HasRead = item.HasRead;
            Title = item.MsgTitle;
            Content = item.MsgContent;
            RewardClaimStatus = item.RewardClaimStatus;
            GotoMatchType = item.GotoMatchType;
            MatchID = item.MatchID;
            TournamentID = item.TournamentID;
            if (item.LetterRewardList != null)
            {
                LetterRewardList.AddRange(item.LetterRewardList);
            }
        }
    }
}
