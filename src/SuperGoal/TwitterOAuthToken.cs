namespace SuperGoal
{
    /// <summary>
    /// A Twitter sign-in as the server reads it (JSON in LoginOAuthRequest.AuthorizationCode).
    /// </summary>
    public class TwitterOAuthToken
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Profile_https { get; set; }
        public string AuthToken { get; set; }
        public string AuthTokenSecret { get; set; }
        public int Platform { get; set; }
        public string ChannelID { get; set; }
    }
}
