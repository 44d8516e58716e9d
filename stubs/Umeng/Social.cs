// Stand-in for the Umeng social SDK for Unity (Umeng.Social; not rebuilt): sign-in completes for the local test account, sharing succeeds, nothing leaves this machine.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Umeng
{
    public enum Platform
    {
        WEIXIN,
        FACEBOOK,
        TWITTER,
        GOOGLE,
    }

    /// <summary>
    /// Authorize answers on the next frame for the local test account: its id and name come from the
    /// settings SUPERGOAL_TEST_ACCOUNT_ID and SUPERGOAL_TEST_ACCOUNT_NAME (defaults "local-test-user" and
    /// "Local Tester"), with a token derived from both. The message holds the keys each platform's
    /// sign-in reads (uid/id/openid/unionid, name/username/screen_name, accessToken/access_token...).
    /// </summary>
    public class Social
    {
        /// <summary>The status code of a successful call.</summary>
        private const int Success = 200;

        public delegate void AuthDelegate(Platform platform, int stCode, Dictionary<string, string> message);

        public delegate void ShareDelegate(Platform platform, int stCode, string errorMsg);

        public static void Authorize(Platform platform, AuthDelegate callback)
        {
            string id = Setting("SUPERGOAL_TEST_ACCOUNT_ID", "local-test-user");
            string name = Setting("SUPERGOAL_TEST_ACCOUNT_NAME", "Local Tester");
            string token = Token(platform, id, name);
            var message = new Dictionary<string, string>
            {
                { "uid", id },
                { "id", id },
                { "openid", id },
                { "unionid", id },
                { "name", name },
                { "username", name },
                { "screen_name", name },
                { "accessToken", token },
                { "access_token", token },
                { "access_token_secret", token },
                { "refreshToken", token },
                { "expiration", DateTime.UtcNow.AddDays(60).ToString("yyyy-MM-ddTHH:mm:ssZ") },
                { "iconurl", string.Empty },
            };
            Debug.Log("[Umeng stand-in] Authorize " + platform + ": local test account " + id);
            if (callback != null)
                EngineHost.Post(() => callback(platform, Success, message));
        }

        public static void DirectShare(Platform platform, string text, string imagePath, string title, string targetUrl, ShareDelegate callback)
        {
            Debug.Log("[Umeng stand-in] DirectShare " + platform + ": " + text + " " + imagePath);
            if (callback != null)
                EngineHost.Post(() => callback(platform, Success, string.Empty));
        }

        public static void DeleteAuthorization(Platform platform, AuthDelegate callback)
        {
            if (callback != null)
                EngineHost.Post(() => callback(platform, Success, new Dictionary<string, string>()));
        }

        private static string Setting(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        private static string Token(Platform platform, string id, string name)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(platform + ":" + id + ":" + name));
                return "local-" + BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
