/*
 * Version update notice page that shows the version text passed to its constructor in the
 * ActivityText node when entered. Clicks arrive by name through onFunction and are dispatched
 * through a string-to-action map filled in onInit. Closing notifies the activity popup page and
 * then destroys this page's container.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class ClientUpdateContent : BasePage
    {
        private Dictionary<string, Action> actionMap = new Dictionary<string, Action>();
        private PopupActivityInfo activityInfo;
        private GameObject activityText;
        private string versionUpdatedInfo;

        public ClientUpdateContent(string versionInfo) : base()
        {
            versionUpdatedInfo = versionInfo;
        }

        /// <summary>
        /// The first callback registered for a tag wins; a later one with the same tag is dropped.
        /// </summary>
        private void RegisterFunction(string tag, Action funcCallback)
        {
            if (actionMap.ContainsKey(tag))
            {
                return;
            }
            actionMap.Add(tag, funcCallback);
        }

        private Action getAction(string tag)
        {
            Action a = null;
            bool ret = actionMap.TryGetValue(tag, out a);

            if (ret)
            {
                return a;
            }

            return null;
        }

        /// <summary>
        /// Names with no registered action are ignored.
        /// </summary>
        public override void onFunction(string name)
        {
            Action action = getAction(name);
            if (action != null)
            {
                action();
            }
        }

        public override void onInit()
        {
            RegisterFunction("onClose", ClosePage);
        }

        public override void onEnter()
        {
            activityText = getVarNode("ActivityText");
            activityText.SetActive(true);
            activityText.GetComponent<Text>().text = versionUpdatedInfo;
        }

        /// <summary>
        /// Closes by destroying mContainer directly rather than through popPage, after telling
        /// ActivityPopupPage to close its tab.
        /// </summary>
        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("ActivityPopupPage", "CloseTab");
            UnityEngine.Object.Destroy(mContainer);
        }
    }
}
