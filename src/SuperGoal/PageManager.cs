/*
 * Keeps every UI page in a registry keyed by name and moves pages between layers under the scene
 * object "uiRoot": one current change page with a back stack of earlier names, pushed overlays
 * stacked above it with rising canvas sort orders, and a single header page. A page must first be
 * registered by one of the CreatePage methods before changePage, pushPage or AddHeaderPage can
 * show it. Showing a page calls onEnter, onResume and RegUpdate and reports StartLevel to Umeng;
 * leaving it calls UnRegUpdate, onPause, onExit and onDestroy with FinishLevel, while the page
 * stays registered. A separate bus maps each eUIMessage to listeners. Initialize must run before
 * any parenting, because it resolves the layer transforms and the camera.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static SuperGoal.CustomDebug;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The XLua Hotfix attribute lets Lua patch this class's methods at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class PageManager : MgrSingleton<PageManager>
    {

        /// <summary>
        /// Wraps one multicast event per message type. Because the holder is a reference type, +=
        /// and -= can be applied through the dictionary value without writing a new delegate back
        /// into the dictionary.
        /// </summary>
        private class EventHolder
        {
            public event Action<eUIMessage, object[]> onTrigger;

            public EventHolder()
            {
            }

            public void trigger(eUIMessage msgType, object[] msgParams)
            {
                // An event with no subscribers is null. This happens, for example, when every
                // listener of a message has been removed but its holder is still kept.
                if (onTrigger != null)
                    onTrigger(msgType, msgParams);
            }
        }

        /// <summary>
        /// Set by PushLoadingPage so that it can apply the timeout after the push.
        /// </summary>
        private LoadingPage loadingPage;
        /// <summary>
        /// Raised by PushLoadingPage and lowered by PopLoadingPage; resetAllPages leaves it
        /// unchanged.
        /// </summary>
        private bool isInLoadingPage = false;
        private Dictionary<eUIMessage, EventHolder> _msgEvents = new Dictionary<eUIMessage, EventHolder>();
        public bool IsInLoadingPage
        {
            get
            {
                return isInLoadingPage;
            }
        }

        /// <summary>
        /// Every created page by name. Tearing a page down does not remove it from here, so it can
        /// be shown again by reloading its prefab; only resetAllPages removes entries.
        /// </summary>
        private Dictionary<string, BasePage> mLoadedPage = new Dictionary<string, BasePage>();
        /// <summary>
        /// Names of pages currently shown on the push layer, including LoadingPage. pushPage adds
        /// to it and _popPage removes from it.
        /// </summary>
        private HashSet<string> mPushedPage = new HashSet<string>();

        //change page       
        private string mCurrentPageName = String.Empty;
        //push page
        private string mCurrentPushPageName = String.Empty;

        /// <summary>
        /// Push order of overlays with the top page last, used to find the new top after a pop.
        /// LoadingPage is never added.
        /// </summary>
        private List<string> mPushPageNameList = new List<string>();
        /// <summary>
        /// Returns the live list, so changes made by callers affect push tracking.
        /// </summary>
        public List<string> PushPageNameList
        {
            get
            {
                return mPushPageNameList;
            }
        }

        public string CurrentpageName
        {
            get
            {
                return mCurrentPageName;
            }
        }

        public string CurrentPushPageName
        {
            get
            {
                return mCurrentPushPageName;
            }
        }

        /// <summary>
        /// Back history of change-page names. ChangePageEx pushes the page being left and BackPage
        /// pops it.
        /// </summary>
        private Stack<string> changePageStack = new Stack<string>();

        public Camera uiCamera;
        public Transform uiRoot;
        public Transform ui_changePage;
        public Transform ui_headerPage;
        public Transform ui_pushPage;
        public Transform ui_tips;
        private int MAX_PUSH_COUNT = 3;

        //head page
        private string mHeaderPage = String.Empty;
        //broadcast page
        private string mBroadcastPage = String.Empty;

        /// <summary>
        /// Unity calls Awake when the component is created, so the layer transforms are resolved
        /// before any page is shown.
        /// </summary>
        void Awake()
        {
            Initialize();
        }


        public void Initialize()
        {
            Init2();
            // Transform.Find looks only under the Global singleton's transform. If no "UICamera"
            // is there, uiCamera keeps its previous value.
            var camera = MgrSingleton<Global>.instance.transform.Find("UICamera");
            if (camera != null)
            {
                this.uiCamera = camera.GetComponent<Camera>();
            }
        }

        /// <summary>
        /// GameObject.Find matches only active objects; if no "uiRoot" is found, reading .transform
        /// throws.
        /// </summary>
        public void Init2()
        {
            uiRoot = GameObject.Find("uiRoot").transform;
            ui_changePage = uiRoot.transform.Find("ui_changePage");
            ui_headerPage = uiRoot.transform.Find("ui_headerPage");
            ui_pushPage = uiRoot.transform.Find("ui_pushPage");
            ui_tips = uiRoot.transform.Find("ui_tips");
        }

        /// <summary>
        /// 注册.
        /// </summary>
        /// <param name="listener">EventListener.</param>
        public void addMsgListener(eUIMessage eMsg, Action<eUIMessage, object[]> listener)
        {
            // The holder is created lazily by the first listener of a message type.
            if (!_msgEvents.ContainsKey(eMsg))
            {
                _msgEvents.Add(eMsg, new EventHolder());
            }

            // Adding the same delegate twice makes it run twice per message.
            _msgEvents[eMsg].onTrigger += listener;
        }

        /// <summary>
        /// 反注册.
        /// </summary>
        /// <param name="listener">EventListener.</param>
        public void removeMsgListener(eUIMessage eMsg, Action<eUIMessage, object[]> listener)
        {
            // Removing from a message that has no holder does nothing. An emptied holder stays in
            // the dictionary, so later sends to that message no longer log.
            if (_msgEvents.ContainsKey(eMsg))
            {
                _msgEvents[eMsg].onTrigger -= listener;
            }
        }

        /// <summary>
        /// Runs listeners synchronously in the order they subscribed, passing the same parameter
        /// array to each.
        /// </summary>
        public void sendMessage(eUIMessage msg, params object[] msgParams)
        {
            EventHolder holder;
            bool bFind = _msgEvents.TryGetValue(msg, out holder);
            if (bFind)
            {
                holder.trigger(msg, msgParams);
            }
            else
            {
                // Reached only for messages that have never had a listener added.
                CustomDebug.DebugLog("UI message not registered -> " + msg.ToString());
            }
        }

        /// <summary>
        /// Applies to every registered page, whether or not it is currently shown.
        /// </summary>
        public void resetAllLangForPages()
        {
            foreach (KeyValuePair<string, BasePage> item in mLoadedPage)
            {
                BasePage BasePage = item.Value;
                if (BasePage != null)
                    BasePage.replaceAllTextWithLang();
            }
        }

        /// <summary>
        /// Tears down every registered page and clears all navigation state, so the UI starts
        /// empty; mBroadcastPage is left as it was.
        /// </summary>
        public void resetAllPages()
        {

            // 这样做的原因是保护mLoadedPage以防出现排队的情况
            Dictionary<string, BasePage> mLoadedPageTemp = new Dictionary<string, BasePage>();
            // Removing from a Dictionary while enumerating it throws InvalidOperationException, so
            // the loop below walks this copy and removes from the original.
            foreach (KeyValuePair<string, BasePage> item in this.mLoadedPage)
            {
                mLoadedPageTemp[item.Key] = item.Value;
                DebugLog("ResetAllPages item:" + item.Key);
            }
            foreach (KeyValuePair<string, BasePage> item in mLoadedPageTemp)
            {
                if (item.Value != null)
                {
                    // The two try blocks are separate so a throw in onExit still lets onDestroy
                    // run. Exceptions are swallowed and only logged.
                    try
                    {
                        Umeng.GA.FinishLevel(item.Value.mPageName);
                        item.Value.UnRegUpdate();
                        item.Value.onPause();
                        item.Value.onExit();
                    }
                    catch (Exception)
                    {
                        DebugLog(item.Value.mPageName + " onExit function is finished");
                    }

                    try
                    {
                        item.Value.onDestroy();
                    }
                    catch (Exception)
                    {
                        DebugLog(item.Value.mPageName + " onDestroy function is finished");
                    }
                    // Entries whose value is null are skipped and stay in the registry.
                    this.mLoadedPage.Remove(item.Key);
                }
            }
            this.mPushedPage.Clear();
            // mCurrentPageName is cleared as well, since its page has been removed.
            this.mCurrentPageName = String.Empty;
            this.mCurrentPushPageName = String.Empty;
            this.mHeaderPage = String.Empty;
            this.mPushPageNameList.Clear();
            this.changePageStack.Clear();
        }

        /// <summary>
        /// 创建页面，不显示
        /// </summary>
        public T CreatePageByPrefab<T>(string pageName, bool bAttachMono = false, bool enable = true) where T : BasePage, new()
        {
            // Uses the page name as the prefab path.
            return this.CreatePageByPrefab<T>(pageName, pageName, bAttachMono, enable);
        }

        /// <summary>
        /// For a name that is already registered, the existing instance is re-initialised and its
        /// prefab reloaded instead of creating a new one. `as T` yields null if that instance is
        /// not a T.
        /// </summary>
        public T CreatePageByPrefab<T>(string pageName, string prefabPath, bool bAttachMono = false, bool enable = true) where T : BasePage, new()
        {
            if (mLoadedPage.ContainsKey(pageName))
            {
                BasePage BasePage = mLoadedPage[pageName];
                BasePage.Init(pageName, bAttachMono);
                BasePage.loadPrefabs(BasePage.mPageName, prefabPath, bAttachMono, enable);
                return BasePage as T;
            }
            else
            {
                T BasePage = new T();
                BasePage.Init(pageName, bAttachMono);
                BasePage.loadPrefabs(BasePage.mPageName, prefabPath, bAttachMono, enable);
                mLoadedPage.Add(pageName, BasePage);
                return BasePage;
            }
        }

        /// <summary>
        /// Registered pages are reused as in the generic overload. Only a new page gets a Lua
        /// script, loaded from "Lua/Pages/{name}_lua"; for example "ShopPage" gives
        /// "Lua/Pages/ShopPage_lua".
        /// </summary>
        public BasePageLua CreatePageByPrefabLua(string prefabName, bool bAttachMono = false)
        {
            if (mLoadedPage.ContainsKey(prefabName))
            {
                BasePage BasePage = mLoadedPage[prefabName];
                BasePage.Init(prefabName, bAttachMono);
                BasePage.loadPrefabs(prefabName, bAttachMono, true);
                return BasePage as BasePageLua;
            }
            else
            {
                BasePageLua BasePage = new BasePageLua();
                BasePage.Init(prefabName, bAttachMono);
                BasePage.loadPrefabs(prefabName, bAttachMono, true);
                mLoadedPage.Add(prefabName, BasePage);
                BasePage.InitLua(string.Format("Lua/Pages/{0}_lua", prefabName));
                return BasePage;
            }
        }

        public BasePage CreatePageByPrefab(string prefabName, bool bAttachMono = false)
        {
            // Add throws if the name is already loaded.
            Type type = Type.GetType(Const.NamespaceStr + prefabName, true);
            BasePage BasePage = (BasePage)Activator.CreateInstance(type);
            BasePage.Init(prefabName, bAttachMono);
            BasePage.loadPrefabs(prefabName, bAttachMono, true);
            mLoadedPage.Add(prefabName, BasePage);

            return BasePage;
        }

        /// <summary>
        /// Reuses a registered page like CreatePageByPrefab&lt;T&gt;; otherwise it creates one by
        /// reflection like the overload above.
        /// </summary>
        public BasePage CreatePagePrefabName(string prefabName, bool bAttachMono = false, bool enable = true)
        {
            if (mLoadedPage.ContainsKey(prefabName))
            {
                BasePage BasePage = mLoadedPage[prefabName];
                BasePage.Init(prefabName, bAttachMono);
                BasePage.loadPrefabs(BasePage.mPageName, bAttachMono, enable);
                return BasePage;
            }
            else
            {
                Type type = Type.GetType(Const.NamespaceStr + prefabName, true);
                BasePage BasePage = (BasePage)Activator.CreateInstance(type);
                BasePage.Init(prefabName, bAttachMono);
                BasePage.loadPrefabs(prefabName, bAttachMono, true);
                mLoadedPage.Add(prefabName, BasePage);

                return BasePage;
            }
        }

        /// <summary>
        /// Returns to the previous change page. The current page is always fully torn down and is
        /// not pushed back onto the history. The restored page gets onBackPage with the name it
        /// replaced, and isInit false skips its onEnter and RegUpdate.
        /// </summary>
        public void BackPage(bool isInit = true)
        {

            string pageName = null;
            if (changePageStack.Count > 0)
            {
                pageName = changePageStack.Pop();
                // Skips history entries equal to the current page. For example, with stack [A, B]
                // (B on top) and current page B, B is popped and logged, then A is taken.
                while (pageName == mCurrentPageName)
                {
                    pageName = changePageStack.Pop();
                    DebugLogError("pageName == mCurrentPageName");
                }
            }

            // With empty history there is nothing to go back to, and the current page stays as it
            // is.
            if (String.IsNullOrEmpty(pageName))
            {
                return;
            }

            string preName = mCurrentPageName;

            if (mLoadedPage.ContainsKey(mCurrentPageName))
            {
                BasePage prePage = mLoadedPage[mCurrentPageName];
                Umeng.GA.FinishLevel(prePage.mPageName);

                prePage.UnRegUpdate();
                prePage.onPause();
                prePage.onExit();
                prePage.onDestroy();
            }

            mCurrentPageName = pageName;
            BasePage curPage = mLoadedPage[pageName];
            // Unity's bool conversion treats a destroyed GameObject as false, so a page whose
            // container was destroyed by onDestroy gets its prefab reloaded here.
            if (!curPage.getContainer())
                curPage.loadPrefabs();

            if (!curPage.getContainer().activeSelf)
            {
                curPage.getContainer().SetActive(true);
            }

            Umeng.GA.StartLevel(pageName);
            // Reparenting also gives the page's canvases the UI camera.
            SetParentToChangePage(curPage.getContainer().transform);

            curPage.onResume();
            curPage.onBackPage(preName);

            if (isInit)
            {
                curPage.onEnter();
                curPage.RegUpdate();
            }

        }

        /// <summary>
        /// Tears down every page named in the back history that still has a container, then empties
        /// the history.
        /// </summary>
        private void ClearChangePageStack()
        {
            foreach (string pageName in changePageStack)
            {
                BasePage curPage = null;
                bool isGot = this.mLoadedPage.TryGetValue(pageName, out curPage);
                // The != null check uses Unity's overloaded comparison, so a page whose container
                // was already destroyed is skipped.
                if (isGot && curPage.getContainer() != null)
                {
                    curPage.UnRegUpdate();
                    curPage.onPause();
                    curPage.onExit();
                    curPage.onDestroy();
                }
            }
            changePageStack.Clear();
        }

        /// <summary>
        /// Switches the change layer to a registered page and returns it, or returns null for an
        /// empty or unregistered name. The page being left goes onto the back history.
        /// </summary>
        private BasePage ChangePageEx(string pageName, bool isRelease = true)
        {
            if (String.IsNullOrEmpty(pageName))
            {
                return null;
            }

            // Only logged; the switch still goes ahead.
            if (mCurrentPageName == pageName)
            {
                DebugLogError("Same name!! Change To Page:" + pageName + " prePage is:" + mCurrentPageName);
            }

            if (!mLoadedPage.ContainsKey(pageName))
            {
                DebugLogErrorFormat("@BasePage--changePage, not found in change page, page name is " + pageName);
                return null;
            }

            // If the target is on top of the history, it is popped, so moving forward to it acts
            // like going back. For example, A→B leaves [A]; changePage(A) pops A and then pushes
            // B, leaving [B].
            if (changePageStack.Count > 0 && (changePageStack.Peek()) == pageName)
            {
                changePageStack.Pop();
            }

            // On the first change mCurrentPageName is empty, so nothing is pushed or torn down.
            if (mLoadedPage.ContainsKey(mCurrentPageName))
            {
                if (pageName == mCurrentPageName)
                {
                    DebugLogErrorFormat("pageName == mCurrentPageName {0}  :", pageName);
                }
                else
                {
                    changePageStack.Push(mCurrentPageName);
                }

                // Going to HomePage discards the whole back history.
                if (pageName == "HomePage")
                {
                    ClearChangePageStack();
                }
                BasePage prePage = mLoadedPage[mCurrentPageName];
                Umeng.GA.FinishLevel(prePage.mPageName);
                prePage.onPause();
                // With isRelease false, the previous page is only paused and hidden: its update
                // stays registered and its container is kept for a later return.
                if (isRelease)
                {
                    prePage.UnRegUpdate();
                    prePage.onExit();
                    prePage.onDestroy();
                }
                else if (prePage.getContainer() != null)
                {
                    prePage.getContainer().SetActive(false);
                }
            }

            DebugLog("Change To Page:" + pageName + " prePage is:" + mCurrentPageName);
            mCurrentPageName = pageName;
            BasePage curPage = mLoadedPage[pageName];
            if (!curPage.getContainer())
                curPage.loadPrefabs();

            if (!curPage.getContainer().activeSelf)
            {
                curPage.getContainer().SetActive(true);
            }

            Umeng.GA.StartLevel(pageName);
            // The new page is entered and resumed before it is reparented under the change layer.
            curPage.onEnter();
            curPage.onResume();
            curPage.RegUpdate();
            SetParentToChangePage(curPage.getContainer().transform);
            return curPage;
        }
        /// <summary>
        /// change page
        /// </summary>
        public void changePage(string pageName, bool isRelease = true, bool isPopAllPage = true)
        {
            if (String.IsNullOrEmpty(pageName))
            {
                return;
            }

            if (isPopAllPage)
            {
                _popAllPage();
            }

            this.ChangePageEx(pageName, isRelease);
            return;
        }

        /// <summary>
        /// The top pushed page handles the back key if it exists; otherwise the current change page
        /// handles it.
        /// </summary>
        internal void OnKeyReturn()
        {
            if (!PushPageOnKeyReturn())
            {
                ChangePageOnKeyReturn();
            }
        }

        bool PushPageOnKeyReturn()
        {
            // Needs the top pushed page to be registered and to still have a live container.
            if (!string.IsNullOrEmpty(mCurrentPushPageName) && mLoadedPage[mCurrentPushPageName].getContainer() != null)
            {
                mLoadedPage[mCurrentPushPageName].OnKeyReturn();
                return true;
            }
            return false;
        }

        bool ChangePageOnKeyReturn()
        {
            if (!string.IsNullOrEmpty(mCurrentPageName) && mLoadedPage[mCurrentPageName].getContainer() != null)
            {
                mLoadedPage[mCurrentPageName].OnKeyReturn();
                return true;
            }
            return false;
        }

        public void SetParentToChangePage(Transform child)
        {
            SetParent(child, this.ui_changePage);
        }

        public void SetParentToPushPage(Transform child)
        {
            SetParent(child, this.ui_pushPage);
        }

        public void SetParentToHeadPage(Transform child)
        {
            SetParent(child, this.ui_headerPage);
        }

        /// <summary>
        /// Attaches a page root to a layer and gives its canvases the UI camera without changing
        /// sort order.
        /// </summary>
        public void SetParent(Transform child, Transform parent)
        {
            common.addToParent(child, parent);
            setCamera(child, uiCamera);
        }

        /// <summary>
        /// Only the direct children of the root are examined; the root itself and deeper
        /// descendants are not. orderInLayer is added only to canvases whose order is below 50:
        /// with offset 50, an order of 10 becomes 60, while 60 stays unchanged. A camera is
        /// assigned only where none is set.
        /// </summary>
        public void setCamera(Transform rootTranForm, Camera cam, int orderInLayer = 0)
        {
            for (int ii = 0; ii < rootTranForm.childCount; ii++)
            {
                Transform childTranForm = rootTranForm.GetChild(ii);
                if (childTranForm != null)
                {
                    Canvas canvasLayer = childTranForm.GetComponent<Canvas>();
                    if (canvasLayer == null)
                    {
                        string sss = string.Format("page:{0} is not contain canvas", rootTranForm.name);
                        DebugLog(sss);
                    }
                    else
                    {
                        if (canvasLayer.sortingOrder < 50)
                        {
                            canvasLayer.sortingOrder += orderInLayer;
                        }

                        if (canvasLayer.worldCamera == null)
                        {
                            canvasLayer.worldCamera = cam;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty names are ignored.
        /// </summary>
        public void popPage(string pageName)
        {
            if (String.IsNullOrEmpty(pageName))
            {
                return;
            }

            _popPage(pageName);
        }

        public void popAllPage()
        {
            _popAllPage();
        }

        /// <summary>
        /// _popPage removes from mPushedPage, so the names are copied before the loop. HashSet
        /// order is unspecified, so pages are not popped in reverse push order.
        /// </summary>
        private void _popAllPage()
        {
            HashSet<string> pageNameList = new HashSet<string>();
            foreach (string pageName in mPushedPage)
            {
                pageNameList.Add(pageName);
            }

            foreach (string pageName in pageNameList)
            {
                _popPage(pageName);
            }


            pageNameList.Clear();
        }

        /// <summary>
        /// Shows or hides every pushed page without lifecycle calls; the pages stay counted as
        /// pushed.
        /// </summary>
        public void ShowAllPushPage(bool isShow)
        {
            HashSet<string> pageNameList = new HashSet<string>();

            BasePage BasePage = null;
            bool isGot = false;
            foreach (string pageName in mPushedPage)
            {
                isGot = mLoadedPage.TryGetValue(pageName, out BasePage);
                if (isGot)
                {
                    BasePage.getContainer().SetActive(isShow);
                }
            }

        }

        /// <summary>
        /// Unregistered names are ignored. After removal, the last remaining name becomes the top:
        /// with list [A, B, C], popping B gives [A, C] with C on top; then popping C makes A the
        /// top.
        /// </summary>
        public void _popPage(string pageName)
        {
            if (!mLoadedPage.ContainsKey(pageName))
            {
                return;
            }

            this.mPushPageNameList.Remove(pageName);
            if (mPushPageNameList.Count > 0)
            {
                mCurrentPushPageName = mPushPageNameList[mPushPageNameList.Count - 1];
            }
            else
            {
                mCurrentPushPageName = String.Empty;
            }


            Umeng.GA.FinishLevel(pageName);
            mLoadedPage[pageName].UnRegUpdate();
            mLoadedPage[pageName].onPause();
            mLoadedPage[pageName].onExit();
            mLoadedPage[pageName].onDestroy();

            mPushedPage.Remove(pageName);
            DebugLogFormat("pop page, page name is " + pageName);
        }

        /// <summary>
        /// The argument goes straight to SetActive, so true shows the header. It has an effect only
        /// while the header is added through AddHeaderPage.
        /// </summary>
        public void ShowHeaderPage(bool isHide)
        {
            string pageName = "HeaderPage";
            if (!mLoadedPage.ContainsKey(pageName))
            {
                return;
            }

            if (mHeaderPage == pageName)
            {
                GameObject Goj = mLoadedPage[pageName].getContainer();
                if (Goj != null)
                {
                    Goj.SetActive(isHide);
                }
            }
        }

        /// <summary>
        /// Uses activeInHierarchy, so the result is false when the header or any of its parents is
        /// inactive.
        /// </summary>
        public bool HeaderPageShown()
        {
            string pageName = "HeaderPage";
            if (!mLoadedPage.ContainsKey(pageName))
            {
                return false;
            }

            if (mHeaderPage == pageName)
            {
                GameObject Goj = mLoadedPage[pageName].getContainer();
                if (Goj != null && Goj.activeInHierarchy)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Clearing mHeaderPage lets AddHeaderPage enter the header again later.
        /// </summary>
        public void _popHeaderPage()
        {
            string pageName = "HeaderPage";
            if (!mLoadedPage.ContainsKey(pageName))
            {
                return;
            }

            if (mHeaderPage == pageName)
            {
                Umeng.GA.FinishLevel(pageName);
                mLoadedPage[pageName].UnRegUpdate();
                mLoadedPage[pageName].onPause();
                mLoadedPage[pageName].onExit();
                mLoadedPage[pageName].onDestroy();
                mHeaderPage = string.Empty;
            }

        }

        /// <summary>
        /// Works like _popHeaderPage for the page named "BroadcastPage", gated by mBroadcastPage.
        /// </summary>
        public void _popBroadcastPage()
        {
            string pageName = "BroadcastPage";
            if (!mLoadedPage.ContainsKey(pageName))
            {
                return;
            }

            if (mBroadcastPage == pageName)
            {
                Umeng.GA.FinishLevel(pageName);
                mLoadedPage[pageName].UnRegUpdate();
                mLoadedPage[pageName].onPause();
                mLoadedPage[pageName].onExit();
                mLoadedPage[pageName].onDestroy();
                mBroadcastPage = string.Empty;
            }

        }

        /// <summary>
        /// Shows a registered page on the push layer above the current top one and returns it, or
        /// returns null for an empty name or an unregistered page.
        /// </summary>
        public BasePage pushPage(string pageName)
        {
            if (String.IsNullOrEmpty(pageName))
            {
                return null;
            }

            int orderLayer = 0;
            if (!string.IsNullOrEmpty(mCurrentPushPageName))
            {
                if (!this.mLoadedPage.ContainsKey(mCurrentPushPageName))
                {
                    DebugLogWarningFormat("---mLoadedPage not contain key :mCurrentPushPageName :{0} ", mCurrentPushPageName);
                }
                else
                {
                    DebugLogWarningFormat("---mLoadedPage not contain key :mCurrentPushPageName :{0}   mOrderLayer:{1}", mCurrentPushPageName, mLoadedPage[mCurrentPushPageName].mOrderLayer);
                    // Each new overlay sits 50 above the top page's mOrderLayer; for example, 0
                    // gives 50.
                    orderLayer = mLoadedPage[mCurrentPushPageName].mOrderLayer + 50;
                    DebugLogFormat("**********[mCurrentPushPageName: {0}] - [Page Layer: {1}]", mCurrentPushPageName, mLoadedPage[mCurrentPushPageName].mOrderLayer);
                }
            }
            else
            {
                DebugLog("--- mCurrentPushPageName null ");
            }

            // LoadingPage never becomes the top push page and never enters the push list, so later
            // pushes and back-key routing ignore it, though it is still tracked in mPushedPage.
            if (pageName != "LoadingPage")
            {
                mCurrentPushPageName = pageName;
                if (!mPushPageNameList.Contains(pageName))
                    mPushPageNameList.Add(pageName);
            }

            // A page that is already pushed is only re-activated and moved one sibling later, so
            // it draws over the next sibling. It gets no lifecycle calls and no new sort order.
            if (mPushedPage.Contains(pageName))
            {
                DebugLogFormat("BasePage pushPage, already has the push page in set, pagename is " + pageName);
                mLoadedPage[pageName].getContainer().SetActive(true);
                mLoadedPage[pageName].getContainer().transform.SetSiblingIndex(mLoadedPage[pageName].getContainer().transform.GetSiblingIndex() + 1);
                BasePage page = mLoadedPage[pageName];
                return page;
            }
            else
            {

                DebugLogFormat("pagename is not contained: {0}", pageName);
                if (mLoadedPage.ContainsKey(pageName))
                {
                    DebugLogFormat("--mLoadedPage.ContainsKey " + pageName);
                    // The container is reloaded if it was destroyed; if reloading still yields
                    // none, the push is abandoned.
                    if (!mLoadedPage[pageName].getContainer())
                    {
                        mLoadedPage[pageName].loadPrefabs();
                        if (!mLoadedPage[pageName].getContainer())
                        {
                            DebugLogError("-- loadPrefabs  Error   pageName:"+pageName);
                            return null;
                        }
                    }
                    if (!mLoadedPage[pageName].getContainer().activeSelf)
                    {
                        mLoadedPage[pageName].getContainer().SetActive(true);
                    }
                    Umeng.GA.StartLevel(pageName);
                    // Parents the page directly instead of calling SetParentToPushPage so the
                    // computed order offset can be passed to setCamera.
                    common.addToParent(mLoadedPage[pageName].getContainer().transform, ui_pushPage);
                    setCamera(mLoadedPage[pageName].getContainer().transform, uiCamera, orderLayer);
                    // The children's order layer is updated only for overlays stacked above
                    // another push page.
                    if (orderLayer > 0)
                    {
                        mLoadedPage[pageName].SetChildOrderLayer(orderLayer);
                    }
                    DebugLogFormat("**********[mLoadedPage: {0}] - [Page Layer: {1}]", pageName, mLoadedPage[pageName].mOrderLayer);
                    mLoadedPage[pageName].onEnter();
                    mLoadedPage[pageName].onResume();
                    mLoadedPage[pageName].RegUpdate();
                    mPushedPage.Add(pageName);
                    return mLoadedPage[pageName];
                }
                else
                {
                    DebugLogErrorFormat("not mLoadedPage.ContainsKey " + pageName);
                }
                return null;
            }
        }

        /// <summary>
        /// Adds the header once; later calls return the same page without entering it again.
        /// </summary>
        public BasePage AddHeaderPage()
        {
            string pageName = "HeaderPage";

            if (mHeaderPage == pageName)
            {
                DebugLogFormat("BasePage addHeaderPage, already has the push page in set, pagename is " + pageName);
                return mLoadedPage[pageName];
            }
            if (mLoadedPage.ContainsKey(pageName))
            {
                if (!mLoadedPage[pageName].getContainer())
                {
                    mLoadedPage[pageName].loadPrefabs(pageName, false, true);
                }
                if (!mLoadedPage[pageName].getContainer().activeSelf)
                {
                    mLoadedPage[pageName].getContainer().SetActive(true);
                }
                Umeng.GA.StartLevel(pageName);
                mLoadedPage[pageName].onEnter();
                mLoadedPage[pageName].onResume();
                mLoadedPage[pageName].RegUpdate();
                mLoadedPage[pageName].getContainer().SetActive(true);
                SetParentToHeadPage(mLoadedPage[pageName].getContainer().transform);
                mHeaderPage = pageName;
                return mLoadedPage[pageName];
            }
            else
            {
                DebugLogErrorFormat("BasePage addHeaderPage,  not " + pageName);
            }
            return null;
        }


        /// <summary>
        /// Broadcasts UMSG_PAGE_REFRESH with parameters [pageName, extraParam] to every listener of
        /// that message, so listeners must check the name themselves.
        /// </summary>
        public void refreshPage(string pageName, string extraParam = "")
        {
            sendMessage(eUIMessage.UMSG_PAGE_REFRESH, pageName, extraParam);
        }


        /// <summary>
        /// 创建通用提示页面
        /// </summary>
        /// <param name="type">PromptType的类型</param>
        /// <param name="title">提示标题</param>
        /// <param name="message">提示信息</param>
        /// <param name="timeInterval">自动倒计时时间</param>
        /// <param name="confimBtnTxt">确定按钮的信息</param>
        /// <param name="cancelBtnTxt">取消按钮的信息</param>
        /// <param name="haveTwoButton">true:两个按钮， false：一个按钮</param>
        /// <param name="automaticAction">自动触发的事件</param>
        /// <param name="confirmAction">确认按钮的触发事件</param>
        /// <param name="cancelAction">取消按钮的触发事件</param>
        /// <param name="closeAction">页面关闭事件</param>
        public void PushGeneralPromptPage(PromptType type, string title, string message, float timeInterval = 0, string confimBtnTxt = "@confirm", string cancelBtnTxt = "@cancel", bool haveTwoButton = false, System.Action automaticAction = null, System.Action confirmAction = null, System.Action cancelAction = null, System.Action closeAction = null)
        {
            // A leading "@" marks a language key to be looked up. Length above 1 means a lone "@"
            // is kept as literal text.
            if (title.Length > 1 && title.Substring(0, 1) == "@")
            {
                title = LanguageController.GetString(title);
            }
            else if (string.IsNullOrEmpty(title))
            {
                title = string.Empty;
            }

            if (message.Length > 1 && message.Substring(0, 1) == "@")
            {
                message = LanguageController.GetString(message);
            }

            if (confimBtnTxt.Length > 1 && confimBtnTxt.Substring(0, 1) == "@")
            {
                confimBtnTxt = LanguageController.GetString(confimBtnTxt);
            }
            else if (string.IsNullOrEmpty(confimBtnTxt))
            {
                // Empty button labels fall back to the localised default keys.
                confimBtnTxt = LanguageController.GetString("@confirm");
            }

            if (cancelBtnTxt.Length > 1 && cancelBtnTxt.Substring(0, 1) == "@")
            {
                cancelBtnTxt = LanguageController.GetString(cancelBtnTxt);
            }
            else if (string.IsNullOrEmpty(cancelBtnTxt))
            {
                cancelBtnTxt = LanguageController.GetString("@cancel");
            }

            // One PromptPage instance is reused. Its message is set before the push so the content
            // is ready when it is shown; if it is already pushed, the push only re-activates it
            // with the new content.
            PromptPage popPromptPage = GetPage("PromptPage") as PromptPage;
            if (popPromptPage == null)
            {
                popPromptPage = CreatePageByPrefab<PromptPage>("PromptPage");
            }

            popPromptPage.SetMessage(type, title, message, timeInterval, confimBtnTxt, cancelBtnTxt, haveTwoButton, automaticAction, confirmAction, cancelAction, closeAction);
            pushPage("PromptPage");
        }

        /// <summary>
        /// Returns null when no page is registered under the name.
        /// </summary>
        public BasePage GetPage(string pageName)
        {
            if (mLoadedPage.ContainsKey(pageName))
            {
                return mLoadedPage[pageName];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Always goes through CreatePageByPrefab, which for an existing LoadingPage re-initialises
        /// it and reloads its prefab before pushing. A timeout of 0 or less disables the automatic
        /// timeout.
        /// </summary>
        public void PushLoadingPage(float timeOutTime = 30)
        {
            DebugLog("Push LoadIng Page");
            loadingPage = (LoadingPage)CreatePageByPrefab<LoadingPage>("LoadingPage");
            isInLoadingPage = true;
            pushPage("LoadingPage");

            if (timeOutTime > 0)
            {
                loadingPage.SetTimeOut(timeOutTime);
            }
        }

        public void PopLoadingPage()
        {
            DebugLog("Pop LoadIng Page");
            popPage("LoadingPage");
            isInLoadingPage = false;
        }

        /// <summary>
        /// Delivers an event directly to one named page; names that are not registered are ignored
        /// silently.
        /// </summary>
        public void sendPageMessage(string pageName, string msgID, params object[] msgParams)
        {
            BasePage pageLogic = null;
            bool bFind = mLoadedPage.TryGetValue(pageName, out pageLogic);
            if (bFind)
            {
                pageLogic.TrigPageEvent(msgID, msgParams);
            }
        }

        public void RemovePageFormLoadedPage(string pageName)
        {
            DebugLog("C#--------------------RemovePageFormLoadedPage ");
        }
    }

}
