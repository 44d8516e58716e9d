/*
 * Shows the result of a roulette spin: a coin amount plus an optional store offer built from
 * BagMgr data. onEnter resets the two dismissed flags, fetches the texts, and writes a default
 * price from productPrize. It then hooks the completion of both dismiss tweens and asks BagMgr for
 * a recommended recharge. The "showProductInfo" page event fills or hides the offer panel from
 * BagMgr's fields. Closing plays both dismiss tweens, and the page pops only after both completion
 * callbacks have fired.
 */
namespace SuperGoal
{
    using static SuperGoal.CustomDebug;
    using DG.Tweening;
    using System;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using XLua;

    /// <summary>
    /// Lets XLua patch this class's methods from Lua at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class RouletteResultPage : BasePage
    {
        private Text coinAmountTxt;
        private Text prizeInfoTxt;
        private DOTweenAnimation bgShowAnim;
        private DOTweenAnimation bgDismissAnim;
        /// <summary>
        /// The two flags record which dismiss animation has finished. The page pops only once both
        /// are set. They are reset on each entry, so a reused instance waits for both animations
        /// again.
        /// </summary>
        private bool bgDismissed;
        /// <summary>
        /// Tweens on node Facade; only the one with id "dismiss" is used.
        /// </summary>
        private DOTweenAnimation facadeShowAnim;
        private DOTweenAnimation facadeDismissAnim;
        private bool facadeDismissed;
        /// <summary>
        /// Default price shown until ShowStorePrize overwrites the same text; "#,##0" renders it as
        /// 14,400 under a culture whose group separator is a comma.
        /// </summary>
        private int productPrize = 14400;

        public RouletteResultPage()
        {
        }

        /// <summary>
        /// Run from onExit so the listeners added in InitializeAnimations do not pile up on every
        /// entry. RemoveAllListeners drops every runtime listener on these events, not just this
        /// page's.
        /// </summary>
        private void ClearData()
        {
            if (this.bgDismissAnim != null)
            {
                this.bgDismissAnim.onComplete.RemoveAllListeners();
            }
            if (this.facadeDismissAnim != null)
            {
                this.facadeDismissAnim.onComplete.RemoveAllListeners();
            }
        }

        /// <summary>
        /// Called by both completion callbacks; whichever finishes second performs the pop. If one
        /// dismiss tween was never found, its flag never becomes true and this path never pops.
        /// </summary>
        private void ClosePage()
        {
            if (this.bgDismissed && this.facadeDismissed)
            {
                MgrSingleton<PageManager>.instance.popPage(base.mPageName);
                MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "hideRouletteWheel", new object[0]);
            }
        }

        private void DismissBg()
        {
            this.bgDismissed = true;
            this.ClosePage();
        }

        private void DismissFacade()
        {
            this.facadeDismissed = true;
            this.ClosePage();
        }

        private void HideProductInfo(object[] msgParams)
        {
            base.getVarNode("ProductInfoObj").SetActive(false);
        }

        private void InitializeAnimations()
        {
            DOTweenAnimation[] componentsInChildren = base.getVarNode("blackbg").GetComponents<DOTweenAnimation>();
            if (componentsInChildren != null)
            {
                for (int i = 0; i < componentsInChildren.Length; i++)
                {
                    if (componentsInChildren[i].id == "dismiss")
                    {
                        this.bgDismissAnim = componentsInChildren[i];
                        if (this.bgDismissAnim != null)
                        {
                            // A fresh listener is added on each entry; without ClearData, a second
                            // entry would call DismissBg twice per completion.
                            this.bgDismissAnim.onComplete.AddListener(new UnityAction(this.DismissBg));
                        }
                    }
                }
            }
            DOTweenAnimation[] animationArray2 = base.getVarNode("Facade").GetComponents<DOTweenAnimation>();
            if (animationArray2 != null)
            {
                for (int j = 0; j < animationArray2.Length; j++)
                {
                    if (animationArray2[j].id == "dismiss")
                    {
                        this.facadeDismissAnim = animationArray2[j];
                        if (this.facadeDismissAnim != null)
                        {
                            this.facadeDismissAnim.onComplete.AddListener(new UnityAction(this.DismissFacade));
                        }
                    }
                }
            }
        }

        private void InitializeObjs()
        {
            this.coinAmountTxt = base.getVar<Text>("PrizeCoinAmountTxt");
            this.prizeInfoTxt = base.getVar<Text>("ProductPrizeInfoTxt");
            // Sets the default price text before the store data arrives.
            this.prizeInfoTxt.text = string.Format(LanguageController.GetString("@coinNum"), this.productPrize.ToString("#,##0"));
        }

        public override void onEnter()
        {
            this.bgDismissed = false;
            this.facadeDismissed = false;
            this.InitializeObjs();
            this.InitializeAnimations();
            // The request is sent on entry; the offer panel changes only when the
            // "showProductInfo" event arrives.
            Singleton<BagMgr>.instance.GetRecommendRecharge();
        }

        public override void onExit()
        {
            this.ClearData();
            base.UnRegClickAllEvent();
            base.UnRegPageAllEvent();
        }

        public override void onInit()
        {
            base.RegClickEvent("onClose", new Action(this.OnClose), 2f);
            base.RegClickEvent("onGoStore", new Action(this.OnGoToStore), 2f);
            base.RegPageEvent("showProductInfo", new PageEventAction(this.ShowStorePrize));
            base.RegPageEvent("hideProductInfoObj", new PageEventAction(this.HideProductInfo));
        }

        private void OnClose()
        {
            this.PlayDismissAnimation();
        }

        private void OnGoToStore()
        {
            DebugLog.Invoke("Go to store page from RouletteResultPage");
            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        /// <summary>
        /// Plays only the tweens that were found.
        /// </summary>
        private void PlayDismissAnimation()
        {
            if (this.bgDismissAnim != null)
            {
                this.bgDismissAnim.DOPlay();
            }
            if (this.facadeDismissAnim != null)
            {
                this.facadeDismissAnim.DOPlay();
            }
        }

        /// <summary>
        /// Requires onEnter to have fetched the label; for example, 1234567 is shown as
        /// "1,234,567".
        /// </summary>
        public void ShowCoinAmount(int coinAmount)
        {
            this.coinAmountTxt.text = coinAmount.ToString("#,##0");
        }

        /// <summary>
        /// Shows the offer only when BagMgr has a non-empty PriceItemID, and fills points, the
        /// discounted price and the store button text from it. Otherwise it hides the panel.
        /// </summary>
        private void ShowStorePrize(object[] msgParams)
        {
            if (!string.IsNullOrEmpty(Singleton<BagMgr>.instance.PriceItemID))
            {
                base.getVarNode("ProductInfoObj").SetActive(true);
                // Points is cast to int before display, with no thousands grouping.
                this.getVar<Text>("PointsTxt").text = ((int) Singleton<BagMgr>.instance.Points).ToString();
                this.getVar<Text>("ProductPrizeInfoTxt").text = string.Format(LanguageController.GetString("@coinNum"), ((int) Singleton<BagMgr>.instance.DiscountPoints).ToString("#,##0"));
                this.getVar<Text>("GoStoreTxt").text = LanguageController.GetStoreData(Singleton<BagMgr>.instance.PriceItemID);
            }
            else
            {
                base.getVarNode("ProductInfoObj").SetActive(false);
            }
            // Logs the three BagMgr values whichever branch ran.
            DebugLogFormat.Invoke("{0} - {1} - {2}", new object[] { Singleton<BagMgr>.instance.Points, Singleton<BagMgr>.instance.DiscountPoints, Singleton<BagMgr>.instance.PriceItemID });
        }
    }
}
