/*
 * Shows one row of the experience rule table. ShowRowItem sets the background stripe from the
 * index parity and switches between the multi-column layout and a single summary text. It also
 * copies the remark into both tip labels. Pressing the help button first messages the page to
 * close all tips, then opens one of the two tip objects depending on the row number.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;


namespace SuperGoal
{
    [Hotfix]
    public class ExperienceRuleRowItem : MonoBehaviour
    {
        [SerializeField] private Text playMethodLbl, singleExp, highestDaily, summaryTxt;

        [SerializeField] private GameObject multipleColObj;

        [SerializeField] private Button onHelpBtn;
        [SerializeField] private GameObject helpImg;
        [SerializeField] private GameObject bg1, bg2;

        [SerializeField] private GameObject tipsObj1, tipsObj2;
        [SerializeField] private Text tipTxt1, tipTxt2;

        /// <summary>
        /// Row number passed to ShowRowItem. It decides which tip object opens.
        /// </summary>
        private int curRow;

        private void Awake()
        {
            // Existing listeners are cleared first, so a press runs ShowHelpContent just once.
            onHelpBtn.onClick.RemoveAllListeners();
            onHelpBtn.onClick.AddListener(ShowHelpContent);
        }

        private void Start()
        {
            tipsObj1.SetActive(false);
            tipsObj2.SetActive(false);
        }

        public void ShowRowItem(bool twoCol, int index, string playMethod, string singleExpStr, string highestDailyStr, string remarkStr, bool showHelpBtn)
        {
            curRow = index;

            // Odd indices (1, 3, …) show bg1 and even ones show bg2, striping the table.
            ShowBg(index % 2 == 1);

            playMethodLbl.text = playMethod;

            if (!twoCol)
            {
                summaryTxt.gameObject.SetActive(false);
                multipleColObj.SetActive(true);

                singleExp.text = singleExpStr;
                highestDaily.text = highestDailyStr;

                // Both tip labels get the same remark, so whichever tip opens shows it.
                tipTxt1.text = remarkStr;
                tipTxt2.text = remarkStr;
            }
            else
            {
                multipleColObj.SetActive(false);
                summaryTxt.gameObject.SetActive(true);

                summaryTxt.text = remarkStr;
            }

            onHelpBtn.gameObject.SetActive(showHelpBtn);
            helpImg.SetActive(showHelpBtn);
        }

        public void HideHelpContent()
        {
            tipsObj1.SetActive(false);
            tipsObj2.SetActive(false);
        }

        private void ShowBg(bool odd)
        {
            bg1.SetActive(odd);
            bg2.SetActive(!odd);
        }

        private void ShowHelpContent()
        {
            // The broadcast closes every row's tips, this one included, before one of them is
            // reopened below.
            MgrSingleton<PageManager>.instance.sendPageMessage("ExperienceObtainRulePage", "hideHelpContent");

            // Rows 1 to 3 open tipsObj1; row 4 and later open tipsObj2.
            if (curRow < 4)
            {
                tipsObj1.SetActive(true);
                tipsObj2.SetActive(false);
            }
            else
            {
                tipsObj1.SetActive(false);
                tipsObj2.SetActive(true);
            }
        }
    }
}
