namespace Assets.Scripts.Client.Sdk.Message.Entities
{
    /// <summary>
    /// The match shown on a share card: team names (localized with common.GetLocale) and the kick-off
    /// time as a UTC date string (DateTime.Parse reads it).
    /// </summary>
    public class CMatchData
    {
        public long MatchID;
        public string HomeTeam;
        public string AwayTeam;
        public string MatchTime;
    }
}
