/*
 * Shows the benefits of one VIP level: a heading with the level number and three rows for recharge
 * benefit, solo won benefit and roulette level. On entering, the page finds its text, container
 * and template nodes and the icon images. ShowInterest waits for the given delay in a coroutine
 * and then fills the rows from the VipAccount. The rows are cloned from a template on the first
 * fill and reused on later fills.
 */
using static SuperGoal.CustomDebug;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class SpecifiedVipLevelInterestPage : BasePage
    {
        private Text interestLbl;
        private GameObject itemContainer;
        private GameObject itemTemplate;
        /// <summary>
        /// Created on the first fill with exactly three entries. Index 0 is recharge benefit, 1 is
        /// solo won benefit and 2 is roulette level.
        /// </summary>
        private GameObject[] interestItemObjs;

        // UI右侧显示图标；
        private GameObject imgContainerObj;
        /// <summary>
        /// These images serve only as sources of sprites for the row icons.
        /// </summary>
        private Image benefitImg;


        private Image rebateImg;
        private Image soloBenefitImg;
        private Image rouletteImg;
        public override void onEnter()
        {
            // The UI nodes must be looked up before base.onEnter runs, so that any show call made
            // afterwards finds them assigned.
            InitUIElems();
            InitIcon();
            base.onEnter();
        }

        public override void onExit()
        {
            onDestroy();
            base.onExit();
        }

        private void InitUIElems()
        {
            interestLbl = getVar<Text>("VipLevelLbl");
            itemContainer = getVarNode("VipLevelIntersetContainer");
            itemTemplate = getVarNode("InteresetItem");
        }

        private void InitIcon()
        {
            imgContainerObj = getVarNode("ImgContainer");
            // The icon container is hidden, but its images' sprites stay readable, so the rows can
            // still reuse them.
            imgContainerObj.SetActive(false);
            benefitImg = getVar<Image>("RechargeBenefitImg");
            rebateImg = getVar<Image>("RechargeRebateImg");
            soloBenefitImg = getVar<Image>("SoloWonBenefitImg");
            rouletteImg = getVar<Image>("RouletteLvlImg");
        }


        public void ShowInterest(VipAccount vipAccount, float delayTime)
        {
            // The coroutine runs on this page, so the delay starts now and the fill happens after
            // delayTime seconds.
            StartCoroutine(DelayShowVipIntersts(vipAccount, delayTime));
        }

        public void ClosePage()
        {
            PageManager.instance.popPage(mPageName);
        }

        IEnumerator DelayShowVipIntersts(VipAccount vipAccount, float delayTime)
        {
            yield return new WaitForSeconds(delayTime);
            ShowVipInterests(vipAccount);
        }

        void ShowVipInterests(VipAccount vipAccount)
        {
            if (vipAccount != null)
            {
                interestLbl.text = string.Format(LanguageController.GetString("@vipLevelInterestLbl"), vipAccount.VipLevel);
                DebugLog("show vip interests [SpecifiedVipLevelInterestPage - ShowInterest]");
                // On later fills the existing three rows are updated instead of being cloned
                // again.
                if (interestItemObjs == null)
                {
                    interestItemObjs = new GameObject[3];
                    for (int i = 0; i < 3; i++)
                    {
                        interestItemObjs[i] = GameObject.Instantiate(itemTemplate);
                        interestItemObjs[i].SetActive(true);
                        common.addToParent(interestItemObjs[i].transform,itemContainer.transform);
                    }
                }
                var rechargeBenefitItem = interestItemObjs[0].GetComponent<VipIntersetItem>();
                rechargeBenefitItem.ShowInterestValue(benefitImg.sprite, LanguageController.GetString("@vipRechargeBenefit"),
                    vipAccount.RechargeBenefit > 0 ? (vipAccount.RechargeBenefit).ToString("p0") : "0");
                DebugLogFormat("show recharge benefit: {0}", vipAccount.RechargeBenefit);

                var soloWonBenefitItem = interestItemObjs[1].GetComponent<VipIntersetItem>();
                soloWonBenefitItem.ShowInterestValue(soloBenefitImg.sprite, LanguageController.GetString("@vipSoloWonBenefit"),
                    vipAccount.SoloWonBenefit > 0 ? (vipAccount.SoloWonBenefit).ToString("p0") : "0");
                DebugLogFormat("show solo benefit: {0}", vipAccount.SoloWonBenefit);

                var rouletteLvlItem = interestItemObjs[2].GetComponent<VipIntersetItem>();
                rouletteLvlItem.ShowInterestValue(rouletteImg.sprite, LanguageController.GetString("@vipRouletteLvl"), vipAccount.RouletteLevel.ToString());
                DebugLogFormat("show roulette level: {0}", vipAccount.RouletteLevel);
            }
            else
            {
                // With a null account the heading and rows stay as they were, and only an error is
                // logged.
                DebugLogError("vip account is null");
            }
        }
    }
}
