/*
 * Shows a pop-in reward panel with a coin or diamond icon and a formatted amount. onEnter looks up
 * the UI nodes and hides the panel at zero scale, so DisplayReward must be called only after
 * onEnter. DisplayReward picks the icon, sets the text and starts a coroutine that grows the panel
 * over 0.5 seconds and starts shrinking it two seconds later.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix]
    public class LuckWheelRewardPresentationPage : BasePage
    {
        private GameObject diamondIcon;

        private GameObject coinIcon;

        private Text rewardAmount;

        private GameObject rewardContainer;

        private RectTransform rewardContainerRect;


        public override void onEnter()
        {
            InitUIElems();
        }
        public override void onExit()
        {
            // Leaving the page runs the page's onDestroy.
            onDestroy();
        }

        /// <summary>
        /// 显示奖励
        /// </summary>
        /// <param name="type">奖励类型</param>
        /// <param name="amount">奖励数量</param>
        public void DisplayReward(int type,int amount)
        {
            // Types other than Points and Jewels leave both icons in whatever state they had
            // before.
            if (type == (int)PropType.Points) //金币
            {
                coinIcon.SetActive(true);
                diamondIcon.SetActive(false);
            }
            else if (type == (int)PropType.Jewels) //钻石
            {
                coinIcon.SetActive(false);
                diamondIcon.SetActive(true);
            }

            // Whole numbers get thousands separators, e.g. 1234567 becomes "1,234,567".
            rewardAmount.text = amount.ToString("#,##0");
            StartCoroutine(ShowRewardUI());
        }

        private void InitUIElems()
        {
            diamondIcon = getVarNode("DiamondIcon");
            coinIcon = getVarNode("CoinIcon");
            rewardAmount = getVar<Text>("RewardAmount");
            rewardContainer = getVarNode("RewardContainer");
            rewardContainerRect = rewardContainer.GetComponent<RectTransform>();
            
            // Starting hidden and at zero scale lets the DOScale in ShowRewardUI grow the panel
            // from nothing.
            rewardContainer.SetActive(false);
            rewardContainerRect.localScale = Vector3.zero;
        }

        IEnumerator ShowRewardUI()
        {
            rewardContainer.SetActive(true);
            rewardContainerRect.DOScale(Vector3.one, 0.5f).SetEase(Ease.InQuad);

            yield return new WaitForSeconds(2);
            rewardContainerRect.DOScale(Vector3.zero, 0.5f).SetEase(Ease.OutQuad);
            rewardContainer.SetActive(false);
        }
    }
}
