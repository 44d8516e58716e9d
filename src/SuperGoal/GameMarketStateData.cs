namespace Assets.Scripts.Client.Sdk.Message.Entities
{
    /// <summary>
    /// The state of a market in the client SDK's entities, with the same names and numbers as the
    /// protocol's GameMarketState. Named by the generated XLua bridges (DelegateBridge.2.cs
    /// Imp296/297) for GameMarketData.State.
    /// </summary>
    public enum GameMarketStateData
    {
        MarketState_New = 0,
        MarketState_Open = 1,
        MarketState_Suspended = 2,
        MarketState_Closed = 3,
        MarketState_Settled = 4,
        MarketState_Stopped = 7,
        MarketState_ManulSuspended = 8,
        MarketState_OnlySellAvailable = 9,
        MarketState_OnlyBuyAvailable = 10,
        MarketState_Forbidden = 11
    }
}
