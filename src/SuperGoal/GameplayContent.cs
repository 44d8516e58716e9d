/*
 * A page that shows a localized gameplay text when entered and, on the "onGameplay" action, opens
 * or reuses the trading page and moves it to a named content. Each method first checks its static
 * XLua bridge; when one is set, the bridge runs in place of the local body.
 */
namespace SuperGoal
{
    [XLua.HotfixAttribute(XLua.HotfixFlag.Stateless)]
    public class GameplayContent : BasePage
    {
        /// <summary>
        /// Localization key resolved through LanguageController when the page is entered.
        /// </summary>
        public string gameplay;
        /// <summary>
        /// Passed unchanged to TradingPage.MoveTradingContent.
        /// </summary>
        public string contentName;

        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        private static XLua.DelegateBridge __Hotfix0_onEnter;
        private static XLua.DelegateBridge __Hotfix0_onFunction;
        #region Hotfix
        public GameplayContent()
        {
            XLua.DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp13(this);
            }
        }

        public override void onEnter()
        {
            XLua.DelegateBridge bridge = __Hotfix0_onEnter;
            if (bridge == null)
            {
                this.getVar<UnityEngine.UI.Text>("gameplayTxt").text = LanguageController.GetString(this.gameplay);
            }
            else
            {
                bridge.__Gen_Delegate_Imp13(this);
            }
        }

        public override void onFunction(string name)
        {
            XLua.DelegateBridge bridge = __Hotfix0_onFunction;
            if (bridge == null)
            {
                // Any other action name does nothing.
                if (name == "onGameplay")
                {
                    TradingPage page = MgrSingleton<PageManager>.instance.GetPage("TradingPage") as TradingPage;
                    // The as-cast also yields null when "TradingPage" holds another type, which
                    // leads to a new page being created from the prefab.
                    if (page == null)
                    {
                        page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<TradingPage>("TradingPage", true, true);
                    }
                    page.MoveTradingContent(this.contentName);
                }
            }
            else
            {
                bridge.__Gen_Delegate_Imp31(this, name);
            }
        }
        #endregion
    }
}
