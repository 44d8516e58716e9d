using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// State of the new-player tutorials: whether one is running (the header then shows mock
    /// balances instead of the server's), whether a page was opened from one, and whether the
    /// tournament help was shown to this user.
    /// </summary>
    public class DRAROVOUserGuideManager : MgrSingleton<DRAROVOUserGuideManager>
    {
        private const string TourHelpShownKey = "{0}_TourHelpShown";

        private bool isInTutorial = false;

        public bool IsInTutorial
        {
            get { return isInTutorial; }
        }

        /// <summary>Set when a page is opened by a tutorial step; the page clears it.</summary>
        public bool IsFromTutorial { get; set; }

        public void UpdateTutorialStatus(bool inTutorial)
        {
            isInTutorial = inTutorial;
        }

        /// <summary>
        /// Shows the tutorial's mock balances in the header.
        /// </summary>
        public void UpdateAccount(int coinAmount, int diamondAmount)
        {
            HeaderPage headerPage = MgrSingleton<PageManager>.instance.GetPage("HeaderPage") as HeaderPage;
            if (headerPage != null)
            {
                headerPage.ShowMockAccount(coinAmount, diamondAmount);
            }
        }

        /// <summary>
        /// Adds the header above the tutorial's pages, as the home page does.
        /// </summary>
        public void ShowHeaderPage()
        {
            if (!MgrSingleton<PageManager>.instance.HeaderPageShown())
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<HeaderPage>("HeaderPage");
                MgrSingleton<PageManager>.instance.AddHeaderPage();
                MgrSingleton<PageManager>.instance.ShowHeaderPage(true);
            }
        }

        public bool CheckTourHelpShown()
        {
            return PlayerPrefs.GetInt(_tourHelpKey(), 0) != 0;
        }

        public void SetTourHelpShown(int shown)
        {
            PlayerPrefs.SetInt(_tourHelpKey(), shown);
            PlayerPrefs.Save();
        }

        public void ResetData()
        {
            isInTutorial = false;
            IsFromTutorial = false;
        }

        private string _tourHelpKey()
        {
            return string.Format(TourHelpShownKey, MgrSingleton<DRAROVOUserManager>.instance.UserID);
        }
    }
}
