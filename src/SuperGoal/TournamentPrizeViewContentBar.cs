using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Tournament prize view content bar.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class TournamentPrizeViewContentBar : SVItemBarBase
    {
        /// <summary>
        /// The other ranking object.
        /// </summary>
        [SerializeField]
        private GameObject otherRankingObj;

        /// <summary>
        /// The other ranking text.
        /// </summary>
        [SerializeField]
        private Text otherRankingTxt;

        /// <summary>
        /// The coin object.
        /// </summary>
        [SerializeField]
        private GameObject coinObj;

        /// <summary>
        /// Data presentation.
        /// </summary>
        [SerializeField]
        private Text coinCount;

        /// <summary>
        /// The prize desc.
        /// </summary>
        [SerializeField]
        private Text prizeDesc;

        /// <summary>
        /// Raises the awake event.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// Ranks 1 to 3 hide the rank-number object and higher ranks show the number. A rank of
        /// zero or below leaves that object as it was.
        /// </summary>
        public void ShowPrizeItems(TournamentRewardItem item)
        {
            if (item.Ranking > 0)
            {
                if (item.Ranking <= 3)
                {
                    otherRankingObj.SetActive(false); 
                } else
                {
                    otherRankingObj.SetActive(true); 
                    otherRankingTxt.text = item.Ranking.ToString(); 
                }
            }

            // Coins and bonus appear only for real-time tournaments. Other types leave these
            // fields unchanged, and the bonus is truncated to a whole number.
            if (MgrSingleton<DRAROVOTournamentManager>.instance.CurrentTournamentType == TournamentType.TournamentType_Coin)
            {
                coinObj.SetActive(true);
                prizeDesc.text = string.Empty;
                coinCount.text = string.Format("{0}", (int)item.Bonus);
            }
        }
    }
}
