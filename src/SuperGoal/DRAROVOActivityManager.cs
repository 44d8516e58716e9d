/*
 * Builds a horizontally paged carousel of activity pages once activity data is ready, adds one
 * indicator dot per activity, and scrolls it automatically every five seconds or by drag. Each
 * page is 640 units wide, and the root's anchored x is targeted at dragNum * 640, with dragNum
 * kept equal to minus currentActivityIndex. A drag stops the auto-scroll coroutine. The drag end
 * restarts it and snaps to the neighbouring page or back to the current one, refreshing the dots
 * when a page change finishes. It also maps the current language to a fixed price and to a price
 * string with a currency symbol.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [System.Reflection.Obfuscation(Exclude = true)]
    [Hotfix(HotfixFlag.Stateless)]
    public class DRAROVOActivityManager: MgrSingleton<DRAROVOActivityManager> {

        private bool isClientUpdated;

        private int totalActivities;
        private int currentActivityIndex;
        /// <summary>
        /// Page offset in 640-unit steps, always the negative of currentActivityIndex: index 2
        /// gives dragNum -2 and a root x of -1280.
        /// </summary>
        private int dragNum;

        private GameObject activityRoot;
        private RectTransform activityRootTransform;

        private const string dotPrefabName = "DotEffect";

        private Sprite enableDot;
        private Sprite disableDot;
        private float dragDistance;
        private List<RectTransform> activityTabTransformList = new List<RectTransform>();
        private List<GameObject> dots = new List<GameObject>();
        private Vector2 beginDragPosition;
        private Vector2 beginDragGameObjectPosition;
        /// <summary>
        /// Holds the tween started by onDrag. It is killed before each new drag step so only the
        /// latest pointer position is followed, and it is cleared on drag end.
        /// </summary>
        private Tweener tweener;

        /// <summary>
        /// Handle of the running auto-scroll loop. It is null while a drag is in progress, and both
        /// starters check it, so only one loop runs at a time.
        /// </summary>
        private Coroutine loopScrollCoroutine;

        public DRAROVOActivityManager() {
            
        }

        public bool IsClientUpdated {
            get {
                return isClientUpdated;
            }
        }

        /// <summary>
        /// Loads the two dot sprites that UpdateDotIndex assigns; ShowHomeActivity uses whatever
        /// values these fields hold when it runs.
        /// </summary>
        public void Initialize() {
            isClientUpdated = CheckClientUpdation();
            enableDot = DRAROVOResourceManager.loadResource<Sprite>("Textures/UI/HomePage/EnableDot");
            disableDot = DRAROVOResourceManager.loadResource<Sprite>("Textures/UI/HomePage/DisableDot");
        }

        private string updatedInfo = string.Empty;

        private bool CheckClientUpdation() {
            var result = false;
            if (result) {
                updatedInfo = "client is updated";
            }
            return result;
        }

        public void ShowHomeActivity(GameObject root, GameObject platform) {
            StartCoroutine(_showHomeActivity(root, platform));
        }

        /// <summary>
        /// Polls every 0.3 seconds until activity data is ready, then builds pages and dots in one
        /// pass. The drag handlers replace any handlers already set on the root.
        /// </summary>
        IEnumerator _showHomeActivity(GameObject root, GameObject platform) {
            while (!MgrSingleton<ActivityManager>.instance.IsActivityDataReady) {
                yield return new WaitForSeconds(0.3f);
            }
            currentActivityIndex = 0;
            dragNum = 0;
            totalActivities = MgrSingleton<ActivityManager>.instance.ActivityItems.Count;
            activityRoot = root;
            activityRootTransform = activityRoot.GetComponent<RectTransform>();
            

            EventTriggerListener.Get(activityRoot).onBeginDrag = onBeginDrag;
            EventTriggerListener.Get(activityRoot).onDrag = onDrag;
            EventTriggerListener.Get(activityRoot).onEndDrag = onEndDrag;

            // Adds 640 per activity to the root's current width rather than setting it, so the
            // width grows on each call.
            activityRootTransform.sizeDelta += new Vector2(totalActivities * 640, 0);

            activityTabTransformList.Clear();
            var index = 0;
            // Pages are laid out by descending Weight, so the heaviest item is page 0. index only
            // advances for pages that loaded, so placed pages stay contiguous.
            foreach (NewActivityItem activityData in MgrSingleton<ActivityManager>.instance.ActivityItems.OrderByDescending(t => t.Weight))
            {
                ActivityTabPage itemPage;
                if (activityData.IsTimeLimit)
                {
                    itemPage = new ActivityTabPage();
                    itemPage.loadPrefabs($"Bundle/Prefabs/{activityData.PrefabName}", true);
                }
                else
                {
                    itemPage = new ActivityTabPage();
                    itemPage.loadPrefabs($"Bundle/Prefabs/{activityData.PrefabName}", false);
                }

                // A page whose prefab fails to load is logged and skipped; it gets no position and
                // no entry in activityTabTransformList.
                if (itemPage.getContainer() == null)
                {
                    CustomDebug.DebugLogError("Activety  load error !" + activityData.PrefabName);
                    continue;
                }

                itemPage.itemData = activityData;
                itemPage.RegUpdate();
                itemPage.onEnter();
                itemPage.setParent(activityRoot.transform);
                itemPage.getContainer().GetComponent<RectTransform>().anchoredPosition3D = new Vector3(index * 640, 0, 0);

                index++;

                activityTabTransformList.Add(itemPage.getContainer().GetComponent<RectTransform>());
            }

            var dotPrefab = MgrSingleton<PrefabResManager>.instance.loadPrefab(dotPrefabName);

            dots.Clear();
            // Dots are spaced 30 units apart around x = 0. With 5 activities, half is 2 and the
            // dots sit at -60, -30, 0, 30 and 60; with 4, they run from -60 to 30. One dot is made
            // per counted activity, including any whose page was skipped.
            var half = totalActivities / 2;
            for (var i = 0; i < totalActivities; i++) {
                var dot = UnityEngine.Object.Instantiate(dotPrefab);
                dot.transform.SetParent(platform.transform);
                dot.GetComponent<RectTransform>().localScale = Vector3.one;

                dot.GetComponent<RectTransform>().anchoredPosition3D = new Vector3((i - half) * 30, -37f, 0);

                dots.Add(dot);
            }

            UpdateDotIndex();

            if (loopScrollCoroutine == null) {
                loopScrollCoroutine = StartCoroutine(loopAutoScrollActivity());
            }
        }

        /// <summary>
        /// Records the pointer and root start positions that onDrag offsets from, and stops
        /// auto-scroll so it cannot move the root mid-drag.
        /// </summary>
        private void onBeginDrag(GameObject obj, PointerEventData eventData) {
            beginDragPosition = eventData.position;
            beginDragGameObjectPosition = obj.GetComponent<RectTransform>().anchoredPosition;
            if (loopScrollCoroutine != null) {
                StopCoroutine(loopScrollCoroutine);
                loopScrollCoroutine = null;
            }
        }

        /// <summary>
        /// Eases the root over 0.3 s toward its start x plus the pointer's horizontal travel. For
        /// example, a start x of -640 and a drag of 100 units to the right targets -540.
        /// </summary>
        private void onDrag(GameObject obj, PointerEventData eventData) {
            if (tweener != null) {
                (tweener as Tween).Kill();
            }
            tweener = activityRootTransform.DOAnchorPosX(beginDragGameObjectPosition.x + eventData.position.x - beginDragPosition.x, 0.3f);
        }

        IEnumerator loopAutoScrollActivity() {
            while (true) {
                yield return new WaitForSeconds(5);
                AutoScrollActivity();
            }
        }

        /// <summary>
        /// Advances one page per tick with a 1.5 s tween. After the last page it wraps to page 0
        /// with a 2 s tween: with 3 activities, index 2 becomes 0 and the root returns to x 0.
        /// </summary>
        private void AutoScrollActivity() {
            currentActivityIndex++;
            float time = 1.5f;
            if (currentActivityIndex > totalActivities - 1) {
                currentActivityIndex = 0;
                time = 2f;
            }

            dragNum = -currentActivityIndex;
            activityRootTransform.DOAnchorPosX(dragNum * 640, time).SetEase(Ease.InOutQuart).OnComplete(() => UpdateDotIndex()).WaitForCompletion();
        }

        /// <summary>
        /// Restarts auto-scroll, then picks the target from the horizontal travel since drag start.
        /// More than 150 units left moves to the next page, more than 150 right moves to the
        /// previous one, and anything less eases back to the current page.
        /// </summary>
        private void onEndDrag(GameObject obj, PointerEventData eventData) {
            if (loopScrollCoroutine == null) {
                loopScrollCoroutine = StartCoroutine(loopAutoScrollActivity());
            }
            tweener = null;
            dragDistance = eventData.position.x - beginDragPosition.x;

            // At the first page a rightward drag, and at the last page a leftward drag, only ease
            // back. This keeps dragging from moving the index outside 0 to totalActivities - 1.
            if (dragDistance > 0f && currentActivityIndex <= 0) {
                activityRootTransform.DOAnchorPosX(dragNum * 640, 0.5f).SetEase(Ease.OutCubic);

                return;
            }
            if (dragDistance < 0f && currentActivityIndex >= totalActivities - 1) {
                activityRootTransform.DOAnchorPosX(dragNum * 640, 0.5f).SetEase(Ease.OutCubic);
                return;
            }

            // Moving left shows the next page: the index rises and dragNum falls together, which
            // keeps dragNum equal to minus currentActivityIndex.
            if (dragDistance < -150f) {
                currentActivityIndex++;
                dragNum--;
                activityRootTransform.DOAnchorPosX(dragNum * 640, 0.5f).SetEase(Ease.OutCubic).OnComplete(() => UpdateDotIndex()).WaitForCompletion();
                return;
            }
            
            if (dragDistance > 150f) {
                currentActivityIndex--;
                dragNum++;
                activityRootTransform.DOAnchorPosX(dragNum * 640, 0.5f).SetEase(Ease.OutCubic).OnComplete(() => UpdateDotIndex()).WaitForCompletion();
                return;
            }

            activityRootTransform.DOAnchorPosX(dragNum * 640, 0.5f).SetEase(Ease.OutCubic);
        }

        /// <summary>
        /// Highlights the dot at currentActivityIndex and dims the rest; dots must hold at least
        /// totalActivities entries.
        /// </summary>
        private void UpdateDotIndex() {
            for (var i = 0; i < totalActivities; i++) {
                if (i == currentActivityIndex) {
                    dots[i].GetComponent<Image>().sprite = enableDot;
                } else {
                    dots[i].GetComponent<Image>().sprite = disableDot;
                }
            }
        }

        /// <summary>
        /// Prices are looked up by the current language string. A language missing from the table
        /// makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public float GetLocalPrice()
        {
            var priceDict = new Dictionary<string, float>();
            priceDict["en_US"] = 0.99f;
            priceDict["en_UK"] = 0.99f;
            priceDict["de_DE"] = 1.09f;
            priceDict["ru_RU"] = 75f;
            priceDict["es_ES"] = 1.09f;
            priceDict["pt_PT"] = 1.09f;
            priceDict["zh_CN"] = 6f;
            priceDict["zh_HK"] = 8f;
            var localPrice = priceDict[MgrSingleton<LanguageController>.instance.strCurrentLanguage];
            return localPrice;
        }
        /// <summary>
        /// Places the given amount before or after a symbol chosen by the current language, using
        /// the same lookup and the same unlisted-language behaviour as GetLocalPrice.
        /// </summary>
        public string GePriceIncludeCurrencySymbol(string price)
        {
            var priceDict = new Dictionary<string, string>();
            priceDict["en_US"] = "$ " + price;
            priceDict["en_UK"] = "£ " + price;
            priceDict["de_DE"] = price + "€";
            priceDict["ru_RU"] = price + " р.";
            priceDict["es_ES"] = "€" + price;
            priceDict["pt_PT"] = "€" + price;
            priceDict["zh_CN"] = "￥ " + price;
            priceDict["zh_HK"] = "HK$ " + price;
            price = priceDict[MgrSingleton<LanguageController>.instance.strCurrentLanguage];
            return price;
        }
    }
}
