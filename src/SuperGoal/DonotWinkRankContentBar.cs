using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// One row of the "Don't Wink" (cup-and-coin) weekly board on DonotWinkRankPage: rank, medal,
    /// avatar, flag, name, and either the best round (best-result board) or the coins won (winnings
    /// board), as the page shows the user's own row.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DonotWinkRankContentBar : SVItemBarBase
    {
        [SerializeField] Image rankingBackground;

        [SerializeField] GameObject rankNumBg;

        [SerializeField] Text rankingNumTxt;

        [SerializeField] Image[] topThreeRankImg;

        [SerializeField] Image userAvatar;

        [SerializeField] Text nickName;

        [SerializeField] Image nationFlag;

        /// <summary>
        /// Coin icon and amount, shown on the winnings board.
        /// </summary>
        [SerializeField] GameObject coinObj;

        [SerializeField] Text wonCoinCount;

        /// <summary>
        /// Best round ("@roundTxt"), shown on the best-result board.
        /// </summary>
        [SerializeField] Text gameGradeTxt;

        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// The figure shown follows the board type the manager holds (the one last requested).
        /// </summary>
        public void RefreshContent(GameBoardItem item)
        {
            // Bars are reused from the pool, so every medal is hidden first.
            EnableTopGloryImgs(false);

            if (item == null)
            {
                return;
            }

            if (item.Ranking <= 0)
            {
                rankNumBg.SetActive(false);
                rankingNumTxt.gameObject.SetActive(true);
                rankingNumTxt.text = LanguageController.GetString("@noRanking");
            }
            else if (item.Ranking <= 3)
            {
                rankingBackground.sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeHomeBG(item.Ranking);
                topThreeRankImg[item.Ranking - 1].gameObject.SetActive(true);
                rankNumBg.SetActive(false);
                rankingNumTxt.gameObject.SetActive(false);
            }
            else
            {
                // The number badge only fits ranks below 100.
                rankNumBg.SetActive(item.Ranking < 100);
                rankingBackground.sprite = MgrSingleton<RankingResourcesManager>.instance.OtherHomeRankBG;
                rankingNumTxt.gameObject.SetActive(true);
                rankingNumTxt.text = item.Ranking.ToString();
            }

            userAvatar.sprite = null;
            if (item.User != null)
            {
                common.setChatAvatar(userAvatar, item.User.AvatarCustomization, item.User.AvatarID);
                nickName.text = item.User.NickName;

                Sprite flag = common.GetSprite("Textures/TeamLogo/country_" + item.User.Country);
                if (flag == null)
                {
                    flag = common.GetSprite("Textures/TeamLogo/country_10000");
                }
                nationFlag.sprite = flag;
            }

            if (MgrSingleton<DRAROVOMiniGameRankManager>.instance.CurrentRankingType == BoardRankingType.Board_Game_WinningRanking)
            {
                coinObj.SetActive(true);
                gameGradeTxt.gameObject.SetActive(false);
                wonCoinCount.text = ((int)item.WonAmount).ToString("#,##0");
            }
            else
            {
                coinObj.SetActive(false);
                gameGradeTxt.gameObject.SetActive(true);
                gameGradeTxt.text = string.Format(LanguageController.GetString("@roundTxt"), (int)item.BestGrade);
            }

            SetTextColor(item.Ranking);
        }

        /// <summary>
        /// Ranks 1 to 3 get their two-colour gradient; any other rank plain white.
        /// </summary>
        private void SetTextColor(int rank)
        {
            Text[] texts = new Text[] { nickName, wonCoinCount, gameGradeTxt };
            for (int i = 0; i < texts.Length; i++)
            {
                Gradient gradient = texts[i].gameObject.GetComponent<Gradient>();
                if (gradient == null)
                {
                    gradient = texts[i].gameObject.AddComponent<Gradient>();
                }

                if (rank <= 0 || rank > 3)
                {
                    gradient.enabled = false;
                    texts[i].color = Color.white;
                }
                else
                {
                    gradient.enabled = true;
                    if (rank == 1)
                    {
                        gradient.topColor = ColorDefinition.FirstTopColor;
                        gradient.bottomColor = ColorDefinition.FirstBottomColor;
                    }
                    else if (rank == 2)
                    {
                        gradient.topColor = ColorDefinition.SecondTopColor;
                        gradient.bottomColor = ColorDefinition.SecondBottomColor;
                    }
                    else
                    {
                        gradient.topColor = ColorDefinition.ThirdTopColor;
                        gradient.bottomColor = ColorDefinition.ThirdBottomColor;
                    }
                }
            }
        }

        private void EnableTopGloryImgs(bool enable)
        {
            for (int i = 0; i < topThreeRankImg.Length; ++i)
            {
                topThreeRankImg[i].gameObject.SetActive(enable);
            }
        }
    }
}
