/*
 * Shows reward entries for up to the first three places of a tournament, and fills coin icons and
 * amounts only when the current tournament is a coin tournament.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 前三名奖励栏
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TournamentTopPrizeContentBar : SVItemBarBase
    {
        [SerializeField]
        private GameObject[] prizeObjs;//前三名奖励

        [SerializeField]
        private GameObject[] coinIconObjs;//前三名奖励

        [SerializeField]
        public Text[] coinValueTxts;//前三名奖励数值

        private int itemCount;


        protected override void Awake()
        {
            base.Awake();
            itemCount = 0;
            // Every prize entry starts hidden. ShowTopThreePrizeItems only turns entries on, so an
            // entry shown by an earlier call stays visible if a later reward list is shorter.
            for (int i = 0; i < prizeObjs.Length; i++)
            {
                prizeObjs[i].SetActive(false);
            }
        }

        public void ShowTopThreePrizeItems(List<TournamentRewardItem> rewardItemList)
        {
            //考虑到某些赛事只有第一名的情况
            int rewardCount = rewardItemList.Count;
            // Shows the smaller of the reward count and 3, so five rewards show three entries and
            // one reward shows one. prizeObjs, coinIconObjs and coinValueTxts need at least that
            // many elements.
            if (rewardCount >= 3)
            {
                itemCount = 3;
            }
            else
            {
                itemCount = rewardCount;
            }
            for (int i = 0; i < itemCount; i++)
            {
                prizeObjs[i].SetActive(true);
                if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == TournamentType.TournamentType_Coin)
                {
                    coinIconObjs[i].SetActive(true);
                    // The bonus is shown as a whole number through the int cast.
                    coinValueTxts[i].text = ((int)rewardItemList[i].Bonus).ToString();
                }
               
            }
        }
    }
}
