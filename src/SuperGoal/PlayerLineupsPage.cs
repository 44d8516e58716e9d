using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Popup with both teams' line-ups, opened from the in-match statistics page ("OnLineups").
    /// On entering it asks MatchDataManager for the squads of the current match (HTTP); the reply
    /// is stored by DRAROVOMatchDataManager, which then sends this page "showPlayerLineups", and
    /// the page lays the starters and substitutes out side by side in its
    /// PlayerLineupsSVController ("PlayerLineupsContainer").
    /// </summary>
    public class PlayerLineupsPage : BasePage
    {
        private PlayerLineupsSVController scrollViewController;

        public override void onEnter()
        {
            RegPageEvent("showPlayerLineups", ShowPlayerLineups);

            scrollViewController = getVarNode("PlayerLineupsContainer").GetComponent<PlayerLineupsSVController>();

            // Squads already held (from an earlier open of this match) show at once; the reply
            // to the request below replaces them.
            ShowPlayerLineups();
            MgrSingleton<MatchDataManager>.instance.GetMatchTeamPlayers(MgrSingleton<MatchPageManager>.instance.MatchID);
        }

        public override void onExit()
        {
            UnRegPageEvent("showPlayerLineups");
        }

        public override void onFunction(string name)
        {
            if (name == "onClose")
            {
                MgrSingleton<PageManager>.instance.popPage(mPageName);
            }
        }

        /// <summary>
        /// PushData appends, so the list is cleared first. With no players at all the controller
        /// lays out no rows.
        /// </summary>
        private void ShowPlayerLineups(params object[] args)
        {
            if (scrollViewController == null)
            {
                return;
            }
            scrollViewController.clearData();
            scrollViewController.PushData(MgrSingleton<DRAROVOMatchDataManager>.instance.HomeTeamPlayers,
                MgrSingleton<DRAROVOMatchDataManager>.instance.AwayTeamPlayers);
            scrollViewController.refresh();
        }
    }
}
