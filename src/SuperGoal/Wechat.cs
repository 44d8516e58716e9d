namespace SuperGoal
{
    /// <summary>
    /// WeChat availability, asked of the Android activity at start. Login and share through WeChat
    /// go by PlatformManager.
    /// </summary>
    public static class Wechat
    {
        private static bool _isSupported;
        private static bool _isInstalled;

        public static bool IsSupported
        {
            get { return _isSupported; }
        }

        public static bool IsInstalled
        {
            get { return _isInstalled; }
        }

        public static bool IsWXSupport()
        {
            _isSupported = UnityActivity.current.Call<bool>("IsWXAppSupportAPI");
            return _isSupported;
        }

        public static bool IsWXInstalled()
        {
            _isInstalled = UnityActivity.current.Call<bool>("IsWXAppInstalled");
            return _isInstalled;
        }
    }
}
