using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Pop-up with the details of one weekly-ranking prize, pushed by RankingPage ("onPrize1-3"):
    /// the prize icon, its kind ("@detailedItemInfo_*"), the ranks it goes to with its description
    /// ("No. 1    ..."), and the amount ("$10" or "x500"). RankingPage pushes the page and then
    /// calls ShowPrizeInfo. "onClose" plays the close tweens and pops it.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class DetailedPrizeInfoPage : BasePage
    {
        DOTweenAnimation pageBGAnim;
        DOTweenAnimation pageScaleAnim;
        float delay = 0.3f;

        public DetailedPrizeInfoPage() : base()
        {
        }

        public override void onEnter()
        {
            InitializeObjects();
        }

        public override void onExit()
        {
            base.onExit();
        }

        public override void onFunction(string name)
        {
            if (name == "onClose")
            {
                ClosePage();
            }
        }

        /// <summary>
        /// A null icon (no art for the prize) hides the icon, leaving the texts.
        /// </summary>
        public void ShowPrizeInfo(Sprite prizeIcon, string prizeType, string rankPrizeInfo, string prizeNum)
        {
            Image icon = getVar<Image>("PrizeIcon");
            if (icon != null)
            {
                icon.sprite = prizeIcon;
                icon.gameObject.SetActive(prizeIcon != null);
            }
            getVar<Text>("PrizeTypeTxt").text = prizeType;
            getVar<Text>("PrizeRankInfoTxt").text = rankPrizeInfo;
            getVar<Text>("PrizeNumTxt").text = prizeNum;
        }

        /// <summary>
        /// The close wait is the later end (duration plus delay) of the "closecolor" tween on the
        /// page and the "closescale" tween on its panel; 0.3 s when neither is there.
        /// </summary>
        void InitializeObjects()
        {
            var tweenAnims = getVarNode("DetailedPrizeInfoPage").GetComponents<DOTweenAnimation>();
            for (var i = 0; i < tweenAnims.Length; ++i)
            {
                if (tweenAnims[i].id == "closecolor")
                {
                    pageBGAnim = tweenAnims[i];
                    delay = tweenAnims[i].duration + tweenAnims[i].delay;
                }
            }

            tweenAnims = getVarNode("RawBackground").GetComponents<DOTweenAnimation>();
            for (var i = 0; i < tweenAnims.Length; ++i)
            {
                if (tweenAnims[i].id == "closescale")
                {
                    pageScaleAnim = tweenAnims[i];
                    if (tweenAnims[i].duration + tweenAnims[i].delay > delay)
                    {
                        delay = tweenAnims[i].duration + tweenAnims[i].delay;
                    }
                }
            }
        }

        void ClosePage()
        {
            if (pageBGAnim != null)
            {
                pageBGAnim.DOPlay();
            }
            if (pageScaleAnim != null)
            {
                pageScaleAnim.DOPlay();
            }
            StartCoroutine(DelayExec());
        }

        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
