/*
 * Builds a grouped, pooled vertical list of matches in which each day gets one date header
 * followed by one row per match. Callers clear the data, push one dictionary per day, and then
 * call refresh. refresh computes each row's vertical span and the container size, then hands off
 * to the base scroll controller, which calls _useItem and _restoreItem as rows enter and leave
 * view. A MatchID-to-row map lets single matches be updated in place without rebuilding the
 * layout.
 */
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;
using Match = DRAROVO.GoalOn.Frontend.Protocol.Match;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class MatchSVController : ScrollviewAutoController
	{
		protected override void Awake()
		{
			base.Awake();
			// Prototype 0 is the date header and prototype 1 is the match row, and _initParams
			// relies on the same order for _itemHeights.
			this._datePool = new SVItemPool<MatchDateBar>(this.elementProtos[0].gameObject, this._containerRT);
			this.matchContentPool = new SVItemPool<MatchContentBar>(this.elementProtos[1].gameObject, this._containerRT);
		}

		public override void clearData()
		{
			this._dailyMatchInfos.Clear();
			this._internalClear();
		}

		public void PushMatchData(string group, Dictionary<long, Match> dailyData)
		{
			DailyMatchInfo item = new DailyMatchInfo
			{
				SoloMatchData = dailyData
			};
			this._dailyMatchInfos.Add(item);
			// Each day adds one header row plus one row per match; for example, 3 matches add 4
			// rows.
			this._itemCount += 1 + dailyData.Count;
		}

		public override void refresh()
		{
			// Resetting aniIdx makes the staggered entry delays start again from zero.
			this.aniIdx = 0;
			if (this._initParams())
			{
				this._prepareSlots();
				this._scrollToBegin();
				this._updateItems(true, 0f);
			}
		}

		public void RefreshMatchContentData(Match newMatch, Tournament tournament = null)
		{
			// Updates are ignored while the Finished list is shown. Unknown match IDs are also
			// ignored, and a match that has scrolled out of view only gets its stored data
			// replaced.
			int num = -1;
			if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.listType == DRAROVOSoloMatchListManager.SoloMatchListType.Finished)
			{
				return;
			}
			if (this.soloMatchToIdx.ContainsKey(newMatch.MatchID))
			{
				num = this.soloMatchToIdx[newMatch.MatchID];
				this.curMatch = this._itemDataInfos[num].matchData;
				this._itemDataInfos[num].matchData = newMatch;
				if (this._itemDataInfos[num].mcBar != null)
				{
					this._itemDataInfos[num].mcBar.RefreshContents(newMatch);
					this._itemDataInfos[num].mcBar.RefreshJackpot();
				}
			}
		}

		private void _internalClear()
		{
			this._restoreAllSlots();
			this.soloMatchToIdx.Clear();
			this._itemCount = 0;
			base._beginIdx = (this._endIdx = 0);
		}

		private bool _initParams()
		{
			this._canUpdate = false;
			this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0f);
			// Layout needs both prototypes and the GROUPING pattern, and it fails when no day has
			// been pushed.
			if (this.elementProtos.Length >= 2 && this.svPattern == ScrollviewAutoController.SVPattern.GROUPING)
			{
				if (this._dailyMatchInfos.Count == 0)
				{
					return false;
				}
				this._canUpdate = true;
				this._totalWidth = Mathf.Max(this._totalWidth, this.elementProtos[0].rect.width);
				this._totalWidth = Mathf.Max(this._totalWidth, this.elementProtos[1].rect.width);
				this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, this._totalWidth);
				// The cursor starts one spacing above -paddingTop, so the first row's top lands at
				// -paddingTop. Take paddingTop 10, spacing 5, header 40 and row 100: the cursor
				// starts at -5, the header spans -10 to -50, and the first match spans -55 to
				// -155.
				float num = this.spacing - this.paddingTop;
				this._itemBaseInfos = new ScrollviewAutoController.ItemBaseInfo[this._itemCount];
				this._itemDataInfos = new MatchSVController.ItemDataInfo[this._itemCount];
				DailyMatchInfo dailyMatchInfo = null;
				int num2 = 0;
				int i = 0;
				int count = this._dailyMatchInfos.Count;
				while (i < count)
				{
					dailyMatchInfo = this._dailyMatchInfos[i];
					this._itemBaseInfos[num2].uniIdx = num2;
					this._itemBaseInfos[num2].type = ScrollviewAutoController.EItemType.TAG;
					this._itemBaseInfos[num2].height = this._itemHeights[0];
					num -= this.spacing;
					this._itemBaseInfos[num2].top = num;
					num -= this._itemHeights[0];
					this._itemBaseInfos[num2].bottom = num;
					// The header shows the day's first match, so every pushed dictionary must hold
					// at least one entry, because First throws on an empty sequence.
					this._itemDataInfos[num2].matchData = dailyMatchInfo.SoloMatchData.First<KeyValuePair<long, Match>>().Value;
					num2++;
					foreach (KeyValuePair<long, Match> keyValuePair in dailyMatchInfo.SoloMatchData)
					{
						this._itemBaseInfos[num2].uniIdx = num2;
						this._itemBaseInfos[num2].type = ScrollviewAutoController.EItemType.CONTENT;
						this._itemBaseInfos[num2].height = this._itemHeights[1];
						num -= this.spacing;
						this._itemBaseInfos[num2].top = num;
						num -= this._itemHeights[1];
						this._itemBaseInfos[num2].bottom = num;
						this._itemDataInfos[num2].matchData = keyValuePair.Value;
						// If a MatchID appears twice, only its first row index is kept for
						// updates.
						if (!this.soloMatchToIdx.ContainsKey(keyValuePair.Value.MatchID))
						{
							this.soloMatchToIdx.Add(keyValuePair.Value.MatchID, num2);
						}
						num2++;
					}
					i++;
				}
				// The cursor is the negative bottom of the last row, so the total height is that
				// depth plus paddingBottom; for the example above, this gives 155 + paddingBottom.
				this._totalHeight = -(num - this.paddingBottom);
				this._containerRT.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, this._totalHeight);
				this._viewportHeight = this._svRootRT.rect.height;
				// The cushion is one extra row of the larger height plus two spacings, kept above
				// and below the viewport.
				this._viewportCushion = Mathf.Max(this._itemHeights[0], this._itemHeights[1]) + this.spacing * 2f;
				this._scrollRange = this._totalHeight - this._viewportHeight;
				this._curScrollPos = 1f;
				return true;
			}
			return false;
		}

		private void _prepareSlots()
		{
			// Estimates how many header-plus-match pairs fit in the viewport and its cushions,
			// capped at the day count. With a viewport of 800, no padding or spacing, a cushion of
			// 100 and heights 40 and 100, this gives 1000/140 = 7, plus 1 = 8. With 8 or more
			// days, the pools then prepare 5 date slots and 3 match slots.
			float num = this._viewportHeight - this.paddingTop - this.paddingBottom + this.spacing + this._viewportCushion * 2f;
			int count = this._dailyMatchInfos.Count;
			float num2 = num / (this._itemHeights[0] + this._itemHeights[1]);
			int num3 = Mathf.Min((int)num2 + 1, count);
			this._datePool.prepareSlots(num3 - 3);
			this.matchContentPool.prepareSlots(num3 - 5);
		}

		private void _restoreAllSlots()
		{
			this._datePool.restoreAllSlots();
			this.matchContentPool.restoreAllSlots();
		}

		protected override Transform _useItem(int nIdx)
		{
			// Indices outside the built layout return null and get no bar.
			if (nIdx < 0 || nIdx >= this._itemBaseInfos.Length)
			{
				return null;
			}
			Transform result = null;
			if (this._itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.TAG)
			{
				MatchDateBar slot = this._datePool.getSlot();
				slot.uniIdx = nIdx;
				this._itemDataInfos[nIdx].mdBar = slot;
				result = slot.trans;
				// MatchData must be set before RefreshContents, which reads the property.
				slot.MatchData = this._itemDataInfos[nIdx].matchData;
				slot.RefreshContents(this._itemDataInfos[nIdx].matchData);
				slot.DoSwithSoloTab(0.1f * (float)this.aniIdx);
				slot.obj.SetActive(true);
			}
			else if (this._itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.CONTENT)
			{
				MatchContentBar slot2 = this.matchContentPool.getSlot();
				slot2.uniIdx = nIdx;
				slot2.MatchData = this._itemDataInfos[nIdx].matchData;
				this._itemDataInfos[nIdx].mcBar = slot2;
				result = slot2.trans;
				slot2.OnEnter(this._itemDataInfos[nIdx].matchData);
				slot2.RefreshJackpot();
				slot2.DoSwithTab(0.1f * (float)this.aniIdx);
				// aniIdx advances only on match rows, so for a given aniIdx the header gets the
				// same delay as the match row that follows it.
				this.aniIdx++;
				slot2.obj.SetActive(true);
			}
			return result;
		}

		protected override void _restoreItem(int nIdx)
		{
			if (nIdx < 0 || nIdx >= this._itemBaseInfos.Length)
			{
				return;
			}
			// Any non-header row is treated as a match row and returned to the content pool.
			if (this._itemBaseInfos[nIdx].type == ScrollviewAutoController.EItemType.TAG)
			{
				this._datePool.restoreSlot(this._itemDataInfos[nIdx].mdBar);
				this._itemDataInfos[nIdx].mdBar = null;
			}
			else
			{
				this.matchContentPool.restoreSlot(this._itemDataInfos[nIdx].mcBar);
				this._itemDataInfos[nIdx].mcBar = null;
			}
		}

		public void RefreshJackpot()
		{
			// Only bars currently taken from the pool are refreshed, and nothing happens before
			// the first successful layout.
			if (this._itemDataInfos != null)
			{
				for (int i = 0; i < this._itemDataInfos.Length; i++)
				{
					if (this._itemDataInfos[i].mcBar != null)
					{
						this._itemDataInfos[i].mcBar.RefreshJackpot();
					}
				}
			}
		}

		private List<DailyMatchInfo> _dailyMatchInfos = new List<DailyMatchInfo>();

		/// <summary>
		/// Maps MatchID to its row index in _itemDataInfos, and is rebuilt by each _initParams.
		/// </summary>
		private Dictionary<long, int> soloMatchToIdx = new Dictionary<long, int>();

		/// <summary>
		/// Holds the match that was replaced by the latest in-place update.
		/// </summary>
		private Match curMatch = new Match();

		/// <summary>
		/// Counts the match rows shown since the last refresh and sets each row's entry delay to
		/// 0.1 s times this count.
		/// </summary>
		private int aniIdx;

		private SVItemPool<MatchDateBar> _datePool;

		private SVItemPool<MatchContentBar> matchContentPool;

		private int _itemCount;

		private MatchSVController.ItemDataInfo[] _itemDataInfos;

		private class DailyMatchInfo
		{
			public Dictionary<long, Match> SoloMatchData;
		}

		/// <summary>
		/// Stored per row, parallel to _itemBaseInfos, with a bar reference set only while that row
		/// has a pooled bar.
		/// </summary>
		private struct ItemDataInfo
		{
			public Match matchData;

			public MatchDateBar mdBar;

			public MatchContentBar mcBar;
		}
	}
}
