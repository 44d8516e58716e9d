/*
 * Shows a confirmation popup listing up to four prize items. Each item is cloned from a template
 * node into a horizontal layout, and the layout's spacing depends on how many items were shown.
 * onEnter binds the UI nodes and finds the close tweens, so the ShowItemsInfo and Set...Action
 * calls must come after the page has entered. A click on any of the three registered buttons runs
 * its stored callback and sends a close message to the inbox detail page. It then plays the
 * background and scale close tweens and pops this page once the longer of them has finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;

namespace SuperGoal
{
    [Hotfix]
    public class MultiplePrizeConfirmPage : BasePage
    {
        /// <summary>
        /// Parent node whose HorizontalLayoutGroup arranges the cloned prize items.
        /// </summary>
        private GameObject prizeContainer;
        /// <summary>
        /// Template node that is cloned once per displayed item and never shown itself.
        /// </summary>
        private GameObject prizeItemContent;
        private HorizontalLayoutGroup layoutGroup;
        private Text confirmText;
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;

        /// <summary>
        /// Maps a prop type to the suffix of its icon resource name, so type 3 makes GetItemImag
        /// load Bundle/RewardPrizeIcon/RewardPrizeIconT; types absent here get no icon.
        /// </summary>
        private Dictionary<int, string> iconMap = new Dictionary<int, string>()
        {
            {1, "C"},  //现金
            {2, "S"},  //积分
            {3, "T"},  //奖券
            {4, "J"},  //经验
            {5, "A"},  //热度
            {6, "D"},  //活跃度
            {7, "007"},  //随机(7石)
            {8, "S100"},  //神力(100石)
            {9, "S1000"},  //神力(1000石)
            {10, "E"},  //幸运石
            {11, "V"},  //礼券
        };
        /// <summary>
        /// Callbacks supplied through the Set...Action methods; a null one means the matching click
        /// only closes the page.
        /// </summary>
        private Action confirmAction;
        private Action cancelAction;
        private Action playAction;
        /// <summary>
        /// Seconds to wait before popping the page; InitAnims replaces the 0.3 default with the
        /// longest close tween it finds.
        /// </summary>
        private float delay = 0.3f;

        public override void onInit()
        {
            // Event names must match button nodes in the page; the three handlers differ only in
            // which stored callback they run.
            RegClickEvent("onConfirm", OnConfirm);
            RegClickEvent("onCancel", OnCancel);
            RegClickEvent("onPlay", OnPlay);
        }

        public override void onEnter()
        {
            InitElems();
            InitAnims();
        }

        public override void onExit()
        {
            // Drops the click handlers registered in onInit before the base exit logic runs.
            UnRegClickAllEvent();
            base.onExit();
        }

        private void InitElems()
        {
            prizeContainer = getVarNode("PrizeContainer");
            prizeItemContent = getVarNode("PrizeItemContent");
            // The container must carry a HorizontalLayoutGroup, because every ShowItemsInfo
            // overload writes its spacing.
            layoutGroup = prizeContainer.GetComponent<HorizontalLayoutGroup>();
            confirmText = getVar<Text>("confirmText");
        }

        private void InitAnims()
        {
            // Only a component whose id is closecolor counts; its duration plus start delay
            // replaces delay outright, so if several match, the last one wins.
            DOTweenAnimation[] doTweenAnimations = getVarNode("MultiplePrizeConfirmPage").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < doTweenAnimations.Length; i++)
            {
                if (doTweenAnimations[i].id == "closecolor")
                {
                    pageBGAnim = doTweenAnimations[i];
                    delay = doTweenAnimations[i].duration + doTweenAnimations[i].delay;
                }
            }

            DOTweenAnimation[] animations = getVarNode("RewardContainer").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < animations.Length; i++)
            {
                if (animations[i].id == "closescale")
                {
                    pageScaleAnim = animations[i];
                    // Keeps the larger total, e.g. closecolor 0.3+0.1 = 0.4 and closescale 0.5+0 =
                    // 0.5 give a delay of 0.5, so the pop waits for both tweens.
                    if (animations[i].duration + animations[i].delay > delay)
                    {
                        delay = animations[i].duration + animations[i].delay;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first four rewards are shown: with 6 rewards count is 4 and spacing is 0, with
        /// 2 it is 100, with 3 it is 40, and 0 or 1 also fall to 0. The three overloads below
        /// repeat the same clamp and spacing table for other prop types.
        /// </summary>
        public void ShowItemsInfo(List<InboxLetterReward> letterRewards)
        {
            int count = letterRewards.Count <= 4 ? letterRewards.Count : 4;
            for (int i = 0; i < count; i++)
            {
                ShowItemInfo(letterRewards[i]);
            }
            if (count == 2)
            {
                layoutGroup.spacing = 100;
            }
            else if (count == 3)
            {
                layoutGroup.spacing = 40;
            }
            else
            {
                layoutGroup.spacing = 0;
            }
        }

        public void ShowItemsInfo(List<PromotionProp> promotionProp)
        {
            int count = promotionProp.Count <= 4 ? promotionProp.Count : 4;
            for (int i = 0; i < count; i++)
            {
                ShowItemInfo(promotionProp[i]);
            }
            if (count == 2)
            {
                layoutGroup.spacing = 100;
            }
            else if (count == 3)
            {
                layoutGroup.spacing = 40;
            }
            else
            {
                layoutGroup.spacing = 0;
            }
        }

        public void ShowItemsInfo(List<MissionProp> prop)
        {
            int count = prop.Count <= 4 ? prop.Count : 4;
            for (int i = 0; i < count; i++)
            {
                ShowItemInfo(prop[i]);
            }
            if (count == 2)
            {
                layoutGroup.spacing = 100;
            }
            else if (count == 3)
            {
                layoutGroup.spacing = 40;
            }
            else
            {
                layoutGroup.spacing = 0;
            }
        }

        public void ShowItemsInfo(List<ActivityDegreeProp> prop)
        {
            int count = prop.Count <= 4 ? prop.Count : 4;
            for (int i = 0; i < count; i++)
            {
                ShowItemInfo(prop[i]);
            }
            if (count == 2)
            {
                layoutGroup.spacing = 100;
            }
            else if (count == 3)
            {
                layoutGroup.spacing = 40;
            }
            else
            {
                layoutGroup.spacing = 0;
            }
        }

        public void ShowItemsInfo(ClaimUserLoginRewardResponse prop, bool twoButton = false)
        {
            layoutGroup.spacing = 0;
            // Shows exactly one item with an empty name, using the login reward type and value in
            // place of a prop type and amount.
            GameObject go = UnityEngine.Object.Instantiate(prizeItemContent) as GameObject;
            go.SetActive(true);
            common.addToParent(go.transform, prizeContainer.transform);
            Sprite iconSprite = GetItemImag((int)prop.LoginRewardType);
            string denom = GetItemInfo((int)prop.LoginRewardType,(int)prop.LoginRewardValue);
            PrizeItem item = go.GetComponent<PrizeItem>();
            item.ShowItemContent(iconSprite, string.Empty, denom);

            // With twoButton the single confirm button is hidden and the node holding the paired
            // buttons is shown; otherwise the buttons are left as they are.
            if (twoButton)
            {
                getVarNode("onConfirm").SetActive(false);
                getVarNode("twoButtonContent").SetActive(true);
            }
        }

        public void SetConfirmAction(Action action, string confimBtnText = "@confirm")
        {
            confirmAction = action;
            // The key, @confirm by default, is looked up through LanguageController; each
            // Set...Action call writes the same confirmText label, so the last call decides the
            // text.
            confirmText.text = LanguageController.GetString(confimBtnText);
        }

        public void SetCancelAction(Action action, string confimBtnText = "@cancel")
        {
            cancelAction = action;
            confirmText.text = LanguageController.GetString(confimBtnText);
        }

        public void SetPlayAction(Action action, string confimBtnText = "@confirm")
        {
            playAction = action;
            confirmText.text = LanguageController.GetString(confimBtnText);
        }

        private void OnConfirm()
        {
            // The caller's callback runs before the inbox detail page is told to close and before
            // this page starts closing.
            if (confirmAction != null)
            {
                confirmAction();
            }
            MgrSingleton<PageManager>.instance.sendPageMessage("InboxItemDetailedPage", "closePage");
            ClosePage();
        }

        private void OnCancel()
        {
            if (cancelAction != null)
            {
                cancelAction();
            }
            MgrSingleton<PageManager>.instance.sendPageMessage("InboxItemDetailedPage", "closePage");
            ClosePage();
        }

        private void OnPlay()
        {
            if (playAction != null)
            {
                playAction();
            }
            MgrSingleton<PageManager>.instance.sendPageMessage("InboxItemDetailedPage", "closePage");
            ClosePage();
        }

        private void ShowItemInfo(InboxLetterReward reward)
        {
            // Clones the template, activates the clone and parents it under the container so the
            // layout places it, then fills in the icon, name and amount text.
            GameObject go = UnityEngine.Object.Instantiate(prizeItemContent) as GameObject;
            go.SetActive(true);
            common.addToParent(go.transform, prizeContainer.transform);
            Sprite iconSprite = GetItemImag(reward.PropType);
            // Denomination is cast to int before formatting.
            string denom = GetItemInfo(reward.PropType, (int)reward.Denomination);
            PrizeItem item = go.GetComponent<PrizeItem>();
            item.ShowItemContent(iconSprite, reward.PropName, denom);
        }

        private void ShowItemInfo(PromotionProp prop)
        {
            GameObject go = UnityEngine.Object.Instantiate(prizeItemContent) as GameObject;
            go.SetActive(true);
            common.addToParent(go.transform, prizeContainer.transform);
            Sprite iconSprite = GetItemImag(prop.PropType);
            string denom = GetItemInfo(prop.PropType,(int)prop.PropAmount);
            PrizeItem item = go.GetComponent<PrizeItem>();
            item.ShowItemContent(iconSprite, prop.PropName, denom);
        }

        private void ShowItemInfo(MissionProp prop)
        {
            GameObject go = UnityEngine.Object.Instantiate(prizeItemContent) as GameObject;
            go.SetActive(true);
            common.addToParent(go.transform, prizeContainer.transform);
            Sprite iconSprite = GetItemImag(prop.PropType);
            string denom = GetItemInfo(prop.PropType, (int)prop.PropAmount);
            PrizeItem item = go.GetComponent<PrizeItem>();
            item.ShowItemContent(iconSprite, prop.PropName, denom);
        }

        private void ShowItemInfo(ActivityDegreeProp prop)
        {
            GameObject go = UnityEngine.Object.Instantiate(prizeItemContent) as GameObject;
            go.SetActive(true);
            common.addToParent(go.transform, prizeContainer.transform);
            Sprite iconSprite = GetItemImag(prop.PropType);
            string denom = GetItemInfo(prop.PropType, (int)prop.PropAmount);
            PrizeItem item = go.GetComponent<PrizeItem>();
            item.ShowItemContent(iconSprite, prop.PropName, denom);
        }

        /// <summary>
        /// Returns null for types missing from iconMap, and that null sprite is passed on to
        /// PrizeItem unchanged.
        /// </summary>
        private Sprite GetItemImag(int propType)
        {
            if (iconMap.ContainsKey(propType))
            {
                return DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", iconMap[propType]));
            }
            else
            {
                return null;
            }
        }

        private string GetItemInfo(int propType,int denom)
        {
           // Puts the currency symbol for the type before the amount, formatted with thousands
           // separators: 1234567 shows as 1,234,567 and 0 shows as 0.
           return string.Format("{0}{1}",common.GetCurrencySymbol(propType),denom.ToString("#,##0"));
        }

        private void ClosePage()
        {
            confirmAction = null;
            // Both tweens must have been found by InitAnims; the pop is deferred by delay so they
            // can finish on screen.
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        private IEnumerator DelayExec()
        {
            // Waits delay seconds in scaled time, then removes this page by its own name.
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
