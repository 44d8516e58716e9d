using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Tells the player a new version is out (the upgrade reply's IsRequired). "onUpdate" opens the
    /// download address; "onLater", offered only when the update is not forced, closes the page and
    /// goes on starting the game.
    /// </summary>
    [XLua.Hotfix]
    public class GoUpdatePage : BasePage
    {
        private bool mustUpdate = false;
        private List<string> urlList = new List<string>();
        private Action lateUpdateCB;

        public GoUpdatePage()
        {
        }

        public override void onInit()
        {
        }

        public override void onEnter()
        {
            RegClickEvent("onUpdate", OnUpdate, 1f);
            RegClickEvent("onLater", OnLater, 1f);
            ShowData();
        }

        /// <summary>
        /// mustUpdate hides "onLater"; urlList are the download pages; lateUpdateCB goes on with the
        /// start when the player updates later.
        /// </summary>
        public void setData(bool mustUpdate, List<string> urlList, Action lateUpdateCB)
        {
            this.mustUpdate = mustUpdate;
            this.urlList = urlList ?? new List<string>();
            this.lateUpdateCB = lateUpdateCB;
            ShowData();
        }

        private void ShowData()
        {
            if (getContainer() == null)
            {
                return;
            }
            GameObject later = getVarNode("onLater");
            if (later != null)
            {
                later.SetActive(!mustUpdate);
            }
            Text content = getVar<Text>("contentText");
            if (content != null)
            {
                content.text = LanguageController.GetString(mustUpdate ? "@mustUpdateContent" : "@updateContent");
            }
        }

        private void OnUpdate()
        {
            // The full package address wins over the store pages.
            string url = MgrSingleton<Global>.instance.updateApkAddress;
            if (string.IsNullOrEmpty(url) && urlList.Count > 0)
            {
                url = urlList[0];
            }
            if (!string.IsNullOrEmpty(url))
            {
                Application.OpenURL(url);
            }
        }

        private void OnLater()
        {
            if (mustUpdate)
            {
                return;
            }
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            if (lateUpdateCB != null)
            {
                lateUpdateCB();
            }
        }
    }
}
