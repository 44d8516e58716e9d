/*
 * Holds one match's id, its match data and a collection of game markets, and regroups the markets
 * by rule type and then by issue. Each member first reads its static bridge field; when that field
 * is set, the call goes to the bridge instead of the C# body shown. The GameMarketDatas getter
 * rebuilds the grouping from GameMarketCollectionData on every read, so it reflects the current
 * collection and returns a fresh dictionary each time.
 */
namespace SuperGoal
{
    using Assets.Scripts.Client.Sdk.Message.Entities;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    public class MatchItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _MatchId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CMatchData _MatchData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CGameMarketCollectionData _GameMarketCollectionData;
        /// <summary>
        /// These static bridges are null unless assigned. While null, every member below runs its
        /// own C# body.
        /// </summary>
        private static DelegateBridge _c__Hotfix0_ctor;
        private static DelegateBridge __Hotfix0_get_MatchId;
        private static DelegateBridge __Hotfix0_set_MatchId;
        private static DelegateBridge __Hotfix0_get_MatchData;
        private static DelegateBridge __Hotfix0_set_MatchData;
        private static DelegateBridge __Hotfix0_get_GameMarketCollectionData;
        private static DelegateBridge __Hotfix0_set_GameMarketCollectionData;
        private static DelegateBridge __Hotfix0_get_GameMarketDatas;
        private static DelegateBridge __Hotfix0_handleCGameMarketCollectionData;

        /// <summary>
        /// With no bridge set, the constructor does nothing, so all three properties start at their
        /// defaults: zero for MatchId and null for the two data references.
        /// </summary>
        public MatchItem()
        {
            DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp13(this);
            }
        }

        /// <summary>
        /// Builds the two-level map from scratch on each call. When GameMarketCollectionData is
        /// null, the result is an empty dictionary.
        /// </summary>
        public Dictionary<GameRuleTypeData, Dictionary<long, GameMarketData>> handleCGameMarketCollectionData()
        {
            DelegateBridge bridge = __Hotfix0_handleCGameMarketCollectionData;
            if (bridge != null)
            {
                return bridge.__Gen_Delegate_Imp416(this);
            }
            Dictionary<GameRuleTypeData, Dictionary<long, GameMarketData>> output = new Dictionary<GameRuleTypeData, Dictionary<long, GameMarketData>>();
            if (this.GameMarketCollectionData != null)
            {
                // Sorting by RuleType with OrderBy is stable, so markets that share a rule type
                // keep their original relative order for the loop below.
                List<GameMarketData> source = this.GameMarketCollectionData.Markets.OrderBy<GameMarketData, GameRuleTypeData>(x => x.RuleType).ToList<GameMarketData>();
                for (int i = 0; i < source.Count; i++)
                {
                    // When a rule type repeats with the same Issue, the later market overwrites
                    // the earlier one. For example, with markets (R2, 5, a), (R1, 3, b), (R2, 5,
                    // c), where R1 sorts before R2, the result is R1 mapped to {3: b} and R2
                    // mapped to {5: c}.
                    if (output.ContainsKey(source[i].RuleType))
                    {
                        output[source[i].RuleType][source[i].Issue] = source[i];
                    }
                    else
                    {
                        // The first market seen for a rule type creates that type's inner
                        // dictionary, keyed by Issue.
                        Dictionary<long, GameMarketData> dictionary2 = new Dictionary<long, GameMarketData>();
                        dictionary2[source[i].Issue] = source[i];
                        output[source[i].RuleType] = dictionary2;
                    }
                }
            }
            // The result is re-inserted into a new dictionary in ascending rule-type order. The
            // inner dictionaries are passed on as they are, not copied.
            return output.OrderBy<KeyValuePair<GameRuleTypeData, Dictionary<long, GameMarketData>>, GameRuleTypeData>(t => t.Key).ToDictionary<KeyValuePair<GameRuleTypeData, Dictionary<long, GameMarketData>>, GameRuleTypeData, Dictionary<long, GameMarketData>>(t => t.Key, t => t.Value);
        }

        public Dictionary<GameRuleTypeData, Dictionary<long, GameMarketData>> GameMarketDatas
        {
            get
            {
                DelegateBridge bridge = __Hotfix0_get_GameMarketDatas;
                // Each read calls handleCGameMarketCollectionData again, so callers that read this
                // property repeatedly pay for the grouping each time.
                return bridge != null ? bridge.__Gen_Delegate_Imp416(this) : this.handleCGameMarketCollectionData();
            }
        }

        public long MatchId
        {
            get
            {
                DelegateBridge bridge = __Hotfix0_get_MatchId;
                return ((bridge != null) ? bridge.__Gen_Delegate_Imp65(this) : this._MatchId);
            }
            set
            {
                DelegateBridge bridge = __Hotfix0_set_MatchId;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp66(this, value);
                }
                else
                {
                    this._MatchId = value;
                }
            }
        }

        public CMatchData MatchData
        {
            get
            {
                DelegateBridge bridge = __Hotfix0_get_MatchData;
                return ((bridge != null) ? bridge.__Gen_Delegate_Imp415(this) : this._MatchData);
            }
            set
            {
                DelegateBridge bridge = __Hotfix0_set_MatchData;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp31(this, value);
                }
                else
                {
                    this._MatchData = value;
                }
            }
        }

        /// <summary>
        /// The setter only stores the reference. GameMarketDatas picks up the change on its next
        /// read, and no cached grouping needs to be cleared.
        /// </summary>
        public CGameMarketCollectionData GameMarketCollectionData
        {
            get
            {
                DelegateBridge bridge = __Hotfix0_get_GameMarketCollectionData;
                return ((bridge != null) ? bridge.__Gen_Delegate_Imp294(this) : this._GameMarketCollectionData);
            }
            set
            {
                DelegateBridge bridge = __Hotfix0_set_GameMarketCollectionData;
                if (bridge != null)
                {
                    bridge.__Gen_Delegate_Imp31(this, value);
                }
                else
                {
                    this._GameMarketCollectionData = value;
                }
            }
        }
    }
}
