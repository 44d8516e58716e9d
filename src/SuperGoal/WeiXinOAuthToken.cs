namespace SuperGoal
{
    /// <summary>
    /// A WeChat sign-in as the server reads it (JSON in LoginOAuthRequest.AuthorizationCode).
    /// </summary>
    public class WeiXinOAuthToken
    {
        public string UnionId { get; set; }
        public string OpenId { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string ExpiredIn { get; set; }
        public string Name { get; set; }
        public string ProfileUrl { get; set; }
        public int Platform { get; set; }
        public string ChannelID { get; set; }
    }
}
