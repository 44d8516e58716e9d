using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// The prize list of TournamentPrizeViewPage ("PrizeViewContainer"): one
    /// TournamentPrizeViewContentBar per TournamentRewardItem of the current tournament, in the
    /// order pushed. The items are copied, so the manager's list is never changed here.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class TournamentPrizeViewSVController : RowListSVController<TournamentPrizeViewContentBar, TournamentRewardItem>
    {
        protected override void ShowRow(TournamentPrizeViewContentBar bar, TournamentRewardItem item)
        {
            bar.ShowPrizeItems(item);
        }
    }
}
