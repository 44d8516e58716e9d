/*
 * Loads the experience rule content from a JSON text asset in the resource bundle and keeps it in
 * one shared object exposed as RuleContent. RestoreRuleContent is the entry point: it sets the
 * store paths, then LoadFromJSON asks LoadFile for the text and overlays it onto a reused content
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Preloading rules for every gaming level
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class ExperienceRuleContentManager : MgrSingleton<ExperienceRuleContentManager>
    {
        private ExperienceRuleContent ruleContent;
        public ExperienceRuleContent RuleContent { get { return ruleContent; } }
        private string storePath;
        private string storeDirectory;
        private const string fileName = "ExperienceRules.json";
        System.IO.StreamWriter streamWriter;
        System.IO.StreamReader streamReader;

        /// <summary>
        /// Restore game play experience rule content.
        /// </summary>
        public void RestoreRuleContent()
        {
            storeDirectory = string.Format("{0}/{1}", "Assets/Resources/Bundle/configs/", "ExperienceRules");
            storePath = string.Format("{0}/{1}", storeDirectory, fileName);
            LoadFromJSON();
        }

        /// <summary>
        /// Load experience rule content form local storage.
        /// </summary>
        void LoadFromJSON()
        {
            string jsonStr = LoadFile();
            // On empty text the previous content is left untouched, and RuleContent stays null if
            // no load has ever succeeded.
            if (string.IsNullOrEmpty(jsonStr))
            {
                CustomDebug.DebugLogWarning("json str is empty or null.");
                return;
            }
            // On a reload the existing object and its list are reused and emptied first, so rule
            // items from the previous load do not survive if the new JSON omits RuleItems.
            if (ruleContent == null)
            {
                ruleContent = new ExperienceRuleContent
                {
                    RuleItems = new List<ExperienceRuleItem>()
                };
            }
            else
            {
                ruleContent.RuleItems.Clear();
            }
            JsonUtility.FromJsonOverwrite(jsonStr, ruleContent);
        }

        private string LoadFile()
        {
            string jsonStr = string.Empty;
            // Any exception from loading the asset or reading its text is logged and the empty
            // string is returned, which LoadFromJSON treats as nothing to load.
            try
            {
                TextAsset ruleDocument = DRAROVOResourceManager.loadResource<TextAsset>("Bundle/configs/ExperienceRules/ExperienceRules");
                jsonStr = ruleDocument.text;
            }
            catch (System.Exception e)
            {
                CustomDebug.DebugLogError(e.ToString());
            }
            return jsonStr;
        }
    }
}
