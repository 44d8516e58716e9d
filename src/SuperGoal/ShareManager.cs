using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// What the next share is about (a solo or tournament bet or win), set by the page that opens
    /// the share page. A share the platform reports as done is told to the server, which rewards it.
    /// </summary>
    public class ShareManager : MgrSingleton<ShareManager>
    {
        private ShareType shareType = ShareType.SoloWonSharing;
        private bool isTournamentShareTab = false;

        public ShareType CurrentShareType
        {
            get { return shareType; }
        }

        /// <summary>Whether the share page opens on its tournament tab.</summary>
        public bool IsTournamentShareTab
        {
            get { return isTournamentShareTab; }
        }

        public void SetShareType(ShareType type)
        {
            shareType = type;
        }

        public void SetTournamentShareTab(bool isTournament)
        {
            isTournamentShareTab = isTournament;
        }

        /// <summary>
        /// Called when a platform reports the share done.
        /// </summary>
        public void OnShareSucceeded()
        {
            long matchID = MgrSingleton<MatchPageManager>.instance.MatchID;
            long tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
            MgrSingleton<IncentiveManager>.instance.RequestShareUserTournament(matchID, tournamentID, shareType);
            isTournamentShareTab = false;
        }
    }
}
