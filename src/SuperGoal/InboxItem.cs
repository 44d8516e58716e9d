/*
 * Serializable data record for one inbox message, holding its read flag, title and content, reward
 * claim status with a list of rewards, and match and tournament identifiers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SuperGoal
{
	[Serializable]
	[Hotfix]
	public class InboxItem
	{
		public long UserID;

		public int MsgID;

		public InboxMessageType MsgType;

		public long CreateTime;

		public bool HasRead;

		public string MsgTitle;

		public string MsgContent;

		public InboxLetterRewardClaimStatus RewardClaimStatus;

		public List<InboxLetterReward> LetterRewardList;

		public InboxLetterGotoMatchType GotoMatchType;

		public long MatchID;

		public long TournamentID;
	}
}
