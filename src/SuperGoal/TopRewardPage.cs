/*
 * Shows up to three top tournament rewards. onEnter first looks up a prize object, coin icon and
 * value text for each slot and hides every prize object. ShowTopPrizes then activates one slot per
 * reward, capped at three. In coin tournaments it also shows each slot's icon and its bonus as a
 * whole number. If the manager's reward list is null, the count stays 0 and every slot stays
 * hidden.
 */
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class TopRewardPage : BasePage
    {
        /// <summary>
        /// Sets both the size of the three slot arrays and the cap on how many rewards are shown.
        /// </summary>
        private const int chiefTopCount = 3;
        private int rewardItemCount = 0;
        private GameObject[] prizeObjs;
        private GameObject[] coinIconObjs;
        private Text[] coinValueTxts;
        
        public override void onEnter()
        {
            InitializeElems();

            rewardItemCount = 0;
            ShowTopPrizes();
        }

        public override void onResume()
        {
            base.onResume();
        }

        public override void onFunction(string name)
        {
            if (name == "onClose")
                MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        public override void onExit()
        {
            base.onExit();
        }
        
        private void InitializeElems()
        {
            prizeObjs = new GameObject[chiefTopCount];
            coinIconObjs = new GameObject[chiefTopCount];
            coinValueTxts = new Text[chiefTopCount];
            for (int index = 0; index < chiefTopCount; index++)
            {
                // Node names use 1-based suffixes, so slot index 0 reads "PrizeObj1",
                // "CoinIconObj1" and "CoinValue1".
                prizeObjs[index] = getVarNode(string.Format("PrizeObj{0}", (index + 1)));
                prizeObjs[index].SetActive(false);
                
                coinIconObjs[index] = getVarNode(string.Format("CoinIconObj{0}", (index + 1)));
                coinValueTxts[index] = getVar<Text>(string.Format("CoinValue{0}", (index + 1)));
            }
        }
        
        private void ShowTopPrizes()
        {
            List<TournamentRewardItem> rewardList = MgrSingleton<DRAROVOTournamentManager>.instance.TournamentRewardItems;
            if (rewardList != null)
            {
                // Caps the count at chiefTopCount: five rewards give 3, and two rewards give 2.
                rewardItemCount = rewardList.Count <= chiefTopCount ? rewardList.Count : chiefTopCount;
            }
            
            for (int index = 0; index < rewardItemCount; index++)
            {
                prizeObjs[index].SetActive(true);
                
                // Only coin tournaments touch the icon and value; other types show the prize
                // object alone.
                if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == TournamentType.TournamentType_Coin)
                {
                    coinIconObjs[index].SetActive(true);
                    // The cast to int drops any fractional part of the bonus before it is
                    // formatted.
                    coinValueTxts[index].text = string.Format("{0}", (int)rewardList[index].Bonus);
                }
            }
        }
    }
}
