/*
 * Each OAuth method stores the platform in the static Platform field and asks Umeng to authorize.
 * OnAuthorize then pushes a loading page and hands the returned fields to the LoginRequest call
 * for that platform. Google is sent as a game-centre visitor request built from its uid, name and
 * iconurl. Share methods post straight to one platform, and OnShare reports a success to
 * ShareManager. optionType is not read anywhere in this class.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using Umeng;

namespace SuperGoal
{
    /// <summary>
    /// Sign-in and sharing through the social platforms (Umeng social). optionType tells what a
    /// sign-in is for: logging in, or binding the platform account to the signed-in user (from the
    /// user page or the binding guide); LoginRequest sends it to the server accordingly.
    /// </summary>
    public class PlatformManager : MgrSingleton<PlatformManager>
    {
        public enum OptionType
        {
            Login,
            Bind,
            GuideBind,
        }

        /// <summary>
        /// This is the status Umeng reports for a granted sign-in or a successful share; any other
        /// code counts as failure.
        /// </summary>
        private const int SuccessCode = 200;

        /// <summary>The platform of the last sign-in (logout signs out of it).</summary>
        public static Umeng.Platform Platform = Umeng.Platform.WEIXIN;

        /// <summary>
        /// Starts as Login and keeps whatever value was set last.
        /// </summary>
        public OptionType optionType = OptionType.Login;

        public override void Init()
        {
        }

        public void WeChatOAuth()
        {
            Authorize(Umeng.Platform.WEIXIN);
        }

        public void FacebookOAuth()
        {
            Authorize(Umeng.Platform.FACEBOOK);
        }

        public void TwitterOAuth()
        {
            Authorize(Umeng.Platform.TWITTER);
        }

        public void GoogleOAuth()
        {
            Authorize(Umeng.Platform.GOOGLE);
        }

        public void WeChatShare(string message, string imagePath)
        {
            Social.DirectShare(Umeng.Platform.WEIXIN, message, imagePath, string.Empty, string.Empty, OnShare);
        }

        public void FacebookShare(string message, string imagePath)
        {
            Social.DirectShare(Umeng.Platform.FACEBOOK, message, imagePath, string.Empty, string.Empty, OnShare);
        }

        public void TwitterShare(string message, string imagePath)
        {
            Social.DirectShare(Umeng.Platform.TWITTER, message, imagePath, string.Empty, string.Empty, OnShare);
        }

        public void GoogleShare(string message, string imagePath)
        {
            Social.DirectShare(Umeng.Platform.GOOGLE, message, imagePath, string.Empty, string.Empty, OnShare);
        }

        private void Authorize(Umeng.Platform platform)
        {
            // Set before the request, so it names the platform asked for even when that sign-in
            // then fails.
            Platform = platform;
            Social.Authorize(platform, OnAuthorize);
        }

        /// <summary>
        /// A granted sign-in goes to the server as that platform's OAuth login; a refused one is
        /// only told to the user.
        /// </summary>
        private void OnAuthorize(Umeng.Platform platform, int stCode, Dictionary<string, string> message)
        {
            // A null field dictionary counts as a failure, since every login request below reads
            // its fields from it.
            if (stCode != SuccessCode || message == null)
            {
                CustomDebug.DebugLogWarning("[PlatformManager] sign-in with " + platform + " failed: " + stCode);
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@authorizeFailed", 2f);
                return;
            }

            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
            switch (platform)
            {
                case Umeng.Platform.WEIXIN:
                    MgrSingleton<LoginRequest>.instance.WeChatLogin(message);
                    break;
                case Umeng.Platform.FACEBOOK:
                    MgrSingleton<LoginRequest>.instance.FacebookLogin(message);
                    break;
                case Umeng.Platform.TWITTER:
                    MgrSingleton<LoginRequest>.instance.TwitterLogin(message);
                    break;
                case Umeng.Platform.GOOGLE:
                    // Google sign-in goes out as a Google Play game-centre user, not as an OAuth
                    // login of its own; missing fields become empty strings through _get.
                    MgrSingleton<LoginRequest>.instance.RequestGameCenterVisitor(new GameCenterLoginOAuthRequest()
                    {
                        UserSource = "GP",
                        UserChannel = Const.ChannelID,
                        TimeZoneInfo = common.GetTimeZoneInfo(),
                        UserDeviceInfo = DeviceInfo.GetUserDeviceInfo(),
                        UserType = UserType.GooglePlayUser,
                        GameCenterID = _get(message, "uid"),
                        UserName = _get(message, "name"),
                        AvatarURL = _get(message, "iconurl"),
                    });
                    break;
            }
        }

        /// <summary>
        /// Only success reaches ShareManager; a failed share is logged and the user sees nothing.
        /// </summary>
        private void OnShare(Umeng.Platform platform, int stCode, string errorMsg)
        {
            if (stCode == SuccessCode)
            {
                MgrSingleton<ShareManager>.instance.OnShareSucceeded();
            }
            else
            {
                CustomDebug.DebugLogWarning("[PlatformManager] share with " + platform + " failed: " + errorMsg);
            }
        }

        /// <summary>
        /// A missing key gives an empty string instead of an exception, so a reply lacking uid,
        /// name or iconurl still builds a request.
        /// </summary>
        private static string _get(Dictionary<string, string> message, string key)
        {
            string value;
            return message.TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
