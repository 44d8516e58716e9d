/*
 * Shows the header row of one day's group in the match list: a country logo, the competition name
 * and the match date. RefreshContents reads the MatchData property, so the owner must assign
 * MatchData before calling it. The two DoSwith methods choose between snapping the row to full
 * scale and playing a vertical scale tween. They choose by reading flags on the solo-list or
 * tournament manager singleton.
 */
using DG.Tweening;
using System.Diagnostics;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class MatchDateBar : SVItemBarBase
	{

		public Match MatchData
		{
			get
			{
				return _matchData;
			}
			set
			{
				this._matchData = value;
			}
		}

		protected override void Awake()
		{
			base.Awake();
		}

		public void RefreshContents(Match matchData)
		{
			// Builds the logo path from the property's CountryID, not from the argument, and falls
			// back to the default logo when no sprite is found for that country.
			this.sprite = common.GetSprite("Textures/TeamLogo/country_" + this.MatchData.CountryID);
			if (this.sprite == null)
			{
				this.sprite = common.GetSprite("Textures/TeamLogo/default");
			}
			this.leagueIcon.sprite = this.sprite;
			this.leagueName.text = this.MatchData.CompetitionName;
			// MatchTime is a long that is turned into a DateTime, shifted to local time, and
			// formatted with the "d" format string.
			this.matchTime.text = common.GetLocalDateTime(common.LongToDateTime(this.MatchData.MatchTime).ToLocalTime(), "d");
		}

		/// <summary>
		/// When no switch-tab animation is playing, any of the hot, not-finished or my-game flags
		/// snaps the row to full size. With none of those flags set, Y grows to 1 over 0.2 s after
		/// delayTime. During a tab switch, the row collapses to 0 over 0.3 s and then grows back
		/// with the same delay.
		/// </summary>
		public void DoSwithSoloTab(float delayTime)
		{
			if (!MgrSingleton<DRAROVOSoloMatchListManager>.instance.isPlaySwitchTabAnimation)
			{
				if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.isClickedHotBtn)
				{
					this.objRectTransform.localScale = new Vector3(1f, 1f, 1f);
				}
				else if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.isClickedNotFinishedBtn)
				{
					this.objRectTransform.localScale = new Vector3(1f, 1f, 1f);
				}
				else if (MgrSingleton<DRAROVOSoloMatchListManager>.instance.isClickedMyGameBtn)
				{
					this.objRectTransform.localScale = new Vector3(1f, 1f, 1f);
				}
				else
				{
					this.objRectTransform.DOScaleY(1f, 0.2f).SetEase(Ease.InCirc).SetDelay(delayTime);
				}
			}
			else
			{
				this.objRectTransform.DOScaleY(0f, 0.3f).SetEase(Ease.InCirc).OnComplete(delegate
				{
					this.objRectTransform.DOScaleY(1f, 0.2f).SetEase(Ease.InCirc).SetDelay(delayTime);
				});
			}
		}

		/// <summary>
		/// Uses the same rules as DoSwithSoloTab, but reads the all-tournament and my-tournament
		/// flags on the tournament manager.
		/// </summary>
		public void DoSwithTournamentTab(float delayTime)
		{
			if (!MgrSingleton<DRAROVOTournamentManager>.instance.isPlaySwitchTabAnimation)
			{
				if (MgrSingleton<DRAROVOTournamentManager>.instance.isClickedAllTournamentBtn)
				{
					this.objRectTransform.localScale = new Vector3(1f, 1f, 1f);
				}
				else if (MgrSingleton<DRAROVOTournamentManager>.instance.isClickedMyTournamentBtn)
				{
					this.objRectTransform.localScale = new Vector3(1f, 1f, 1f);
				}
				else
				{
					this.objRectTransform.DOScaleY(1f, 0.2f).SetEase(Ease.InCirc).SetDelay(delayTime);
				}
			}
			else
			{
				this.objRectTransform.DOScaleY(0f, 0.3f).SetEase(Ease.InCirc).OnComplete(delegate
				{
					this.objRectTransform.DOScaleY(1f, 0.2f).SetEase(Ease.InCirc).SetDelay(delayTime);
				});
			}
		}

		[SerializeField]
		private Image leagueIcon;

		[SerializeField]
		private Text leagueName;

		[SerializeField]
		private Text matchTime;

		[SerializeField]
		private RectTransform objRectTransform;

		private Sprite sprite;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Match _matchData;
	}
}
