/*
 * VIP benefit details page that requests the benefit list when entered and, when the
 * handleVipBenefitResult page event fires, fills a container with one cloned row per benefit
 * sorted by VIP level. Help buttons 2 to 4 move a shared tip box beside their row and fill it with
 * localized text, and a pointer release on the dark background hides it. onEnter caches the UI
 * nodes before sending the request, so the container and tip objects exist by the time the result
 * handler or a help click uses them.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DetailedVipBenefitPage : BasePage
    {
        private const int benefitCount = 6;

        private List<VipBenefit> vipBeneifits = new List<VipBenefit>();

        private GameObject itemContainer;
        private GameObject itemTemplate;

        private GameObject tipsObj;
        private Text tipsTxt;
        private Vector3 tipsPos = new Vector3(-51f, 102f, 0);
        /// <summary>
        /// Indexed by the help button number, so only entries 2, 3 and 4 are read by HandleHelp.
        /// </summary>
        private string[] tipsColl = new string[]
        {
            string.Empty,
            string.Empty,
            "@vipRechargeBenefitTips",
            "@vipSoloWonBenefitTips",
            "@vipRouletteLvlTips",
            string.Empty,
        };

        private GameObject blackBGObj;

        public DetailedVipBenefitPage()
        {
        }

        public override void onInit()
        {
            RegClickEvent("onInfo", OnInfo, 2f);
            RegClickEvent("onClose", OnClose, 2f);
            RegClickEvent("onHelp2", OnHelp2, 2f);
            RegClickEvent("onHelp3", OnHelp3, 2f);
            RegClickEvent("onHelp4", OnHelp4, 2f);

            RegPageEvent("handleVipBenefitResult", HandleBenefitsInfo);

            // Base onInit runs after this page's own registrations; onEnter and onExit likewise
            // call their base last.
            base.onInit();
        }

        public override void onEnter()
        {
            InitUIElems();

            GetDetialedBenefitInfo();

            base.onEnter();
        }

        public override void onExit()
        {
            UnRegClickAllEvent();
            UnRegPageAllEvent();

            base.onExit();
        }

        private void InitUIElems()
        {
            itemContainer = getVarNode("BenefitContainer");
            itemTemplate = getVarNode("BenefitContentItem");

            tipsObj = getVarNode("TipsObj");
            tipsTxt = getVar<Text>("TipsTxt");
            tipsObj.SetActive(false);

            blackBGObj = getVarNode("BalckBG");
            EventTriggerListener.Get(blackBGObj).onUp = OnClickUp;
        }

        private void OnInfo()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<VipHelpPage>("VipHelpPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("VipHelpPage");
        }

        private void OnHelp2()
        {
            HandleHelp(2);
        }

        private void OnHelp3()
        {
            HandleHelp(3);
        }

        private void OnHelp4()
        {
            HandleHelp(4);
        }

        private void OnClose()
        {
            ClosePage();
        }

        private void HandleBenefitsInfo(params object[] mParams)
        {
            // Benefits are read from DRAROVOVipModuleManager, while the request in
            // GetDetialedBenefitInfo goes through VipModuleManager.
            if (MgrSingleton<DRAROVOVipModuleManager>.instance.CurrentVipBenefits != null)
            {
                vipBeneifits.Clear();
                vipBeneifits.AddRange(MgrSingleton<DRAROVOVipModuleManager>.instance.CurrentVipBenefits);
                // Sorting by ascending VipLevel means rows are added to the container from lowest
                // to highest level.
                vipBeneifits.Sort((VipBenefit a, VipBenefit b) =>
                    {
                        return a.VipLevel.CompareTo(b.VipLevel);
                    });

                int amount = vipBeneifits.Count;
                for (int i = 0; i < amount; i++)
                {
                    VipBenefit tempInfo = vipBeneifits[i];
                    GameObject obj = Object.Instantiate(itemTemplate);
                    obj.SetActive(true);
                    common.addToParent(obj.transform, itemContainer.transform);

                    DetailedVipBenefitContentBar temp = obj.GetComponent<DetailedVipBenefitContentBar>();
                    // The second argument is true only for the last row, which is the highest
                    // level after sorting.
                    temp.DisplaySpecifiedItem(tempInfo, i == amount - 1);
                }
            }
        }

        private void GetDetialedBenefitInfo()
        {
            MgrSingleton<VipModuleManager>.instance.RequestForVipBenefits();
        }

        private void HandleHelp(int index)
        {
            // Each help index moves the tip down 80.3 units per step from the base y of 102. Index
            // 2 gives 21.7 and index 4 gives -138.9, while x and z stay fixed.
            tipsObj.GetComponent<RectTransform>().localPosition = new Vector3(tipsPos.x, tipsPos.y - (index - 1) * 80.3f, tipsPos.z);
            tipsTxt.text = LanguageController.GetString(tipsColl[index]);
            tipsObj.SetActive(true);
        }

        private void OnClickUp(GameObject obj, PointerEventData eventData)
        {
            tipsObj.SetActive(false);
        }

        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
