namespace SuperGoal
{
    /// <summary>
    /// Opens a web page in the game's web view page.
    /// </summary>
    public static class WebPageViewer
    {
        public static void OpenWebView(string title, string url)
        {
            WebViewPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<WebViewPage>("WebViewPage", true, true);
            MgrSingleton<PageManager>.instance.changePage("WebViewPage", false, false);
            page.setUrl(url);
            page.setTitle(title);
        }
    }
}
