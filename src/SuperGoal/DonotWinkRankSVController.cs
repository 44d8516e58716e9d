using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// The list of DonotWinkRankPage ("RankContainer"): one DonotWinkRankContentBar per
    /// GameBoardItem of the mini-game board, in the order pushed (the manager sorts by rank).
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DonotWinkRankSVController : RowListSVController<DonotWinkRankContentBar, GameBoardItem>
    {
        protected override void Awake()
        {
            base.Awake();

            // The rows take their rank backgrounds from RankingResourcesManager, which
            // DonotWinkRankPage does not load itself (loading again is a no-op).
            MgrSingleton<RankingResourcesManager>.instance.Initialize();
        }

        protected override void ShowRow(DonotWinkRankContentBar bar, GameBoardItem item)
        {
            bar.RefreshContent(item);
        }
    }
}
