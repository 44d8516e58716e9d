using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Shows a web page (terms, privacy policy, activity pages, H5 games) under a title bar; "onBack"
    /// returns to the page before. This build has no browser view, so the page shows the title and
    /// the address it was given.
    /// </summary>
    [XLua.Hotfix]
    public class WebViewPage : BasePage
    {
        private string url = string.Empty;
        private string title = string.Empty;

        public string Url
        {
            get { return url; }
        }

        public WebViewPage()
        {
        }

        public override void onInit()
        {
            RegClickEvent("onBack", OnBack, 0.5f);
        }

        public override void onEnter()
        {
            ShowData();
        }

        public void setUrl(string url)
        {
            this.url = string.IsNullOrEmpty(url) ? string.Empty : url.Trim();
            CustomDebug.DebugLog("[WebViewPage] url: " + this.url);
            ShowData();
        }

        public void setTitle(string title)
        {
            this.title = title ?? string.Empty;
            ShowData();
        }

        private void ShowData()
        {
            if (getContainer() == null)
            {
                return;
            }
            Text titleText = getVar<Text>("titleText");
            if (titleText != null)
            {
                titleText.text = LanguageController.GetString(title);
            }
            Text urlText = getVar<Text>("urlText");
            if (urlText != null)
            {
                urlText.text = url;
            }
        }

        private void OnBack()
        {
            MgrSingleton<PageManager>.instance.BackPage();
        }

        public override bool OnKeyReturn()
        {
            OnBack();
            return true;
        }
    }
}
