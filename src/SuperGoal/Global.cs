/*
 * Runs the app's startup chain. Awake finds scene objects, Start sets up the language and waits
 * for LuaMgr to call InitMgrs, and InitMgrs reads Android platform data, initializes the core
 * managers and starts PlayStartMovie. After the optional first-launch movie, that coroutine starts
 * Umeng and calls GetServerAddress. The address response sets the server endpoints, then
 * _requestVersionInfo asks for upgrade info, and its response either opens GoUpdatePage or calls
 * Begin, which sets up networking, managers and the resource checker. Each HTTP failure shows a
 * prompt whose retry reruns the failed step. Every frame, Update also spawns click effects and
 * forwards the back key.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using DRAROVO.GoalOn.Frontend.Protocol;
using System;
using Umeng;
using System.Collections.Generic;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 游戏入口
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class Global : MgrSingleton<Global>
    {

        #region 字段
        /// <summary>
        /// These are the managers resetAll resets, keyed by type. Adding a second manager of the
        /// same type throws.
        /// </summary>
        private Dictionary<Type, IManagerBase> _allManagers = new Dictionary<Type, IManagerBase>();
        private static ResChecker _resChecker;   // 资源更新组件
        /// <summary>
        /// Counts GetServerAddress calls, including retries started from the error prompt. InitMgrs
        /// sets it back to zero.
        /// </summary>
        private int postCount = 0;

        GameObject _global;                 // 根物体
        GameObject _managerContainer;       // 管理器容器
        public GameObject globalBG;       //全局唯一背景

        //点击特效
        GameObject clickEffect = null;
        Transform clickEffectParent = null;
        GameObject waitingContent = null;

        /// <summary>
        /// This stays empty until InitMgrs builds it from Const.OnLineHttpAddress. GetServerAddress
        /// posts to it, so it must not run before InitMgrs.
        /// </summary>
        string url = string.Empty;                                                                      //检查版本号主接口URL
        /// <summary>
        /// This is the HTTP base that _requestVersionInfo uses. It is replaced by the server's
        /// HttpServerAddress entry, or by Const.DevHttpAddress when the address lookup returns no
        /// entries.
        /// </summary>
        string httpServerAddress = "http://prod-stats.example";                                                              //HttpServer地址
        /// <summary>
        /// Both this and updateType are copied from the upgrade response just before GoUpdatePage
        /// opens.
        /// </summary>
        public string updateApkAddress = string.Empty;															//强制更新版本下载地址
        public long updateType = 1;                                                              //强制更新版本类型

        public Transform ClickEffectParent { get { return clickEffectParent; } }
        public GameObject effect;
        //init data
        Vector3 position;
        /// <summary>
        /// Update overwrites these on every tap or click, so they only hold the most recent input.
        /// </summary>
        Vector3 positionInWorld;
        /// <summary>
        /// 资源更新组件
        /// </summary>
        public static ResChecker ResChecker
        {
            get { return _resChecker; }
        }
        public bool IsNetHandled = false;//是否处理网络相关流程
        #endregion 

        #region Mono回调
        /// <summary>
        /// Awake is called when the script instance is being loaded.
        /// </summary>
        void Awake()
        {
            CustomDebug.Init();
            System.Net.ServicePointManager.DefaultConnectionLimit = 1000;
            // InitMgrs assigns the instance again later. Setting it here makes it available before
            // Start runs.
            _instance = this;
            // GameObject.Find does not return inactive or missing objects. ClickEffectPerent must
            // be active in the scene or .transform throws here. waitingContent must also be found,
            // because the upgrade callback deactivates it.
            clickEffectParent = GameObject.Find("ClickEffectPerent").transform;//点击特效全局挂载点
            waitingContent = GameObject.Find("waitingContent");
        }

        private void initPlatFormArgs()
        {
            // Calls a Java method on the current Android activity. The result becomes the channel
            // ID sent to Umeng and placed in both version requests.
            Const.ChannelID = UnityActivity.current.Call<string>("getChannelID");//从SDK获取渠道ID
            CustomDebug.DebugLogFormat(" initPlatFormArgs  ChannelID{0}", Const.ChannelID);
        }

        //检查是否为模拟器
        private void CheckSimulator()
        {
            Const.SimulatorCheckResult = string.Empty;
            Const.SimulatorCheckResult = UnityActivity.current.Call<string>("GetDetectInfo");
            CustomDebug.DebugLogFormat("Simulator Check Result: {0}", Const.SimulatorCheckResult);
        }
        //执行的第二个
        void Start()
        {
            MgrSingleton<LanguageController>.instance.Init();
            // InitMgrs runs only as the callback of the Lua pre-fix download. If that callback
            // never fires, none of the later startup steps run.
            MgrSingleton<LuaMgr>.instance.downloadPreBugFix(InitMgrs);
        }

        private void InitMgrs()
        {
            initPlatFormArgs();//初始化平台参数
            CheckSimulator();//检查是否是模拟器
            DeviceInfo.GetDeviceUDID();

            postCount = 0;
            Global._instance = this;                                                    // 引用前台的Global实例
            _global = gameObject;

            // PageManager is initialized here, and _initPrereqManagers initializes it again inside
            // Begin.
            MgrSingleton<PageManager>.instance.Initialize();  // 页面管理器初始化
            MgrSingleton<PageMonoMgr>.instance.Init();
            MgrSingleton<EventMgr>.instance.Init();
            MgrSingleton<DRAROVOResourceManager>.instance.Init();
            MgrSingleton<ImageDownloadMgrEx>.instance.Init();
            MgrSingleton<PlatformManager>.instance.Init();
            // StartCoroutine on the next line runs the coroutine at once up to its first yield.
            // Building url first ensures it is set before GetServerAddress can use it.
            url = string.Format(@"{0}:8085/version/environments/version", Const.OnLineHttpAddress);
            StartCoroutine(PlayStartMovie());

            CustomDebug.DebugLogFormat("---------persistentDataPath:{0}", Application.persistentDataPath);
            CustomDebug.DebugLogFormat("---------streamingAssetsPath:{0}", Application.streamingAssetsPath);
            CustomDebug.DebugLogFormat("---------temporaryCachePath:{0}", Application.temporaryCachePath);
            CustomDebug.DebugLogFormat("---------dataPath:{0}", Application.dataPath);
            CustomDebug.DebugLogFormat("---------bundleIdentifier:{0}", Application.identifier);
            FavourableCommentMgr.RecordFirstLuncherTime();
            TestLuaBugFix();
        }

        private void TestLuaBugFix()
        {
            CustomDebug.DebugLog("TestLuaBugFix c# ");
        }
        /// <summary>        
        /// 播放启动视频
        /// </summary>
        /// <returns></returns>
        IEnumerator PlayStartMovie()
        {
            // The stored value works as a first-launch flag, where 0 means the movie has never
            // played. It is set to 1 before playback, so the movie plays at most once unless
            // PlayerPrefs is cleared.
            int currentMovieCount = PlayerPrefs.GetInt("lunchMovieCount", 0);
            if (currentMovieCount == 0)
            {
                PlayerPrefs.SetInt("lunchMovieCount", 1);
                yield return null;
                Handheld.PlayFullScreenMovie("beginMovie.mp4", Color.black, FullScreenMovieControlMode.Hidden);
                yield return null;
            }
            // Umeng startup and the server lookup run on a later frame than InitMgrs, whether or
            // not the movie played.
            yield return null;
            Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", Const.ChannelID);
            Umeng.Analytics.SetLogEnabled(true);
            GetServerAddress();
            yield return null;

            //初始化广告SDK
            Singleton<AdsMgr>.instance.Init();
        }

        /// <summary>
        /// 连接服务器获取本服务器的IP地址
        /// </summary>
        public void GetServerAddress()
        {
            postCount++;

            // The request carries the environment, channel, device data, time zone and language.
            // ProtobufConvert serializes and compresses it before it is posted.
            GetServerVersionRequest vquest = new GetServerVersionRequest()
            {
                Environment = Const.GetClientEnvirmentType().ToString(),
                VersionID = "1.0.0",
                ChannelID = Const.ChannelID,
                DeviceInfo=DeviceInfo.GetUserDeviceInfo(),
                TimeZone=common.GetTimeZoneInfo(),
                Language=MgrSingleton<LanguageController>.instance.GetLanguageType(),
                Platform=DRAROVO.GoalOn.Frontend.Protocol.Platform.Android,
            };
            byte[] data = ProtobufConvert.SerializeObjectByteCompression<GetServerVersionRequest>(vquest);

            // A success goes to _getServerAdressCallback. An error or timeout opens a prompt whose
            // reconnect button calls GetServerAddress again.
            Ucss.UCSS.HTTP.PostBytes(url, data, null, _getServerAdressCallback, OnHTTPError, OnHTTPTimeOut);

        }



        /// <summary>
        /// 获取服务器地址的 回调
        /// </summary>
        /// <param name="data"></param>
        /// <param name="transactionId"></param>
        private void _getServerAdressCallback(byte[] data, string transactionId)
        {
            ServerVersionInfoCollection vinfo = ProtobufConvert.DeserializeObjectByte<ServerVersionInfoCollection>(data);
            // A null or empty response does not stop startup. Both the WebSocket host (the Host
            // part of Const.DevHttpAddress) and the HTTP base switch to the dev address, and the
            // upgrade check still runs.
            if (vinfo == null || vinfo.VersionInfos.Count == 0)
            {
                WebSocketWorker.SERVER = new Uri(Const.DevHttpAddress).Host;
                httpServerAddress = Const.DevHttpAddress;
                CustomDebug.DebugLogError("从服务器获取IP出错  ，使用北京IP ：" + WebSocketWorker.SERVER);
                _requestVersionInfo();
            }
            else
            {
                // A non-empty maintenance notice ends the startup chain here. No addresses are
                // applied and no upgrade request is sent.
                if (!string.IsNullOrEmpty(vinfo.MaintenanceNoticeContent)) //如果当前服务器维护
                {
                    ServerShutDowniNoticePage.ShowPage(vinfo.MaintenanceNoticeTitle, vinfo.MaintenanceNoticeContent);
                    return;
                }
                // Entries are matched by exact name, and names not listed below are ignored. If a
                // name appears twice, the later entry wins. A missing HttpServerAddress leaves
                // httpServerAddress at its previous value. Stored addresses are trimmed, but the
                // logs print the raw value.
                for (int i = 0; i < vinfo.VersionInfos.Count; i++)
                {
                    if (vinfo.VersionInfos[i].Name == "WebSocketServerAddress")
                    {
                        WebSocketWorker.SERVER = vinfo.VersionInfos[i].Address.Trim();
                        CustomDebug.DebugLog("websocket server address is , " + vinfo.VersionInfos[i].Address);
                    }
                    else if (vinfo.VersionInfos[i].Name == "HttpServerAddress")
                    {
                        httpServerAddress = vinfo.VersionInfos[i].Address.Trim();
                        CustomDebug.DebugLog("http server address is , " + vinfo.VersionInfos[i].Address);
                    }
                    else if (vinfo.VersionInfos[i].Name == "ContentServerAddress")
                    {
                        ResConfig.ContentServer = vinfo.VersionInfos[i].Address.Trim();
                        CustomDebug.DebugLog("content server address is , " + vinfo.VersionInfos[i].Address);
                    }
                    else if (vinfo.VersionInfos[i].Name == "WebApiServerAddress")
                    {
                        HttpsUtil.PreUrl = vinfo.VersionInfos[i].Address.Trim();
                        CustomDebug.DebugLog("WebApiServerAddress server address is , " + vinfo.VersionInfos[i].Address);
                    }

                }

                _requestVersionInfo();
            }
        }

        /// <summary>
        /// 从服务器获取版本信息
        /// </summary>
        private void _requestVersionInfo()
        {
            GetServerUpgradeRequest request = new GetServerUpgradeRequest()
            {
                Environment = Const.GetClientEnvirmentType().ToString(),
                VersionID = "1.0.0",
                ChannelID = Const.ChannelID,
                Language=MgrSingleton<LanguageController>.instance.GetLanguageType(),
                Platform = DRAROVO.GoalOn.Frontend.Protocol.Platform.Android,
            };

            byte[] data = ProtobufConvert.SerializeObjectByteCompression(request);

            // This local url shadows the field. It targets the upgrade path on whichever HTTP base
            // the address step chose.
            string url = string.Format("{0}:8085/version/environments/version/upgrade", httpServerAddress);
            Ucss.UCSS.HTTP.PostBytes(url, data, null, _getServerUpgradeRequestCallback, OnHTTPError_requestVersionInfo, OnHTTPTimeOut_requestVersionInfo);
            // Audio initialization runs on every call, including each retry from the error prompt.
            AudioController.Instance.Init();//初始化音频系统
        }

        /// <summary>
        /// 获取服务器维护公告相关信息回调
        /// </summary>
        /// <param name="data"></param>
        /// <param name="transactionId"></param>
        private void _getServerUpgradeRequestCallback(byte[] data, string transactionId)
        {
            var vinfo = ProtobufConvert.DeserializeObjectByte<GetServerUpgradeResponse>(data);
            CustomDebug.DebugLog(string.Format("LastVersion{0} ,  ChannelID{1}", vinfo.LastVersion, vinfo.ChannelID));

            // The waiting indicator is hidden as soon as any upgrade response arrives, before
            // either branch runs.
            waitingContent.SetActive(false);

            // IsRequired chooses between showing the update page and continuing startup. The page
            // gets IsForced and lateUpdateCB, and whenever the page invokes that callback, startup
            // resumes through _checkBundleVersion.
            if (vinfo.IsRequired)
            {
                CustomDebug.DebugLog("需要更新!");
                List<string> urlResult = new List<string>();
                // The sources are copied into a new list before being passed to the page.
                for (int i = 0; i < vinfo.Sources.Count; i++)
                {
                    urlResult.Add(vinfo.Sources[i]);
                }
                updateApkAddress = vinfo.ApkAddress;
                updateType = vinfo.UpgradeMode;
                OpenGoUpdatePage(vinfo.IsForced, urlResult, lateUpdateCB);
            }
            else
            {
                CustomDebug.DebugLog("不需要更新");
                _checkBundleVersion();

            }
        }

        void lateUpdateCB()
        {
            _checkBundleVersion();
        }
        /// <summary>
        /// 玩家不再接受强制更新后的处理
        /// </summary>
        void _checkBundleVersion()
        {
            Begin();
        }

        /// <summary>
        ///打开更新页面
        /// </summary>
        /// <param name="mustUpdate"></param>
        /// <param name="urlList"></param>
        /// <param name="lateUpdateCB"></param>
        void OpenGoUpdatePage(bool mustUpdate, List<string> urlList, System.Action lateUpdateCB)
        {
            CustomDebug.DebugLog(DateTime.Now + " === GoUpdatePage");
            // The page is built from its prefab and pushed first, and its data is set afterwards.
            GoUpdatePage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<GoUpdatePage>("GoUpdatePage");
            MgrSingleton<PageManager>.instance.pushPage("GoUpdatePage");
            page.setData(mustUpdate, urlList, lateUpdateCB);
        }

        /// <summary>
        /// 继续启动过程
        /// </summary>
        public void Begin()
        {

            // The order matters: networking, then core managers, then the resource checker.
            // _resChecker is assigned in _initResUpdaters, so ResChecker is null until that call,
            // and startChecking must come after it.
            Application.runInBackground = false;
            // Keeps the root object alive across scene loads.
            DontDestroyOnLoad(_global);
            Wechat.IsWXSupport();//检测是否微信是否可用
            Wechat.IsWXInstalled();//检测是否安装微信
            _initNetworks();
            _initPrereqManagers();      // 管理器初始化
            _initResUpdaters();
            ResChecker.startChecking();

        }

        /// <summary>
        /// 后台有数据更新需要初始化（目前忽略初始化过程中data的接收）
        /// </summary>
        void _initConfig()
        {
            // Creates ResConfig under the root object and registers it for resetAll. Calling this
            // a second time throws, because ResConfig is already a key.
            GameObject config = new GameObject("Config");
            DontDestroyOnLoad(config);
            config.transform.parent = _global.transform;
            _allManagers.Add(typeof(ResConfig), config.AddComponent<ResConfig>());
        }

        /// <summary>
        /// 网络接口初始化
        /// </summary>
        void _initNetworks()
        {
            // WS初始化（检测数据变更）
            MgrSingleton<WebSocketWorker>.instance.Init();

            MgrSingleton<HandlerManager>.instance.Init();
        }

        /// <summary>
        /// 资源和代码更新管理器初始化
        /// </summary>
        void _initResUpdaters()
        {
            GameObject updater = new GameObject("Res Updater");
            updater.transform.parent = _global.transform;
            // Each call creates a new Res Updater object and replaces the static reference.
            _resChecker = updater.AddComponent<ResChecker>();
        }

        /// <summary>
        /// 先决管理器（如果需要后台服务器发来数据再进行设置，放入协程，等待加载完毕）
        /// </summary>
        void _initPrereqManagers()
        {
            MgrSingleton<MessageManager>.instance.Init();               // 消息管理器初始化
            MgrSingleton<PageManager>.instance.Initialize();
            MgrSingleton<Game>.instance.Init();


        }

        /// <summary>
        /// 还原至登录前状态（需要重新初始化各管理器）
        /// </summary>
        public void resetAll()
        {
            // Only managers registered in _allManagers are reset. MgrSingleton managers are not
            // touched here.
            foreach (var manager in _allManagers.Values)
            {
                manager.reset();
            }
        }


        void Update()
        {
            // Either a left click or a new first touch triggers the effect. In both cases the
            // position is read from Input.mousePosition.
            if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
            {
                position = Input.mousePosition;
                positionInWorld = Camera.main.ScreenToWorldPoint(position);

                clickEffect = Instantiate(effect, positionInWorld, Quaternion.identity);
                clickEffect.transform.SetParent(clickEffectParent);
                // After reparenting, local x and y are set to the world x and y, and local z is
                // set to 0, which places the effect on the parent's plane.
                clickEffect.transform.localPosition = new Vector3(clickEffect.transform.position.x, clickEffect.transform.position.y, 0);

            }

            //判断是否为Android端或Windows编辑器。
            if (Application.platform == RuntimePlatform.Android ||
               Application.platform == RuntimePlatform.WindowsEditor)
            {
                //判断手机是否是回退键。
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    // Escape is the Android back key. PageManager decides what pressing back does.
                    MgrSingleton<PageManager>.instance.OnKeyReturn();
                }
            }
        }

        /// <summary>
        /// 退出app
        /// </summary>
        public void QuitApp()
        {
            Application.Quit();
        }
        #endregion

        #region IHTTPServices
        /// <summary>
        /// 测试网络的处理
        /// </summary>
        /// <param name="error"></param>
        /// <param name="transactionId"></param>
        void OnHTTPError(string error, string transactionId)
        {
            // Errors and timeouts from the address lookup show the same prompt. Reconnect reruns
            // GetServerAddress, and the other two callbacks quit the app.
            CustomDebug.DebugLogError("[Global] [OnHTTPError] error = " + error + " (transaction [" + transactionId + "])");
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, "@noInternetAndSettings", "@noInternetAndSettingsContent", 0, "@reConnect", "@Quit", true, null, GetServerAddress, QuitApp, QuitApp);
        }
        void OnHTTPError_requestVersionInfo(string error, string transactionId)
        {
            // This prompt's retry reruns only _requestVersionInfo, so the server addresses already
            // chosen are kept.
            CustomDebug.DebugLogError("[Global] [OnHTTPError] error = " + error + " (transaction [" + transactionId + "])");
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, "@noInternetAndSettings", "@noInternetAndSettingsContent", 0, "@reConnect", "@Quit", true, null, _requestVersionInfo, QuitApp, QuitApp);
        }
        void OnHTTPTimeOut(string transactionId)
        {
            CustomDebug.DebugLogError("[Global] [OnHTTPTimeOut] transactionId = " + transactionId);
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, "@noInternetAndSettings", "@noInternetAndSettingsContent", 0, "@reConnect", "@Quit", true, null, GetServerAddress, QuitApp, QuitApp);
        }
        void OnHTTPTimeOut_requestVersionInfo(string transactionId)
        {
            CustomDebug.DebugLogError("[Global] [OnHTTPTimeOut] transactionId = " + transactionId);
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, "@noInternetAndSettings", "@noInternetAndSettingsContent", 0, "@reConnect", "@Quit", true, null, _requestVersionInfo, QuitApp, QuitApp);
        }
        #endregion
    }
}
