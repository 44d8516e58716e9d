using System.Collections.Generic;

namespace Assets.Scripts.Client.Sdk.Message.Entities
{
    /// <summary>
    /// The markets of one match in the client SDK's entities (MatchItem.GameMarketCollectionData).
    /// </summary>
    public class CGameMarketCollectionData
    {
        public List<GameMarketData> Markets = new List<GameMarketData>();
    }
}
