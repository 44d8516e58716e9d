/*
 * Exposes six fixed bet amounts, 900 to 80000, through a getter that returns the same mutable list
 * instance to every caller.
 */
using System.Collections.Generic;
using UnityEngine;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [System.Reflection.Obfuscation(Exclude = true)]
    [Hotfix(HotfixFlag.Stateless)]
    public class DRAROVODiamonObtainManager : MgrSingleton<DRAROVODiamonObtainManager> {

        List<int> betSelectionList = new List<int>() { 900, 2000, 5000, 10000, 50000, 80000 };

        public List<int> BetSelectionList {
            get {
                return betSelectionList;
            }
        }
    }
}
