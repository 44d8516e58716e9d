/*
 * Fills one reused row of the slot ranking list from a SlotBoardItem: rank marker, avatar,
 * nickname, country flag and won amount. RefreshContent first hides every top-three image, then
 * picks one of three rank cases (no rank, top three, rank above three) to set the badge,
 * background and number. It then fills the user fields and calls SetTextColor, which uses the same
 * rank cutoffs to switch the nickname and amount between white text and a per-rank gradient.
 * Because a bar is reused for different items, each call sets these visuals again instead of
 * relying on what the bar showed before.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Slot rank viewport class.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class SlotRankContentBar : SVItemBarBase
    {
        /// <summary>
        /// The ranking background.
        /// </summary>
        [SerializeField] Image rankingBackground;

        /// <summary>
        /// The rank number background.
        /// </summary>
        [SerializeField] GameObject rankNumBg;

        /// <summary>
        /// The ranking number text.
        /// </summary>
        [SerializeField] Text rankingNumTxt;

        /// <summary>
        /// The top three ranking.
        /// </summary>
        [SerializeField] Image[] topThreeRankImg;

        /// <summary>
        /// The user avatar.
        /// </summary>
        [SerializeField] Image userAvatar;

        /// <summary>
        /// The nickname.
        /// </summary>
        [SerializeField] Text nickName;

        /// <summary>
        /// The nation flag.
        /// </summary>
        [SerializeField] Image nationFlag;

        /// <summary>
        /// The count of the wone coin.
        /// </summary>
        [SerializeField] Text wonCoinCount;

        /// <summary>
        /// Raises the awake event.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// Refreshs the content.
        /// </summary>
        /// <param name="item">Item.</param>
        public void RefreshContent(SlotBoardItem item)
        {
            // Clears any top-three image left over from an earlier item, so only the branch for
            // the new rank decides which one is shown.
            EnableTopGloryImgs(false);

            // For a null item nothing further changes; the row keeps its previous text and
            // sprites, with only the top-three images hidden.
            if (item != null)
            {
                // A ranking of zero or below means the user has no rank, so a localized label
                // replaces the number and the number background is hidden.
                if (item.Ranking <= 0)
                {
                    rankNumBg.SetActive(false);
                    rankingNumTxt.gameObject.SetActive(true);
                    rankingNumTxt.text = LanguageController.GetString("@noRanking");

                    EnableTopGloryImgs(false);
                }
                else if (item.Ranking <= 3)
                {
                    rankingBackground.sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeHomeBG(item.Ranking);
                    // Ranks 1 to 3 map to indices 0 to 2; for example rank 2 turns on
                    // topThreeRankImg[1]. This needs the array to hold at least three images.
                    this.topThreeRankImg[item.Ranking - 1].gameObject.SetActive(true);

                    rankNumBg.SetActive(false);
                    rankingNumTxt.gameObject.SetActive(false);
                }
                else
                {
                    EnableTopGloryImgs(false);

                    // The number background is shown only for ranks 4 to 99; rank 100 or higher
                    // shows the bare number.
                    if (item.Ranking < 100)
                    {
                        rankNumBg.SetActive(true);
                    }
                    else
                    {
                        rankNumBg.SetActive(false);
                    }
                    rankingBackground.sprite = MgrSingleton<RankingResourcesManager>.instance.OtherHomeRankBG;
                    rankingNumTxt.gameObject.SetActive(true);
                    rankingNumTxt.text = item.Ranking.ToString();
                }

                // Cleared before the new user's avatar is applied, since this bar may still hold a
                // sprite from another item.
                userAvatar.sprite = null;
                common.setChatAvatar(userAvatar, item.User.AvatarCustomization, item.User.AvatarID);
                nickName.text = item.User.NickName;

                // The flag path is built from the country value, so country 5 loads
                // "Textures/TeamLogo/country_5"; when that lookup returns null a fixed fallback
                // flag is loaded instead.
                Sprite uFlagResource = common.GetSprite("Textures/TeamLogo/country_" + item.User.Country);

                if (uFlagResource == null)
                {
                    uFlagResource = common.GetSprite("Textures/TeamLogo/country_10000");
                }

                nationFlag.sprite = uFlagResource;
                // The amount is cast to int, dropping any fraction, then grouped by thousands; for
                // example 1234567.8 shows as 1,234,567 with the current culture's separator.
                wonCoinCount.text = ((int)item.WonAmount).ToString("#,##0");

                this.SetTextColor(item.Ranking);
            }
        }

        /// <summary>
        /// Sets the color of the text.
        /// </summary>
        /// <param name="rank">Rank.</param>
        private void SetTextColor(int rank)
        {
            // Each text gets its Gradient added on first use, so later refreshes reuse the same
            // component.
            Gradient gradient = nickName.gameObject.GetComponent<Gradient>();
            if (gradient == null)
            {
                gradient = nickName.gameObject.AddComponent<Gradient>();
            }

            Gradient gradient1 = wonCoinCount.gameObject.GetComponent<Gradient>();
            if (gradient1 == null)
            {
                gradient1 = wonCoinCount.gameObject.AddComponent<Gradient>();
            }

            // These cutoffs match RefreshContent: unranked rows and ranks above 3 turn the
            // gradient off and fall back to plain white.
            if (rank <= 0 || rank > 3)
            {
                gradient.enabled = false;
                gradient1.enabled = false;

                nickName.color = Color.white;
                wonCoinCount.color = Color.white;
            }
            else
            {
                gradient.enabled = true;
                gradient1.enabled = true;

                // Each of the top three ranks gives the same top and bottom colour pair to both
                // the nickname and the amount.
                if (rank == 1)
                {
                    gradient.topColor = ColorDefinition.FirstTopColor;
                    gradient.bottomColor = ColorDefinition.FirstBottomColor;

                    gradient1.topColor = ColorDefinition.FirstTopColor;
                    gradient1.bottomColor = ColorDefinition.FirstBottomColor;
                }
                else if (rank == 2)
                {
                    gradient.topColor = ColorDefinition.SecondTopColor;
                    gradient.bottomColor = ColorDefinition.SecondBottomColor;

                    gradient1.topColor = ColorDefinition.SecondTopColor;
                    gradient1.bottomColor = ColorDefinition.SecondBottomColor;
                }
                else if (rank == 3)
                {
                    gradient.topColor = ColorDefinition.ThirdTopColor;
                    gradient.bottomColor = ColorDefinition.ThirdBottomColor;

                    gradient1.topColor = ColorDefinition.ThirdTopColor;
                    gradient1.bottomColor = ColorDefinition.ThirdBottomColor;
                }
            }
        }

        /// <summary>
        /// Enables the top glory images.
        /// </summary>
        /// <param name="enable">If set to <c>true</c> enable.</param>
        private void EnableTopGloryImgs(bool enable)
        {
            // Works for any array length; RefreshContent calls it with false to reset the row.
            for (int i = 0; i < this.topThreeRankImg.Length; i++)
            {
                this.topThreeRankImg[i].gameObject.SetActive(enable);
            }
        }
    }
}
