using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// One label of the market-type strip above the trading board ("TradingTypeContainer"), one
    /// for each market panel, in the same order. TradingPage builds it with the market's
    /// language key (such as "@oddEvenName"), loads the "TradingTypeBar" prefab, and slides the
    /// strip along with the panels; the bar itself only shows the market's name.
    /// </summary>
    public class TradingTypeBar : BasePage
    {
        /// <summary>
        /// The language key of the market name, not display text.
        /// </summary>
        private string typeName;

        public TradingTypeBar(string typeName)
        {
            this.typeName = typeName;
        }

        public string TypeName
        {
            get { return typeName; }
        }

        public override void onEnter()
        {
            Text typeTxt = this.getVar<Text>("tradingTypeTxt");
            if (typeTxt != null)
            {
                typeTxt.text = LanguageController.GetString(this.typeName);
            }
        }
    }
}
