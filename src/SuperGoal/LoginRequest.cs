/*
 * Builds login, visitor and logout requests and sends each one through the shared WebSocket worker
 * singleton. The Twitter, Facebook and WeChat paths turn a key/value map from the provider SDK
 * into a typed token and serialize it to JSON as AuthorizationCode. All OAuth paths funnel into
 * RequestLoginOAuth, which picks ParentClientID from PlatformManager's current option type, sends
 * the request and shows a loading page. Logout clears the provider session first, then sends the
 * server request with the stored access token.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;
using UnityEngine;
using Facebook.Unity;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class LoginRequest : MgrSingleton<LoginRequest>
    {
        /// <summary>
        /// With OptionType Login, ParentClientID is 0; with Bind or GuideBind, it is the current
        /// UserID. Any other option type leaves the value the caller built the request with.
        /// </summary>
        private void RequestLoginOAuth(LoginOAuthRequest request)
        {
            switch (MgrSingleton<PlatformManager>.instance.optionType)
            {
                case PlatformManager.OptionType.Login:
                    request.ParentClientID = 0;
                    break;
                case PlatformManager.OptionType.GuideBind:
                case PlatformManager.OptionType.Bind:
                    request.ParentClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
                    break;
            }

		   MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
           CustomDebug.DebugLogFormat("RequestLoginOAuth OptionType is {0}, ParentClientID is {1}", MgrSingleton<PlatformManager>.instance.optionType, request.ParentClientID);
           // The loading page is pushed after the send, and 30 is passed to PageManager unchanged.
           MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        public void RequestRegisterVisitor(RegisterVisitorRequest request)
        {
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
            // UserSource -1 is written right after the send call, and this method never looks at
            // the reply, so the value does not depend on the server's answer.
            PlayerPrefs.SetInt("UserSource", -1);
        }

        public void RequestGameCenterVisitor(GameCenterLoginOAuthRequest request)
        {
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
            PlayerPrefs.SetInt("UserSource", -1);
        }

        /// <summary>
        /// Keys are matched with case-sensitive ordinal Equals, so only exact keys fill the token.
        /// Unrecognized keys are ignored, and a missing key leaves that field at its initial value.
        /// </summary>
        public void TwitterLogin(Dictionary<string, string> message)
        {
            var token = new TwitterOAuthToken
            {
            };
            foreach (var item in message)
            {
                if (item.Key.Equals("uid"))
                {
                    token.ID = item.Value;
                }
                else if (item.Key.Equals("username"))
                {
                    token.Name = item.Value;
                }
                else if (item.Key.Equals("iconurl"))
                {
                    token.Profile_https = item.Value;
                }
                else if (item.Key.Equals("access_token"))
                {
                    token.AuthToken = item.Value;
                }
                else if (item.Key.Equals("access_token_secret"))
                {
                    token.AuthTokenSecret = item.Value;
                }
                // Platform and ChannelID are assigned on every pass of the loop. With an empty map
                // they are never set and keep the token's initial values; with at least one entry
                // they end as 1 and Const.ChannelID.
                token.Platform = 1;
                token.ChannelID = Const.ChannelID;
            }

            // The whole token is serialized to JSON as AuthorizationCode, and UserSource and
            // UserType name the provider beside it.
            var request = new LoginOAuthRequest
            {
                UserSource = "TW",
                UserChannel = Const.ChannelID,
                AuthorizationCode = CJsonConvert.SerializeObject(token),
                UserDeviceInfo = DeviceInfo.GetUserDeviceInfo(),
                TimeZoneInfo = common.GetTimeZoneInfo(),
                UserType = UserType.TwitterUser,
            };
            RequestLoginOAuth(request);
        }

        public void FacebookLogin(Dictionary<string, string> message)
        {
            var token = new FacebookOAuthToken
            {
            };
            foreach (var item in message)
            {
                if (item.Key.Equals("id"))
                {
                    token.UserId = item.Value;
                }
                else if (item.Key.Equals("accessToken"))
                {
                    token.AccessToken = item.Value;
                }
                else if (item.Key.Equals("expiration"))
                {
                    // TrimEnd drops trailing whitespace from the expiration string; the value is
                    // not parsed into a number or date here.
                    token.ExpiredIn = item.Value.TrimEnd();
                }
                else if (item.Key.Equals("name"))
                {
                    token.Name = item.Value;
                }
                else if (item.Key.Equals("iconurl"))
                {
                    token.ProfileUrl = item.Value;
                }
                token.Platform = 1;
                token.ChannelID = Const.ChannelID;
            }
            var request = new LoginOAuthRequest
            {
                UserSource = "FB",
                UserChannel = Const.ChannelID,
                AuthorizationCode = CJsonConvert.SerializeObject(token),
                UserDeviceInfo = DeviceInfo.GetUserDeviceInfo(),
                TimeZoneInfo = common.GetTimeZoneInfo(),
                UserType = UserType.FaceBookUser,
            };
            RequestLoginOAuth(request);
        }

        /// <summary>
        /// Takes a token that is already built, so unlike FacebookLogin it sets neither Platform
        /// nor ChannelID; whatever the caller put in them is serialized.
        /// </summary>
        public void FacebookLoginUnity(FacebookOAuthToken oAuthToken)
        {
            var request = new LoginOAuthRequest
            {
                UserSource = "FB",
                UserChannel = Const.ChannelID,
                AuthorizationCode = CJsonConvert.SerializeObject(oAuthToken),
                UserDeviceInfo = DeviceInfo.GetUserDeviceInfo(),
                TimeZoneInfo = common.GetTimeZoneInfo(),
                UserType = UserType.FaceBookUser,
            };
            RequestLoginOAuth(request);
        }

        public void WeChatLogin(Dictionary<string, string> message)
        {
            var token = new WeiXinOAuthToken
            {

            };
            foreach (var item in message)
            {
                // Same key mapping as the other providers; here unionid and openid are kept in
                // separate fields.
                if (item.Key.Equals("unionid"))
                {
                    token.UnionId = item.Value;
                }
                else if (item.Key.Equals("accessToken"))
                {
                    token.AccessToken = item.Value;
                }
                else if (item.Key.Equals("screen_name"))
                {
                    token.Name = item.Value;
                }
                else if (item.Key.Equals("refreshToken"))
                {
                    token.RefreshToken = item.Value;
                }
                else if (item.Key.Equals("openid"))
                {
                    token.OpenId = item.Value;
                }
                else if (item.Key.Equals("expiration"))
                {
                    token.ExpiredIn = item.Value.TrimEnd();
                }
                else if (item.Key.Equals("iconurl"))
                {
                    token.ProfileUrl = item.Value;
                }
                token.Platform = 1;
                token.ChannelID = Const.ChannelID;
            }
            var request = new LoginOAuthRequest
            {
                UserSource = "WX",
                UserChannel = Const.ChannelID,
                AuthorizationCode = CJsonConvert.SerializeObject(token),
                UserDeviceInfo = DeviceInfo.GetUserDeviceInfo(),
                TimeZoneInfo = common.GetTimeZoneInfo(),
                UserType = UserType.WeChatUser,
            };
            RequestLoginOAuth(request);
        }

        public void LogOut()
        {
            CustomDebug.DebugLogFormat("----PlatformManager.platform:", PlatformManager.Platform.ToString());
            // Both provider checks are independent and run before the server logout, so the local
            // WeChat authorization or Facebook session is cleared whatever the request's result;
            // other platforms skip both.
            if (PlatformManager.Platform == Umeng.Platform.WEIXIN)
            {
                Umeng.Social.DeleteAuthorization(Umeng.Platform.WEIXIN, null);
            }
            if (PlatformManager.Platform == Umeng.Platform.FACEBOOK)
            {
                FB.LogOut();
            }
            // Uses the access token DRAROVOUserManager currently holds; this method does not clear
            // it afterwards.
            var request = new DRAROVO.GoalOn.Frontend.Protocol.LogoutUserRequest
            {
                AccessToken = MgrSingleton<DRAROVOUserManager>.instance.AccessToken,
            };

            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
            UnityEngine.PlayerPrefs.SetInt("isFirstOpenClient", 1);
        }
    }
}
