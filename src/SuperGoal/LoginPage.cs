/*
 * Drives the login screen. Button taps arrive through onFunction, which looks up a handler by tag
 * in a dictionary filled in onInit. The visitor path tries Google Play Games sign-in only when
 * Play services report available and a ping succeeds. On success it sends a game-center login
 * request, and on any failure it falls back to registering a plain visitor. The WeChat, Facebook,
 * Twitter and Google handlers set PlatformManager to login mode and start that platform's OAuth.
 * Sending a visitor request, or starting WeChat, Facebook or Twitter OAuth, disables the main
 * buttons, and a coroutine re-enables them two seconds later. Page-refresh messages for this page
 * are handled in OnReceiveMessage.
 */
using static SuperGoal.CustomDebug;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(XLua.HotfixFlag.Stateless)]
    class LoginPage : BasePage
    {
        /// <summary>
        /// Built once for the class and passed to PlayGamesPlatform.InitializeInstance in onInit;
        /// it asks for email and an ID token along with the auth code.
        /// </summary>
        static PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().
            RequestEmail().RequestServerAuthCode(false).RequestIdToken().Build();

        /// <summary>
        /// Maps UI tags to handlers; onFunction dispatches through it, and onInit fills it.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        /// <summary>
        /// Counts taps on the "onCreateNewUserID" control; it goes back to zero once the reset
        /// runs.
        /// </summary>
        private int OnCreateNewUserIDCount = 0;

        /// <summary>
        /// Set to false only after Play Games authentication succeeds, and back to true on each
        /// visitor fallback.
        /// </summary>
        private bool isGuest = true;

        private void AddFuncAction(string tag, Action funcCallback)
        {
            // The first handler registered for a tag wins; later adds are ignored, so running
            // onInit again cannot throw on a duplicate key.
            if (_onFunctionActions.ContainsKey(tag)) { return; }
            _onFunctionActions.Add(tag, funcCallback);
        }

        private Action GetFuncAction(string tag)
        {
            Action result = null;
            // An unknown tag yields null, which onFunction treats as nothing to do.
            if (!_onFunctionActions.TryGetValue(tag, out result)) { return null; }
            return result;
        }

        public override void onInit()
        {
            AddFuncAction("onVisitor", OnVisitor);
            AddFuncAction("onWeChat", OnWeChat);
            AddFuncAction("onFacebook", OnFacebook);
            AddFuncAction("onTwitter", OnTwitter);
            AddFuncAction("onGPlus", onGPlus);
            AddFuncAction("onMore", OnMore);
            AddFuncAction("onCancel", OnCancel);
            AddFuncAction("onTest", OnTest);
            AddFuncAction("onCreateNewUserID", OnCreateNewUserID);
            // Play Games must be initialized with the config and activated here so that
            // Social.Active and Social.localUser refer to it in AccessGooglePlayGames.
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.DebugLogEnabled = Const.UseDebugLogMode;
            PlayGamesPlatform.Activate();
            // Restores a saved ID suffix from a previous reset, or an empty string if none was
            // saved.
            DeviceInfo.UUIDAdd = PlayerPrefs.GetString("UUIDAdd", string.Empty);
        }

        private void OnCreateNewUserID()
        {
            OnCreateNewUserIDCount++;
            // The reset runs on the eleventh call, when the count reaches 11. It wipes all
            // PlayerPrefs, resets the guide data and makes a new suffix. Random.Range(0, 100000)
            // gives 0 to 99999, and the six-digit format pads it, so 4213 becomes "_Test004213".
            // The suffix is saved back so onInit restores it next time.
            if (OnCreateNewUserIDCount > 10)
            {
                PlayerPrefs.DeleteAll();
                DRAROVOUserGuideManager.instance.ResetData();
                OnCreateNewUserIDCount = 0;
                DeviceInfo.UUIDAdd = string.Format("_Test{0:000000}", UnityEngine.Random.Range(0, 100000));
                PlayerPrefs.SetString("UUIDAdd", DeviceInfo.UUIDAdd);
            }
        }

        private void OnTest()
        {
            // Clears all preferences, then registers a visitor with a fixed device identifier and
            // the rest of the device data read from SystemInfo. Unlike CheckNormalVisitor, it sets
            // no channel, pushes no loading page and leaves the buttons enabled.
            PlayerPrefs.DeleteAll();
            UserDeviceInfo userDeviceInfo = new UserDeviceInfo()
            {
                DeviceUniqueIdentifier = "2b3d0c74b8e1f37f352effb363ae1b7945d4ac78tester002",
                DeviceModel = SystemInfo.deviceModel,
                DeviceName = SystemInfo.deviceName,
                DeviceType = SystemInfo.deviceType.ToString(),
                OperatingSystem = SystemInfo.operatingSystem,
                ProcessorCount = SystemInfo.processorCount.ToString(),
                ProcessorType = SystemInfo.processorType,
                SystemMemorySize = SystemInfo.systemMemorySize.ToString(),
                GraphicsDeviceName = SystemInfo.graphicsDeviceName,
                GraphicsDeviceType = SystemInfo.graphicsDeviceType.ToString(),
                GraphicsDeviceVendor = SystemInfo.graphicsDeviceVendor,
                GraphicsDeviceVersion = SystemInfo.graphicsDeviceVersion,
                GraphicsMemorySize = SystemInfo.graphicsMemorySize.ToString(),
                SupportsAccelerometer = SystemInfo.supportsAccelerometer,
                SupportsGyroscope = SystemInfo.supportsGyroscope,
                SupportsLocationService = SystemInfo.supportsLocationService,
                SupportsVibration = SystemInfo.supportsVibration,
            };
            RegisterVisitorRequest msg = new RegisterVisitorRequest()
            {
                TimeZoneInfo = common.GetTimeZoneInfo(),
                UserSource = "authorization",
                UserDeviceInfo = userDeviceInfo
            };
            LoginRequest.instance.RequestRegisterVisitor(msg);
        }

        public override void onEnter()
        {
            DebugLog.Invoke("LoginPage, onEnter");

            // Entering the page clears the network-handled flag, stores "isLogin" as 0 and
            // collapses the extra login panel.
            Global.instance.IsNetHandled = false;
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            PlayerPrefs.SetInt("isLogin", 0);
            SetButtonsLayout();
        }

        public override void onExit()
        {
            DebugLog.Invoke("LoginPage, onExit");

            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        public override void onFunction(string name)
        {
            DebugLogFormat.Invoke("LoginPage, onFunction {0}", name);
            // Names with no registered handler are logged and otherwise ignored.
            Action callback = GetFuncAction(name);
            if (callback != null) { callback(); }
        }

        private void SetButtonsLayout()
        {
            GameObject loginModeNode = getVarNode("moreLoginMode");
            loginModeNode.SetActive(false);
        }

        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                // Uses the same parameter layout as the loading page: page name first, then the
                // command.
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string command = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(pageName) && pageName == this.mPageName)
                    {
                        if (command == "ShowNetworkError")
                        {
                            PageManager.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@connectErrorFailed",
                            5f, "@confirm", "@cancel", false, null, null, null, null);
                        }
                        else if (command == "refreshWeChatLogin")
                        {
                            // A refresh from WeChat login collapses the extra login panel again.
                            SetButtonsLayout();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnMore and OnCancel are opposites: one shows the extra login panel and hides the "more"
        /// node, the other reverses both.
        /// </summary>
        private void OnMore()
        {
            //更多社交平台显示的UI
            GameObject loginModeNode = getVarNode("moreLoginMode");
            loginModeNode.SetActive(true);
            GameObject moreNode = getVarNode("more");
            moreNode.SetActive(false);
        }

        private void OnCancel()
        {
            GameObject loginModeNode = getVarNode("moreLoginMode");
            loginModeNode.SetActive(false);
            GameObject moreNode = getVarNode("more");
            moreNode.SetActive(true);
        }

        private void OnVisitor()
        {
            try
            {
                // Exceptions raised while checking availability, pinging or starting
                // authentication are caught, and the plain visitor path is used instead. A failed
                // authentication result goes through the callback's else branch rather than this
                // catch.
                AccessGooglePlayGames();
            }
            catch (Exception e)
            {
                isGuest = true;
                DebugLogErrorFormat.Invoke("Access Game Center or Google Play Games with error: {0}", e);
                CheckNormalVisitor();
            }
        }

        private void OnWeChat()
        {
            // The WeChat, Facebook and Twitter handlers share these steps and differ only in the
            // OAuth call; the login option type is set before OAuth starts.
            PlatformManager.instance.optionType = PlatformManager.OptionType.Login;
            PlatformManager.instance.WeChatOAuth();
            HideButtonComponent();
        }

        private void OnFacebook()
        {
            PlatformManager.instance.optionType = PlatformManager.OptionType.Login;
            PlatformManager.instance.FacebookOAuth();
            HideButtonComponent();
        }

        private void OnTwitter()
        {
            PlatformManager.instance.optionType = PlatformManager.OptionType.Login;
            PlatformManager.instance.TwitterOAuth();
            HideButtonComponent();
        }

        private void onGPlus()
        {
            PlatformManager.instance.optionType = PlatformManager.OptionType.Login;
            // Unlike the other social handlers, this one does not disable the buttons.
            PlatformManager.instance.GoogleOAuth();
        }

        //GooglePlay服务是否可用
        private bool CheckGPGAvalaible()
        {
            string key = "com.google.android.gms.common.GoogleApiAvailability";
            AndroidJavaClass googleApiAvailability = new AndroidJavaClass(key);
            // Calls through JNI: it gets the GoogleApiAvailability singleton and queries it with
            // the current Unity activity.
            AndroidJavaObject availabilityInstance = googleApiAvailability.CallStatic<AndroidJavaObject>("getInstance", new object[0]);
            AndroidJavaClass androidJavaClass1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject androidJavaObject1 = androidJavaClass1.GetStatic<AndroidJavaObject>("currentActivity");
            int result = availabilityInstance.Call<int>("isGooglePlayServicesAvailable", new object[]
            {
                androidJavaObject1
            });
            DebugLogFormat.Invoke("GP available{0}", result);
            // A result of 0 is Google's success code; any other status counts as unavailable.
            return result == 0;
        }

        private void AccessGooglePlayGames()
        {
            // Both checks must pass. Because of short-circuiting, the ping runs only when Play
            // services are available.
            if (CheckGPGAvalaible() && PinNetAddress("www.google.com"))
            {
                // Authentication completes asynchronously, and each outcome ends with exactly one
                // request sent: a game-center login on success, a plain visitor registration on
                // failure.
                Social.Active.localUser.Authenticate((bool success, string error) =>
                {
                    if (success)
                    {
                        DebugLog.Invoke("authenticate success");
                        isGuest = false;
                        // The cast relies on PlayGamesPlatform having been activated in onInit.
                        PlayGamesLocalUser g = (PlayGamesLocalUser)Social.localUser;
                        DebugLogFormat.Invoke("UserName: {0} id: {1} Avatar URL: {2} Email: {3}", g.userName, g.id,
                        g.AvatarURL, g.Email);

                        GameCenterLoginOAuthRequest msg = new GameCenterLoginOAuthRequest()
                        {
                            UserSource = "GP",
                            UserChannel = Const.ChannelID,
                            TimeZoneInfo = common.GetTimeZoneInfo(),
                            UserDeviceInfo = DeviceInfo.GetUserDeviceInfo(),
                            UserType = UserType.GooglePlayUser,
                            GameCenterID = g.id,
                            UserName = g.userName,
                            SocialEmail = g.Email,
                            AvatarURL = g.AvatarURL
                        };

                        LoginRequest.instance.RequestGameCenterVisitor(msg);
                        // Shows the loading page while the request is pending, passing 30f as its
                        // time, then locks the buttons.
                        PageManager.instance.PushLoadingPage(30f);
                        HideButtonComponent();
                    }
                    else
                    {
                        isGuest = true;
                        DebugLogError.Invoke("authenticate failed: " + error);
                        CheckNormalVisitor();
                    }
                });
            }
            else
            {
                CheckNormalVisitor();
            }
        }

        private void CheckNormalVisitor()
        {
            isGuest = true;
            // Unlike OnTest, this request carries the channel ID and device data from
            // DeviceInfo.GetUserDeviceInfo.
            RegisterVisitorRequest msg = new RegisterVisitorRequest()
            {
                UserChannel = Const.ChannelID,
                TimeZoneInfo = common.GetTimeZoneInfo(),
                UserSource = "authorization",
                UserDeviceInfo = DeviceInfo.GetUserDeviceInfo()
            };
            LoginRequest.instance.RequestRegisterVisitor(msg);
            PageManager.instance.PushLoadingPage(30f);
            HideButtonComponent();
        }

        //检查当前谷歌地址是否正常ping通,不排除其他影响因素
        private bool PinNetAddress(string netAdd)
        {
            bool canAccess = false;
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            try
            {
                // Waits at most 500 ms. Any status other than Success, or an exception, yields
                // false.
                PingReply pingReply = ping.Send("www.google.com", 500);
                if (pingReply.Status == IPStatus.Success)
                {
                    canAccess = true;
                }
                else
                {
                    canAccess = false;
                }
            }
            catch (Exception e)
            {
                DebugLogErrorFormat.Invoke("ping error: {0}", e);
                return false;
            }
            return canAccess;
        }

        private void HideButtonComponent()
        {
            GameObject vistor = getVarNode("onVisitor");
            GameObject weChat = getVarNode("onWeChat");
            GameObject facebook = getVarNode("onFacebook");
            GameObject twitter = getVarNode("onTwitter");
            // Only these four buttons are locked. Disabling the Button component blocks clicks
            // while the objects stay visible.
            vistor.GetComponent<Button>().enabled = false;
            weChat.GetComponent<Button>().enabled = false;
            facebook.GetComponent<Button>().enabled = false;
            twitter.GetComponent<Button>().enabled = false;
            // Each call starts its own re-enable coroutine, which runs whatever the outcome of the
            // request.
            StartCoroutine(DisplayButtonComponent());
        }

        private IEnumerator DisplayButtonComponent()
        {
            // Buttons come back two seconds after they were locked.
            yield return new WaitForSeconds(2);
            GameObject vistor = getVarNode("onVisitor");
            GameObject weChat = getVarNode("onWeChat");
            GameObject facebook = getVarNode("onFacebook");
            GameObject twitter = getVarNode("onTwitter");
            vistor.GetComponent<Button>().enabled = true;
            weChat.GetComponent<Button>().enabled = true;
            facebook.GetComponent<Button>().enabled = true;
            twitter.GetComponent<Button>().enabled = true;
        }
    }
}
