/*
 * Wraps one UI prefab instance and gives derived pages a shared lifecycle. Loading creates or
 * adopts a GameObject, wires every child Button to onClick by the button's object name, localizes
 * '@' texts, builds a name-to-node search map, and only then calls onInit. A click goes from
 * onClick to the virtual onFunction, which by default runs a cooldown-guarded callback registered
 * under that name, and then plays a sound chosen from the name. Page events, coroutines, per-frame
 * updates and packet or UI message listeners go through the container, a coroutine agent component
 * on it, or singleton managers, so most of them need the container loaded first.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class BasePage
    {
        /// <summary>
        /// Holds one click callback with its throttle state, so rapid repeated clicks on the same
        /// tag are ignored.
        /// </summary>
        public class ClickActionData
        {
            public System.Action clickAction;
            /// <summary>
            /// Starts at -5 so a first click at any Time.time of 0 or more passes whenever
            /// coolDownTime is below 5; with coolDownTime 5, a click at Time.time 0 gives 0 - (-5)
            /// = 5, which is not greater than 5, so it is refused.
            /// </summary>
            public float lastClickTime = -5;
            public float coolDownTime;
            public ClickActionData(System.Action _clickAction, float _coolDownTime)
            {
                clickAction = _clickAction;
                coolDownTime = _coolDownTime;
            }
        }

        public delegate void PageEventAction(params object[] msgParams);
        /// <summary>
        /// Filled from the container's hierarchy at load time; getVarNode, getVar and
        /// SetChildOrderLayer read it, and it is cleared on destroy.
        /// </summary>
        protected Dictionary<string, GameObject> mSearchMap = new Dictionary<string, GameObject>();

        private Dictionary<string, string> mPreviousString = new Dictionary<string, string>();
        private Dictionary<string, string> textHash = new Dictionary<string, string>();
        private Dictionary<string, ClickActionData> onClickMap = new Dictionary<string, ClickActionData>();
        private Dictionary<string, PageEventAction> pageEventMap = new Dictionary<string, PageEventAction>();

        public string mPageName;
        public string mPagePath;
        public int mID;
        protected GameObject mContainer;
        public int mOrderLayer;

        protected GameObject mPrefab;
        protected bool mIsLoaded = false;

        private PageCRAgent _crAgent;

        public BasePage() { }
        /// <summary>
        /// Loads at once. The onInit inside loadPrefabs therefore runs before any derived
        /// constructor body, so fields a subclass sets in its constructor are not yet assigned
        /// there.
        /// </summary>
        public BasePage(string prefab)
        {
            loadPrefabs(prefab);
        }

        public GameObject getContainer()
        {
            return mContainer;
        }

        /// <summary>
        /// Only stores the name and update flag; the parameterless loadPrefabs reads both, so call
        /// this first.
        /// </summary>
        public void Init(string pageName, bool _bAttachUpdate)
        {
            mPageName = pageName;
            bAttachUpdate = _bAttachUpdate;
        }

        /// <summary>
        /// A duplicate tag keeps the first callback and only logs. The default cooldown is 2
        /// seconds.
        /// </summary>
        public void RegClickEvent(string tag, System.Action funcCallback, float coolDownTime = 2f)
        {
            if (!onClickMap.ContainsKey(tag))
            {
                onClickMap.Add(tag, new ClickActionData(funcCallback, coolDownTime));
            }
            else
            {
                CustomDebug.DebugLogFormat("{0}RegClickEvent  Event {1} already exist !", mPageName, tag);
            }
        }

        public void UnRegClickEvent(string tag)
        {
            if (onClickMap.ContainsKey(tag))
            {
                onClickMap.Remove(tag);
            }
            else
            {
                CustomDebug.DebugLogFormat("UnRegClickEvent not find{0}", tag);
            }
        }

        public void UnRegClickAllEvent()
        {
            onClickMap.Clear();
        }

        /// <summary> 获取事件 </summary>
        private System.Action GetClickEvent(string tag)
        {
            // Returns null when the tag has no entry.
            ClickActionData clickActionData = null;
            bool getCallback = onClickMap.TryGetValue(tag, out clickActionData);
            return !getCallback ? null : clickActionData.clickAction;
        }

        private void TrigClickEvent(string tag)
        {
            ClickActionData clickActionData = null;
            var getCallback = onClickMap.TryGetValue(tag, out clickActionData);
            if (getCallback)
            {
                // The gap must be strictly greater than the cooldown. With a cooldown of 2: a
                // click at 10.0 runs and stores 10.0, a click at 11.5 is refused, a click at 12.0
                // is also refused, and one at 12.1 runs. A refused click does not move
                // lastClickTime.
                if (Time.time - clickActionData.lastClickTime > clickActionData.coolDownTime)
                {
                    clickActionData.lastClickTime = Time.time;
                    clickActionData.clickAction();
                }
                else
                {
                    CustomDebug.DebugLog("Click Too Fast ! can not excuse it !");
                }
            }
        }

        /// <summary>
        /// Default routing for button clicks. An override that does not call the base skips the
        /// registered click callbacks.
        /// </summary>
        public virtual void onFunction(string name)
        {
            TrigClickEvent(name);
        }

        /// <summary>
        /// A duplicate tag keeps the first handler and only logs.
        /// </summary>
        public void RegPageEvent(string tag, PageEventAction funcCallback)
        {
            if (!pageEventMap.ContainsKey(tag))
            {
                pageEventMap.Add(tag, funcCallback);
            }
            else
            {
                CustomDebug.DebugLogFormat("重复注册 page Event{0}", tag);
            }
        }

        public void UnRegPageEvent(string tag, PageEventAction funcCallback = null)
        {
            if (pageEventMap.ContainsKey(tag))
            {
                pageEventMap.Remove(tag);
            }
            else
            {
                CustomDebug.DebugLogFormat("UnRegPageEvent not find{0}", tag);
            }
        }

        public void UnRegPageAllEvent()
        {
            pageEventMap.Clear();
        }

        /// <summary>
        /// Events are dropped silently while the page has no container, either before loading or
        /// after onDestroy.
        /// </summary>
        public void TrigPageEvent(string tag, params object[] msgParams)
        {
            if (getContainer() == null)
            {
                return;
            }

            PageEventAction funcCallback = null;
            bool hasFunc = pageEventMap.TryGetValue(tag, out funcCallback);
            if (hasFunc)
            {
                funcCallback(msgParams);
            }
        }

        /// <summary>
        /// Adds to each renderer's current sortingOrder instead of setting it, so repeated calls
        /// add up: a renderer at 3 goes to 13 with order 10 and to 23 on a second call. mOrderLayer
        /// keeps only the latest order. Search-map nodes without a Renderer are skipped.
        /// </summary>
        public void SetChildOrderLayer(int order)
        {
            this.mOrderLayer = order;
            foreach (var child in this.mSearchMap.Values)
            {
                Renderer childRenderer = child.GetComponent<Renderer>();
                if (childRenderer != null)
                {
                    childRenderer.sortingOrder += order;
                }
            }
        }

        /// <summary>
        /// When bAttachMono is false, the page is returned untouched and not loaded. When the page
        /// already has a container, loadPrefabs returns at once.
        /// </summary>
        public BasePage addMono(BasePage page, bool bAttachMono)
        {
            if (bAttachMono)
            {
                // The flag is passed on, so the page's bAttachUpdate ends up equal to bAttachMono.
                page.loadPrefabs(page.mPageName, bAttachMono);
            }
            return page;
        }

        public bool bAttachUpdate { get; set; }

        public virtual void loadPrefabs()
        {
            // Uses the name and flag stored by Init, with the name serving as the resource path
            // too.
            loadPrefabs(mPageName, bAttachUpdate, true);
        }

        public virtual void loadPrefabs(string prefabName, bool bAttachMono = false, bool bEnable = true)
        {

            loadPrefabs(prefabName, prefabName, bAttachMono, bEnable);
        }

        public virtual void loadPrefabs(string prefabName, string prefabPath, bool bAttachMono = false, bool bEnable = true)
        {
            // A loaded page is never re-instantiated, so repeated calls have no effect until
            // onDestroy clears mContainer.
            if (mContainer != null) return;
            // An empty name keeps the current mPageName, but the path is always overwritten.
            if (!string.IsNullOrEmpty(prefabName))
            {
                mPageName = prefabName;
            }
            mPagePath = prefabPath;
            // The loaded prefab asset is cached, so after onDestroy a reload instantiates again
            // without another resource lookup.
            if (mPrefab == null)
            {
                mPrefab = DRAROVOResourceManager.loadResource<GameObject>(prefabPath);
                if (mPrefab == null)
                {
                    CustomDebug.DebugLog("Can't Find Prefab:" + prefabPath);
                    return;
                }
            }

            mContainer = GameObject.Instantiate(mPrefab) as GameObject;
            // SetActive is called only when the state differs from the one requested.
            if (mContainer.activeSelf != bEnable)
            {
                mContainer.SetActive(bEnable);
            }

            // 自动绑定按钮事件
            var buttons = mContainer.transform.GetComponentsInChildren<Button>(true);
            // Passing true to GetComponentsInChildren includes inactive buttons. Each closure
            // captures its own buttonName local, so each button reports its own name. Buttons with
            // the same object name fire the same tag.
            for (int i = 0; i < buttons.Length; ++i)
            {
                var bn = buttons[i];
                string buttonName = bn.gameObject.name;
                bn.onClick.AddListener(() => { onClick(buttonName); });
            }
            // Localization, the update flag and the search map are all prepared before onInit, so
            // overrides of onInit can use getVar and see translated text.
            replaceAllTextWithLang();
            bAttachUpdate = bAttachMono;

            mSearchMap.Clear();
            common.createSearchMap(mContainer.transform, ref mSearchMap);
            onInit();
        }

        /// <summary>
        /// Adopts an existing pooled transform as the container instead of instantiating one.
        /// Unlike loadPrefabs, it does not return early when a container is already set, and it
        /// does not clear the search map.
        /// </summary>
        public virtual void LoadPrefabsByPool(string prefabName, Transform prefab, bool bAttachMono = false, bool bEnable = true)
        {
            if (!string.IsNullOrEmpty(prefabName))
            {
                mPageName = prefabName;
            }
            if (!mPrefab)
            {
                // mPrefab and mContainer point to the same object here, so the activation below
                // applies to the container itself.
                mPrefab = prefab.gameObject;
                if (mPrefab == null)
                {
                    CustomDebug.DebugLog("Can't Find Prefab:" + prefabName);
                    return;
                }
            }
            if (mPrefab.activeSelf != bEnable)
            {
                mPrefab.SetActive(bEnable);
            }
            mContainer = prefab.gameObject;

            // 自动绑定按钮事件
            var buttons = mContainer.transform.GetComponentsInChildren<Button>(true);
            for (int i = 0; i < buttons.Length; ++i)
            {
                var bn = buttons[i];
                string buttonName = bn.gameObject.name;
                bn.onClick.AddListener(() => { onClick(buttonName); });
            }
            replaceAllTextWithLang();
            bAttachUpdate = bAttachMono;

            common.createSearchMap(mContainer.transform, ref mSearchMap);
            onInit();
        }

        public static void LanguageTextReplace(GameObject go)
        {
            Text[] texts = go.transform.GetComponentsInChildren<Text>(true);
            for (int i = 0; i < texts.Length; i++)
            {
                // Only texts longer than one character that start with '@' are replaced, and the
                // full text with its '@' is passed as the key; a lone "@" or text without the
                // prefix stays as it is.
                if (texts[i].text.Length > 1 && texts[i].text[0] == '@')
                {
                    texts[i].text = LanguageController.GetString(texts[i].text);
                }
            }
        }

        public void replaceAllTextWithLang()
        {
            if (mContainer != null)
                LanguageTextReplace(mContainer);

        }

        /// <summary>
        /// Called once at the end of each successful load, after the buttons, texts and search map
        /// are ready.
        /// </summary>
        public virtual void onInit()
        {
        }

        public virtual void onResume()
        {
        }

        public virtual void onBackPage(string prePageName)
        {
        }

        public virtual void onPause()
        {
        }

        public virtual void onEnter()
        {
        }

        public virtual void handleParameters(string[] para)
        {
        }

        public virtual void onExecute()
        {
        }

        public virtual void onFixedUpdate()
        {
        }

        /// <summary>
        /// Only hides the container; the instance, its listeners and the search map stay in place
        /// for reuse until onDestroy.
        /// </summary>
        public virtual void onExit()
        {
            if (getContainer() != null)
            {
                getContainer().SetActive(false);
            }
        }

        /// <summary>
        /// Reuses an agent component already on the container, or adds one, so that coroutines run
        /// on the page's GameObject.
        /// </summary>
        private void _prepareCRAgent()
        {
            if (_crAgent == null)
            {
                _crAgent = mContainer.GetComponent<PageCRAgent>();
                if (_crAgent == null)
                {
                    _crAgent = mContainer.AddComponent<PageCRAgent>();
                }
            }
        }

        /// <summary>
        /// When the container is inactive in the hierarchy, nothing starts and null is returned, so
        /// callers must handle a null Coroutine.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (mContainer.activeInHierarchy)
            {
                _prepareCRAgent();
                return _crAgent.StartCoroutine(routine);
            }
            return null;
        }

        public void StartCoroutine(string routineName)
        {
            if (mContainer.activeInHierarchy)
            {
                _prepareCRAgent();
                _crAgent.StartCoroutine(routineName);
            }
        }

        /// <summary>
        /// Each stop call does nothing if the container is missing or inactive, or if no coroutine
        /// has ever been started. Unity already stops coroutines on a GameObject when it is
        /// deactivated.
        /// </summary>
        public void StopCoroutine(IEnumerator routine)
        {
            if (mContainer != null && mContainer.activeInHierarchy && _crAgent != null)
            {
                _crAgent.StopCoroutine(routine);
            }
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (mContainer != null && mContainer.activeInHierarchy && _crAgent != null && routine != null)
            {
                _crAgent.StopCoroutine(routine);
            }
        }

        public void StopCoroutine(string routineName)
        {
            if (mContainer != null)
            {
                if (mContainer.activeInHierarchy && _crAgent != null)
                {
                    _crAgent.StopCoroutine(routineName);
                }
            }
        }

        public void StopAllCoroutines()
        {
            if (mContainer != null)
            {
                if (mContainer.activeInHierarchy && _crAgent != null)
                {
                    _crAgent.StopAllCoroutines();
                }
            }
        }

        public virtual void setParent(Transform parent)
        {
            common.addToParent(mContainer.transform, parent);
        }

        /// <summary>
        /// onFunction runs before the sound, and the sound plays even when the click cooldown
        /// refused the callback.
        /// </summary>
        protected void onClick(string senderName)
        {
            onFunction(senderName);

            #region 按钮音效
            // Any button whose name contains "onClose" gets the close sound.
            if (senderName == "onClose" || senderName.Contains("onClose"))
            {
                AudioController.Instance.SoundPlay("closePopupPage", 0.8f, false);
            }
            else if (senderName == "onAdd100" || senderName == "onAdd500" || senderName == "onAdd1000" || senderName == "onMax")
            {
                // The bet buttons play a coin sound in single-player matches and a chip sound in
                // the two tournament types; in any other match type they play no sound.
                if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
                {
                    AudioController.Instance.SoundPlay("coinsBet", 0.8f, false);
                }
                else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    AudioController.Instance.SoundPlay("chipsBet", 0.8f, false);
                }
            }
            else
            {
                AudioController.Instance.SoundPlay("globalButton", 0.8f, false);
            }
            #endregion
        }

        /// <summary>
        /// Base behavior opens a confirmation prompt whose confirm action is Global.QuitApp, and
        /// returns true. Derived pages override this to handle the back key another way.
        /// </summary>
        public virtual bool OnKeyReturn()
        {
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@quitApp", 0, "@confirm", "@cancel", true, null, MgrSingleton<Global>.instance.QuitApp);
            return true;
        }

        /// <summary>
        /// Registration depends on bAttachUpdate at call time. Changing the flag between RegUpdate
        /// and UnRegUpdate can leave onExecute registered or skip a needed registration.
        /// </summary>
        public virtual void RegUpdate()
        {
            if (bAttachUpdate)
            {
                MgrSingleton<PageMonoMgr>.instance.RegUpdate(onExecute);
            }
        }

        public virtual void UnRegUpdate()
        {
            if (bAttachUpdate)
            {
                MgrSingleton<PageMonoMgr>.instance.UnRegUpdate(onExecute);
            }
        }

        /// <summary>
        /// Destroys the instance and resets the page's load state, so the next loadPrefabs call
        /// creates a fresh container from the cached prefab. Nothing happens when no container
        /// exists.
        /// </summary>
        public virtual void onDestroy()
        {
            if (mContainer != null)
            {
                UnityEngine.Object.Destroy(mContainer);
                mContainer = null;
                mIsLoaded = false;
                mSearchMap.Clear();
            }
        }

        public virtual GameObject getVarNode(string name)
        {
            if (mSearchMap.ContainsKey(name))
            {
                return mSearchMap[name];
            }

            return null;
        }

        /// <summary>
        /// Returns null when the node is missing or has no component of type T.
        /// </summary>
        public virtual T getVar<T>(string name) where T : MonoBehaviour
        {
            GameObject node = getVarNode(name);
            if (node)
            {
                T t = node.GetComponent<T>();
                return t;
            }
            return null;
        }

        /// <summary>
        /// Forwards to the WebSocket worker. Pages that register a listener are expected to remove
        /// it with removePacketHandler when they no longer need it.
        /// </summary>
        public virtual void registerPacketHandler(string opcode, System.Action<string, byte[]> listener)
        {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(opcode, listener);
        }

        public virtual void removePacketHandler(string opcode, System.Action<string, byte[]> listener)
        {
            MgrSingleton<WebSocketWorker>.instance.removeProtListener(opcode, listener);
        }

        /// <summary>
        /// Forwards to the page manager's message listeners for the given UI message.
        /// </summary>
        public virtual void registerMessageHandler(eUIMessage msg, System.Action<eUIMessage, object[]> listener)
        {
            MgrSingleton<PageManager>.instance.addMsgListener(msg, listener);
        }

        public virtual void removeMessageHandler(eUIMessage msg, System.Action<eUIMessage, object[]> listener)
        {
            MgrSingleton<PageManager>.instance.removeMsgListener(msg, listener);
        }

        public virtual void onReceivePacket(string opcode, byte[] buf)
        {
        }

        public virtual void onLateUpdate()
        {
        }

        public virtual void OnMessage(string msgID, object[] msgParams)
        {
        }
    }
}
