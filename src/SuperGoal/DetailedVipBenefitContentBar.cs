using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// One row of the VIP benefit table (DetailedVipBenefitPage), one VIP level a row: the level,
    /// the VIP credit it needs, the recharge and solo-win benefits, the recharge rebate and the
    /// roulette level. The page sorts the rows by level; the last row (the highest level) shows its
    /// credit as "min+" since it has no upper bound.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class DetailedVipBenefitContentBar : MonoBehaviour
    {
        [SerializeField]
        private Text vipLevelTxt;
        [SerializeField]
        private Text vipCreditTxt;
        [SerializeField]
        private Text rechargeBenefitTxt;
        [SerializeField]
        private Text soloWonBenefitTxt;
        [SerializeField]
        private Text rouletteLevelTxt;
        [SerializeField]
        private Text rechargeRebateTxt;

        public void DisplaySpecifiedItem(VipBenefit benefit, bool isHighestLevel)
        {
            if (benefit == null)
            {
                return;
            }
            vipLevelTxt.text = string.Format("VIP{0}", benefit.VipLevel);
            // Credit runs from MinVipCredit up to MaxVipCredit, e.g. "1,000-4,999"; the highest
            // level shows "50,000+".
            if (isHighestLevel)
            {
                vipCreditTxt.text = string.Format("{0}+", ((int)benefit.MinVipCredit).ToString("#,##0"));
            }
            else
            {
                vipCreditTxt.text = string.Format("{0}-{1}", ((int)benefit.MinVipCredit).ToString("#,##0"), ((int)benefit.MaxVipCredit).ToString("#,##0"));
            }
            // Benefits are fractions: "p0" shows 0.15 as "15%", a zero benefit as "0", as
            // SpecifiedVipLevelInterestPage shows them.
            rechargeBenefitTxt.text = benefit.RechargeBenefit > 0 ? benefit.RechargeBenefit.ToString("p0") : "0";
            soloWonBenefitTxt.text = benefit.SoloWonBenefit > 0 ? benefit.SoloWonBenefit.ToString("p0") : "0";
            rouletteLevelTxt.text = benefit.RouletteLevel.ToString();
            if (rechargeRebateTxt != null)
            {
                rechargeRebateTxt.text = benefit.RechargeRebate > 0 ? benefit.RechargeRebate.ToString("p0") : "0";
            }
        }
    }
}
