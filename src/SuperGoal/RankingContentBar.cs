/*
 * Fills one pooled ranking-list row from a RankingContentInfo: rank badge, background, avatar,
 * nickname, country flag, a movement arrow, the figures for the ranking type and gradient text
 * colors for the top three. ShowRankingText is the only public entry. It stores the info in
 * content and then calls ShowUpOrDown, SetShowingText and SetTextColor, which all read that field.
 * Because bars are reused, each step sets the active state of each element it controls rather than
 * relying on its previous state.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class RankingContentBar : SVItemBarBase
    {
        Color color1 = new Color(222 / 255.0f, 200 / 255.0f, 1, 1);
        Color color2 = new Color(122 / 255.0f, 94 / 255.0f, 178 / 255.0f, 1);
        Color color3 = new Color(255 / 255.0f, 252 / 255.0f, 165 / 255.0f, 1);
        Color color4 = new Color(1, 174 / 255.0f, 0 / 255.0f, 1);
        Color color5 = new Color(254 / 255.0f, 254 / 255.0f, 254 / 255.0f, 1);
        Color color6 = new Color(169 / 255.0f, 169 / 255.0f, 169 / 255.0f, 1);
        Color color7 = new Color(255 / 255.0f, 219 / 255.0f, 197 / 255.0f, 1);
        Color color8 = new Color(221 / 255.0f, 119 / 255.0f, 59 / 255.0f, 1);
        

        [SerializeField]
        private Image rankingBackground;
        [SerializeField]
        private GameObject rankNumBg;
        [SerializeField]
        private Text rankingNumTxt;
        [SerializeField]
        private Image[] topThreeRankImg; 
        [SerializeField]
        private Image userAvatar;
        [SerializeField]
        private Text nickName;
        [SerializeField]
        private Image nationFlag;

        [SerializeField]
        private GameObject coinObject;
        [SerializeField]
        private Text wonCoinCount;

        [SerializeField]
        private GameObject wonCountObj;
        [SerializeField]
        private Text wonCountTxt;

        [SerializeField]
        private GameObject tournamentObj;
        [SerializeField]
        private Text pointValueTxt;
        [SerializeField]
        private Text PnlOrChampionCount;

        [SerializeField]
        GameObject upArrowObj;
        [SerializeField]
        GameObject downArrowObj;

        [SerializeField]
        Text matchPlayedInfoTxt;

        /// <summary>
        /// Set by ShowRankingText and read by the helper methods, which must run only after it is
        /// set to a non-null value.
        /// </summary>
        RankingContentInfo content;

        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// Hides all medal images first so a reused bar keeps none from its last rank. A null
        /// contentInfo stops after that and leaves the rest of the row as it was.
        /// </summary>
        public void ShowRankingText(RankingContentInfo contentInfo)
        {
            content = contentInfo;
            EnableTopGloryImgs(false);

            if (content != null)
            {
                // Zero or negative means unranked. A localized label replaces the number, and the
                // background sprite is left unchanged.
                if (content.RankingNumber <= 0)
                {
                    rankNumBg.SetActive(false);
                    rankingNumTxt.gameObject.SetActive(true);
                    rankingNumTxt.text = LanguageController.GetString("@noRanking");
                    EnableTopGloryImgs(false);
                }
                else if (content.RankingNumber <= 3)
                {
                    rankingBackground.sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeHomeBG(content.RankingNumber);
                    // Ranks 1 to 3 map to medal images 0 to 2, so topThreeRankImg needs at least
                    // three entries.
                    topThreeRankImg[content.RankingNumber - 1].gameObject.SetActive(true);
                    rankNumBg.SetActive(false);
                    rankingNumTxt.gameObject.SetActive(false);
                }
                else
                {
                    EnableTopGloryImgs(false);
                    // The number badge background shows only for ranks 4 to 99. From 100 upward
                    // the number is shown with no badge.
                    if (content.RankingNumber < 100)
                    {
                        rankNumBg.SetActive(true);
                    }
                    else
                    {
                        rankNumBg.SetActive(false);
                    }
                    rankingBackground.sprite = MgrSingleton<RankingResourcesManager>.instance.OtherHomeRankBG;
                    rankingNumTxt.gameObject.SetActive(true);
                    rankingNumTxt.text = content.RankingNumber.ToString();
                }

                userAvatar.sprite = null;
                common.setChatAvatar(userAvatar, content.AvatarCustomization, content.AvatarID);
                nickName.text = content.NickName;

                // The flag path is built from the country value. If no sprite loads, a fixed
                // fallback flag sprite is used.
                Sprite countryFlag = common.GetSprite("Textures/TeamLogo/country_" + contentInfo.Country);
                if(countryFlag == null)
                {
                    countryFlag = common.GetSprite("Textures/TeamLogo/country_10000");
                }
                nationFlag.sprite = countryFlag;

                ShowUpOrDown();
                SetShowingText();
                SetTextColor(content.RankingNumber);
            }
        }

        /// <summary>
        /// Shows only the group for the current ranking type. A type not handled by this switch
        /// leaves every group as it was.
        /// </summary>
        private void SetShowingText()
        {
            switch(content.RankingType)
            {
                case DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType.Board_WinningRanking:
                    coinObject.SetActive(true);
                    // WonAmount is cast to int before formatting, which drops any fraction, so
                    // 1234567.8 is shown as "1,234,567".
                    wonCoinCount.text = ((int)content.WonAmount).ToString("#,##0");

                    wonCountObj.SetActive(false);
                    tournamentObj.SetActive(false);
                    matchPlayedInfoTxt.text = String.Format("<color=#dec8ffff>{0}</color>: {1}", LanguageController.GetString("@playMatchLbl"), content.JoinedGameNum);
                    matchPlayedInfoTxt.gameObject.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType.Board_WonCountRanking:
                    coinObject.SetActive(false);

                    wonCountObj.SetActive(true);
                    // Shows the win count. In this case both the coin group and the matches-played
                    // line are hidden.
                    wonCountTxt.text = content.WonCount.ToString();

                    tournamentObj.SetActive(false);
                    matchPlayedInfoTxt.gameObject.SetActive(false);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType.Board_TournamentRanking:
                    coinObject.SetActive(false);
                    wonCountObj.SetActive(false);

                    tournamentObj.SetActive(true);
                    pointValueTxt.text = content.PointValue.ToString("#,##0");
                    // Lists the first-, second- and third-place counts, each after a colored
                    // localized label.
                    matchPlayedInfoTxt.text = String.Format("<color=#dec8ffff>{0}</color>: {1}    <color=#dec8ffff>{2}</color>: {3}    <color=#dec8ffff>{4}</color>: {5}", LanguageController.GetString("@rankFirstLbl"), content.FirstplaceNum, LanguageController.GetString("@rankSecondLbl"), content.SecondeplaceNum, LanguageController.GetString("@rankThirdLbl"), content.ThirdplaceNum);
                    matchPlayedInfoTxt.gameObject.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// A lower rank number is better. Moving from unranked (0 or less) into a rank shows the up
        /// arrow, and dropping out shows the down arrow. Otherwise, going from 5 to 3 shows up, 3
        /// to 5 shows down, and an unchanged rank hides both arrows.
        /// </summary>
        private void ShowUpOrDown()
        {
            if (content.LastRankingNumber <= 0 && content.RankingNumber > 0)
            {
                upArrowObj.SetActive(true);
                downArrowObj.SetActive(false);
                return;
            }
            else if (content.RankingNumber <= 0 && content.LastRankingNumber > 0)
            {
                upArrowObj.SetActive(false);
                downArrowObj.SetActive(true);
                return;
            }

            if (content.RankingNumber < content.LastRankingNumber)
            {
                upArrowObj.SetActive(true);
                downArrowObj.SetActive(false);
            }
            else if (content.RankingNumber > content.LastRankingNumber)
            {
                upArrowObj.SetActive(false);
                downArrowObj.SetActive(true);
            }
            else
            {
                upArrowObj.SetActive(false);
                downArrowObj.SetActive(false);
            }
        }

        /// <summary>
        /// Makes sure each of the four value texts has a Gradient component, adding one on first
        /// use, so later calls only switch it on or off.
        /// </summary>
        private void SetTextColor(int rank)
        {
            Gradient nickNameGradient = nickName.gameObject.GetComponent<Gradient>();
            if(nickNameGradient == null)
            {
                nickNameGradient = nickName.gameObject.AddComponent<Gradient>();
            }

            Gradient wonCountGradient = wonCountTxt.gameObject.GetComponent<Gradient>();
            if(wonCountGradient == null)
            {
                wonCountGradient = wonCountTxt.gameObject.AddComponent<Gradient>();
            }

            Gradient wonCoinGradient = wonCoinCount.gameObject.GetComponent<Gradient>();
            if(wonCoinGradient == null)
            {
                wonCoinGradient = wonCoinCount.gameObject.AddComponent<Gradient>();
            }

            Gradient pointValueGradient = pointValueTxt.gameObject.GetComponent<Gradient>();
            if (pointValueGradient == null)
            {
                pointValueGradient = pointValueTxt.gameObject.AddComponent<Gradient>();
            }

            // Only ranks 1 to 3 get a gradient. Every other rank, including unranked, turns all
            // four off so the texts use their normal color.
            if (rank <= 0 || rank > 3)
            {
                nickNameGradient.enabled = false;
                wonCountGradient.enabled = false;
                wonCoinGradient.enabled = false;
                pointValueGradient.enabled = false;
            }
            else
            {
                nickNameGradient.enabled = true;
                wonCountGradient.enabled = true;
                wonCoinGradient.enabled = true;
                pointValueGradient.enabled = true;
                // All four texts use the same top and bottom color pair for each rank, taken from
                // ColorDefinition.
                if (rank == 1)
                {
                    nickNameGradient.topColor = ColorDefinition.FirstTopColor;
                    nickNameGradient.bottomColor = ColorDefinition.FirstBottomColor;

                    wonCountGradient.topColor = ColorDefinition.FirstTopColor;
                    wonCountGradient.bottomColor = ColorDefinition.FirstBottomColor;

                    wonCoinGradient.topColor = ColorDefinition.FirstTopColor;
                    wonCoinGradient.bottomColor = ColorDefinition.FirstBottomColor;

                    pointValueGradient.topColor = ColorDefinition.FirstTopColor;
                    pointValueGradient.bottomColor = ColorDefinition.FirstBottomColor;
                }
                else if(rank == 2)
                {
                    nickNameGradient.topColor = ColorDefinition.SecondTopColor;
                    nickNameGradient.bottomColor = ColorDefinition.SecondBottomColor;

                    wonCountGradient.topColor = ColorDefinition.SecondTopColor;
                    wonCountGradient.bottomColor = ColorDefinition.SecondBottomColor;

                    wonCoinGradient.topColor = ColorDefinition.SecondTopColor;
                    wonCoinGradient.bottomColor = ColorDefinition.SecondBottomColor;

                    pointValueGradient.topColor = ColorDefinition.SecondTopColor;
                    pointValueGradient.bottomColor = ColorDefinition.SecondBottomColor;
                }
                else if(rank == 3)
                {
                    nickNameGradient.topColor = ColorDefinition.ThirdTopColor;
                    nickNameGradient.bottomColor = ColorDefinition.ThirdBottomColor;

                    wonCountGradient.topColor = ColorDefinition.ThirdTopColor;
                    wonCountGradient.bottomColor = ColorDefinition.ThirdBottomColor;

                    wonCoinGradient.topColor = ColorDefinition.ThirdTopColor;
                    wonCoinGradient.bottomColor = ColorDefinition.ThirdBottomColor;

                    pointValueGradient.topColor = ColorDefinition.ThirdTopColor;
                    pointValueGradient.bottomColor = ColorDefinition.ThirdBottomColor;
                }
            }
        }

        /// <summary>
        /// Shows or hides every medal image together. ShowRankingText calls it with false before
        /// deciding which single image to show.
        /// </summary>
        private void EnableTopGloryImgs(bool enable)
        {
            for(int i = 0; i < topThreeRankImg.Length; ++ i)
            {
                topThreeRankImg[i].gameObject.SetActive(enable);
            }
        }
    }
}
