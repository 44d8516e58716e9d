using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// One row of the match summary timeline (MatchDataSummaryPage -> MatchCaseSVController ->
    /// MatchCaseContentBar): the minute, up to two player texts with their case icons, and the
    /// side the event belongs to.
    /// </summary>
    public class MatchCaseContentInfo
    {
        private Sprite caseIcon1;
        private Sprite caseIcon2;
        private string caseMinute;
        private string playerInfo1;
        private string playerInfo2;
        private bool isHome;

        /// <summary>
        /// Either icon or player text may be null; the bar hides a line that has neither.
        /// </summary>
        public MatchCaseContentInfo(Sprite icon1, Sprite icon2, string minute, string player1, string player2, bool isHome)
        {
            this.caseIcon1 = icon1;
            this.caseIcon2 = icon2;
            this.caseMinute = minute;
            this.playerInfo1 = player1;
            this.playerInfo2 = player2;
            this.isHome = isHome;
        }

        public Sprite CaseIcon1
        {
            get { return caseIcon1; }
        }

        public Sprite CaseIcon2
        {
            get { return caseIcon2; }
        }

        /// <summary>
        /// The minute as the server describes it, for example "45+2'".
        /// </summary>
        public string CaseMinute
        {
            get { return caseMinute; }
        }

        public string PlayerInfo1
        {
            get { return playerInfo1; }
        }

        public string PlayerInfo2
        {
            get { return playerInfo2; }
        }

        /// <summary>
        /// True for a home-team event (drawn on the left), false for an away-team event.
        /// </summary>
        public bool IsHome
        {
            get { return isHome; }
        }
    }
}
