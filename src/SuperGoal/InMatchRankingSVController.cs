using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// The list of InMatchRankingPage ("RankContainer"): one InMatchRankingContentBar per entry of
    /// the stakes ranking or of the PnL ranking, whichever tab is shown. The entries are copied, so
    /// RankingManager's lists are never changed here.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class InMatchRankingSVController : RowListSVController<InMatchRankingContentBar, object>
    {
        /// <summary>
        /// Pushes the rows of the tab shown: isStakes picks the stakes list, else the PnL list. The
        /// other list may be null (its tab not loaded yet).
        /// </summary>
        public void PushData(bool isStakes, List<UserStakesRankingItem> stakesList, List<UserWinningRankingItem> winningList)
        {
            PushData(isStakes ? stakesList?.ConvertAll(item => (object)item) : winningList?.ConvertAll(item => (object)item));
        }

        protected override void ShowRow(InMatchRankingContentBar bar, object item)
        {
            if (item is UserStakesRankingItem stakes)
            {
                bar.ShowStakesItem(stakes);
            }
            else
            {
                bar.ShowWinningItem((UserWinningRankingItem)item);
            }
        }
    }
}
