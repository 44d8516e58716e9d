using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// One row of the in-match (solo) ranking on InMatchRankingPage, laid out as the page's own row:
    /// medal for ranks 1 to 3 or the number, avatar, flag, name, then the stakes (Stakes tab) or the
    /// coins won and the PnL percent (PnL tab). The user's own row is highlighted.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class InMatchRankingContentBar : SVItemBarBase
    {
        [SerializeField]
        private Image rankTopImg;
        [SerializeField]
        private GameObject rankTextObj;
        [SerializeField]
        private Text rankTxt;
        [SerializeField]
        private Image userAvatar;
        [SerializeField]
        private Image nationFlag;
        [SerializeField]
        private Text nickName;
        [SerializeField]
        private Text wonCount;
        [SerializeField]
        private Text stakesOrPnL;
        [SerializeField]
        private GameObject selfBackground;

        protected override void Awake()
        {
            base.Awake();
        }

        public void ShowStakesItem(UserStakesRankingItem item)
        {
            if (item == null)
            {
                return;
            }
            ShowCommon(item.Ranking, item.UserID, item.User);
            // The stakes tab has no won column.
            wonCount.gameObject.SetActive(false);
            // The cast truncates, so 150.75 stakes show as 150.
            stakesOrPnL.text = ((int)item.Stakes).ToString();
        }

        public void ShowWinningItem(UserWinningRankingItem item)
        {
            if (item == null)
            {
                return;
            }
            ShowCommon(item.Ranking, item.UserID, item.User);
            wonCount.gameObject.SetActive(true);
            wonCount.text = ((int)item.Winning).ToString();
            // PnLPercent comes formatted from the server and is shown as is.
            stakesOrPnL.text = item.PnLPercent;
        }

        private void ShowCommon(int ranking, long userID, UserBasicProfile user)
        {
            if (ranking > 0 && ranking <= 3)
            {
                rankTopImg.gameObject.SetActive(true);
                rankTopImg.sprite = MgrSingleton<RankingResourcesManager>.instance.GetTopThreeRankingImage(ranking);
                rankTextObj.SetActive(false);
            }
            else
            {
                rankTopImg.gameObject.SetActive(false);
                rankTextObj.SetActive(true);
                rankTxt.text = ranking > 0 ? ranking.ToString() : "--";
            }

            userAvatar.sprite = null;
            if (user != null)
            {
                common.setChatAvatar(userAvatar, user.AvatarCustomization, user.AvatarID);
                nickName.text = user.NickName;
                Sprite flag = common.GetSprite("Textures/TeamLogo/country_" + user.Country);
                if (flag == null)
                {
                    flag = common.GetSprite("Textures/TeamLogo/country_10000");
                }
                nationFlag.sprite = flag;
            }

            if (selfBackground != null)
            {
                selfBackground.SetActive(userID == MgrSingleton<DRAROVOUserManager>.instance.UserID);
            }
        }
    }
}
