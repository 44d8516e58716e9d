/*
 * Serializable data for an experience-points rule table. ExperienceRuleContent holds four
 * column-header strings plus lists of rule rows and summary rows. Each ExperienceRuleItem, keyed
 * by ItemID, gives a play-method label, the experience per occurrence, a daily maximum and
 * remarks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 经验值规则内容
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    [Serializable]
    public class ExperienceRuleContent
    {
        public string PlayMethodHead;
        public string SingleExperienceHead;
        public string HighestDailyHead;
        public string RemarksHead;
        public List<ExperienceRuleItem> RuleItems;
        public List<ExperienceSummaryItem> SummaryItems;
    }

    /// <summary>
    /// 经验值规则
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    [Serializable]
    public class ExperienceRuleItem
    {
        public int ItemID;
        public string PlayMethodLbl;
        public int SingleExperience;
        public int HighestDailyExperience;
        public string Remarks;
    }
}
