using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// One row of the live tournament ranking (TournamentRankingPage, "TournamentRankContainer"),
    /// laid out as the page's own row: medal for ranks 1 to 3, the number above that, "no bet" for
    /// rank 0; avatar, flag, name, balance; then the bonus (coin tournaments) or the prize icon or
    /// description with its amount (gift tournaments).
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class TournamentRankingContentBar : SVItemBarBase
    {
        [SerializeField]
        private Image rankTopImg;
        [SerializeField]
        private GameObject rankNumObj;
        [SerializeField]
        private Text rankValueTxt;
        [SerializeField]
        private GameObject noBetObj;

        [SerializeField]
        private Image userAvatar;
        [SerializeField]
        private Image nationFlag;
        [SerializeField]
        private Text nickName;
        [SerializeField]
        private Text balanceCount;

        /// <summary>
        /// Coin tournaments: the accumulated bonus.
        /// </summary>
        [SerializeField]
        private Text bonusValue;

        /// <summary>
        /// Gift tournaments: the prize, shown as an icon when Bundle/PrizeIcon has one, else as text.
        /// </summary>
        [SerializeField]
        private GameObject prizeObj;
        [SerializeField]
        private Image prizeIcon;
        [SerializeField]
        private Text prizeDesc;
        [SerializeField]
        private Text prizeValue;

        private Color color1 = new Color(222f / 255f, 200f / 255f, 1f, 1f);
        private Color color2 = new Color(122f / 255f, 94f / 255f, 178f / 255f, 1f);

        protected override void Awake()
        {
            base.Awake();
        }

        public void ShowRankingText(TournamentRankingContentInfo info)
        {
            if (info == null)
            {
                return;
            }

            // A rank of zero or below means no bet yet; ranks 1 to 3 get a medal sprite.
            if (info.RankingNumber <= 0)
            {
                noBetObj.SetActive(true);
                rankTopImg.gameObject.SetActive(false);
                rankNumObj.SetActive(false);
            }
            else if (info.RankingNumber <= 3)
            {
                noBetObj.SetActive(false);
                rankTopImg.gameObject.SetActive(true);
                rankNumObj.SetActive(false);
                rankTopImg.sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeRankingImage(info.RankingNumber);
            }
            else
            {
                noBetObj.SetActive(false);
                rankTopImg.gameObject.SetActive(false);
                rankNumObj.SetActive(true);
                rankValueTxt.text = info.RankingNumber.ToString();
            }

            userAvatar.sprite = null;
            common.setChatAvatar(userAvatar, info.AvatarCustomization, info.AvatarID);
            nickName.text = info.NickName;

            Sprite flag = common.GetSprite("Textures/TeamLogo/country_" + info.Country);
            if (flag == null)
            {
                flag = common.GetSprite("Textures/TeamLogo/country_10000");
            }
            nationFlag.sprite = flag;

            // Balance and bonus are truncated to whole coins, as on the page's own row.
            balanceCount.text = ((int)info.Balance).ToString();

            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                bonusValue.gameObject.SetActive(false);
                prizeObj.SetActive(true);

                Sprite giftIconSprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/PrizeIcon/PrizeIcon{0}", info.PrizeIconID));
                if (giftIconSprite != null)
                {
                    prizeDesc.gameObject.SetActive(false);
                    prizeIcon.gameObject.SetActive(true);
                    prizeIcon.sprite = giftIconSprite;
                }
                else
                {
                    prizeDesc.gameObject.SetActive(true);
                    prizeIcon.gameObject.SetActive(false);
                    prizeDesc.text = info.PrizeDesc;
                }

                // Reward types "4" (VIP) and "5" (coins) show no amount, as on the page's own row.
                if (string.IsNullOrEmpty(info.PrizeAmount) || info.RewardType == "4" || info.RewardType == "5")
                {
                    prizeValue.gameObject.SetActive(false);
                }
                else
                {
                    prizeValue.gameObject.SetActive(true);
                    prizeValue.text = string.Format("x{0}", info.PrizeAmount);
                }
            }
            else
            {
                prizeObj.SetActive(false);
                bonusValue.gameObject.SetActive(true);
                bonusValue.text = ((int)info.Bonus).ToString();
            }

            SetTextColor(info.RankingNumber);
        }

        /// <summary>
        /// Ranks 1 to 3 take the podium colours; every other rank the ordinary purple pair.
        /// </summary>
        private void SetTextColor(int rank)
        {
            Color top = color1;
            Color bottom = color2;
            if (rank == 1)
            {
                top = ColorDefinition.FirstTopColor;
                bottom = ColorDefinition.FirstBottomColor;
            }
            else if (rank == 2)
            {
                top = ColorDefinition.SecondTopColor;
                bottom = ColorDefinition.SecondBottomColor;
            }
            else if (rank == 3)
            {
                top = ColorDefinition.ThirdTopColor;
                bottom = ColorDefinition.ThirdBottomColor;
            }

            Text[] texts = new Text[] { nickName, balanceCount, bonusValue, prizeDesc, prizeValue, rankValueTxt };
            for (int i = 0; i < texts.Length; i++)
            {
                Gradient gradient = texts[i].gameObject.GetComponent<Gradient>();
                if (gradient == null)
                {
                    gradient = texts[i].gameObject.AddComponent<Gradient>();
                }
                gradient.enabled = true;
                gradient.topColor = top;
                gradient.bottomColor = bottom;
            }
        }
    }
}
