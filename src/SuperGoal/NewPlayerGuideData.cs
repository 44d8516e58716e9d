namespace SuperGoal
{
    /// <summary>
    /// The featured match a new player is invited to (NewPlayerGuidePage), taken from the
    /// new-player activity item; the icons are the team ids the team logos are named after.
    /// </summary>
    public class NewPlayerGuideData
    {
        public string HomeTeamName;
        public string AwayTeamName;
        public long HomeTeamIcon;
        public long AwayTeamIcon;
    }
}
