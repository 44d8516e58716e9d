namespace Assets.Scripts.Client.Sdk.Message.Entities
{
    /// <summary>
    /// One market of a match in the client SDK's entities: its rule type and its issue (the
    /// round of a repeating market, such as each next-five-minutes period). MatchItem keys the
    /// markets of one rule type by Issue.
    /// </summary>
    public class GameMarketData
    {
        public GameRuleTypeData RuleType;
        public long Issue;
        public GameMarketStateData State;
    }
}
