/*
 * Builds a page listing the experience-gain rules. On entry it asks the rule content manager to
 * restore its content, then reads that content. It fills the three header labels, then clones a
 * template row into the rule container once per rule item and once per summary item, numbering all
 * rows with one running counter. Each row component is kept in rowItemList, so a pointer release
 * on the content area or the "hideHelpContent" page message can close every row's tips. Closing
 * pops the page by its own name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;


namespace SuperGoal
{
    [Hotfix]
    public class ExperienceObtainRulePage : BasePage
    {
        /// <summary>
        /// Taken from the manager in onEnter. When it is null, the headers keep their existing text
        /// and no rows are built.
        /// </summary>
        private ExperienceRuleContent ruleContent;

        private Text playMethodHeadTxt;
        private Text singleExpHeadTxt;
        private Text highestDailyHeadTxt;

        private GameObject ruleContaienr;
        private GameObject rowItem;

        /// <summary>
        /// Components of the rows built by the latest ShowRowItem pass. DoHideHelps walks this list
        /// to close tips.
        /// </summary>
        private List<ExperienceRuleRowItem> rowItemList = new List<ExperienceRuleRowItem>();

        private GameObject contentContainer;

        public override void onInit()
        {
            RegClickEvent("onClose", OnClose, 2);
            RegPageEvent("hideHelpContent", HideHelpContent);
        }

        public override void onEnter()
        {
            // Called before RuleContent is read below, so the page reads the content as it stands
            // after the restore.
            MgrSingleton<ExperienceRuleContentManager>.instance.RestoreRuleContent();

            ruleContent = MgrSingleton<ExperienceRuleContentManager>.instance.RuleContent;

            InitHeadUIElems();
            InitUIElems();

            ShowRuleContent();
        }

        public override void onExit()
        {
            UnRegClickAllEvent();
            UnRegPageAllEvent();
        }

        private void InitHeadUIElems()
        {
            playMethodHeadTxt = getVar<Text>("PlayMethod");
            singleExpHeadTxt = getVar<Text>("SingleExperience");
            highestDailyHeadTxt = getVar<Text>("HighestDaily");

            contentContainer = getVarNode("ContentContainer");
            // Releasing the pointer anywhere on the content container closes every open tip.
            EventTriggerListener.Get(contentContainer).onUp += OnClickUp;

            // The header strings are keys resolved through LanguageController, so the text follows
            // the current language.
            if (ruleContent != null)
            {
                playMethodHeadTxt.text = LanguageController.GetString(ruleContent.PlayMethodHead);
                singleExpHeadTxt.text = LanguageController.GetString(ruleContent.SingleExperienceHead);
                highestDailyHeadTxt.text = LanguageController.GetString(ruleContent.HighestDailyHead);
            }
        }

        private void InitUIElems()
        {
            ruleContaienr = getVarNode("RuleContainer");
            rowItem = getVarNode("RowItem");
        }

        private void ShowRuleContent()
        {
            if (ruleContent != null)
            {
                // One counter is shared by rule and summary rows and starts at 1. For example,
                // three rule rows get indices 1 to 3 and the first summary row gets 4. The row
                // item uses the index for stripe colour and tip placement.
                var menIndex = 1;

                rowItemList.Clear();

                foreach (var ruleItem in ruleContent.RuleItems)
                {
                    // When no slot is available, a rule item with ItemID 2 is skipped. It takes no
                    // index, so the rows after it keep consecutive numbers.
                    if (!MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable)
                    {
                        if (ruleItem.ItemID == 2)
                        {
                            continue;
                        }
                    }

                    var rowObj = GameObject.Instantiate(rowItem);
                    rowObj.SetActive(true);
                    common.addToParent(rowObj.transform, this.ruleContaienr.transform);

                    var rowItemComp = rowObj.GetComponent<ExperienceRuleRowItem>();
                    // A SingleExperience of 50 shows as "50xp". A HighestDailyExperience of 0 or
                    // less shows "/". The help button appears only when the Remarks key is
                    // non-empty.
                    rowItemComp.ShowRowItem(false, menIndex++,
                        LanguageController.GetString(ruleItem.PlayMethodLbl),
                        string.Format("{0}xp", ruleItem.SingleExperience),
                        ruleItem.HighestDailyExperience > 0 ? string.Format("{0}xp", ruleItem.HighestDailyExperience) : "/",
                        LanguageController.GetString(ruleItem.Remarks),
                        !string.IsNullOrEmpty(ruleItem.Remarks));

                    rowItemList.Add(rowItemComp);
                }

                foreach (var summaryItem in ruleContent.SummaryItems)
                {
                    var sumObj = GameObject.Instantiate(rowItem);
                    sumObj.SetActive(true);
                    common.addToParent(sumObj.transform, this.ruleContaienr.transform);

                    var sumItemComp = sumObj.GetComponent<ExperienceRuleRowItem>();
                    // Summary rows use the single-text layout: the two value columns are empty,
                    // the description goes to the summary text and the help button is hidden.
                    sumItemComp.ShowRowItem(true, menIndex++,
                        LanguageController.GetString(summaryItem.SummaryLbl),
                        string.Empty,
                        string.Empty,
                        LanguageController.GetString(summaryItem.SummaryDesc),
                        false);

                    rowItemList.Add(sumItemComp);
                }
            }
        }

        private void OnClickUp(GameObject obj, PointerEventData eventData)
        {
            DoHideHelps();
        }

        /// <summary>
        /// Handles the page message that a row sends before it opens its own tip, so only one tip
        /// stays visible.
        /// </summary>
        private void HideHelpContent(object[] mParams)
        {
            DoHideHelps();
        }

        private void DoHideHelps()
        {
            foreach (var item in rowItemList)
            {
                item.HideHelpContent();
            }
        }

        private void OnClose()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
