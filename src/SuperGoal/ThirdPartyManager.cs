/*
 * Gives one singleton entry point to Umeng Social login and sharing for Twitter, Facebook, Google
 * and WeChat. Each login method calls Social.Authorize with its platform. Each share method calls
 * Social.DirectShare with the message, the image path and two empty strings. All of them use the
 * two callback fields below.
 */
namespace SuperGoal {
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;
    using Umeng;

    [Hotfix(HotfixFlag.Stateless)]
    public class ThirdPartyManager : MgrSingleton<ThirdPartyManager>
    {
        /// <summary>
        /// Shared by all four share methods; its body is empty, so the platform, status code and
        /// error message are dropped.
        /// </summary>
        private Social.ShareDelegate shareCallback = new Social.ShareDelegate((Platform platform, int stCode, string errorMsg) => {
        });
        /// <summary>
        /// Shared by all four login methods; the result dictionary is dropped, so nothing from
        /// authorization is stored here.
        /// </summary>
        private Social.AuthDelegate authCallback = new Social.AuthDelegate((Platform platform, int stCode, Dictionary<string, string> message) => {
        });

        public void TwitterLogin()
        {
            Social.Authorize(Platform.TWITTER, this.authCallback);
        }

        public void TwitterShare(string message, string imagePath)
        {
            Social.DirectShare(Platform.TWITTER, message, imagePath, string.Empty, string.Empty, this.shareCallback);
        }

        public void FacebookLogin()
        {
            Social.Authorize(Platform.FACEBOOK, this.authCallback);
        }

        public void FacebookShare(string message, string imagePath)
        {
            Social.DirectShare(Platform.FACEBOOK, message, imagePath, string.Empty, string.Empty, this.shareCallback);
        }

        public void GoogleShare(string message, string imagePath)
        {
            Social.DirectShare(Platform.GOOGLE, message, imagePath, string.Empty, string.Empty, this.shareCallback);
        }

        public void GoogleLogin()
        {
            Social.Authorize(Platform.GOOGLE, this.authCallback);
        }

        public void WeChatLogin()
        {
            Social.Authorize(Platform.WEIXIN, this.authCallback);
        }

        public void WeChatShare(string message, string imagePath)
        {
            Social.DirectShare(Platform.WEIXIN, message, imagePath, string.Empty, string.Empty, this.shareCallback);
        }
    }
}
