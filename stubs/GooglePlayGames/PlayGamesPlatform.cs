// Stand-in for Google Play Games for Unity (GooglePlayGames; not rebuilt): sign-in completes for the local test account, nothing leaves this machine.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>
    /// The Play Games social platform; Activate makes it UnityEngine.Social.Active.
    /// </summary>
    public class PlayGamesPlatform : ISocialPlatform
    {
        private static PlayGamesPlatform instance;
        private readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

        private PlayGamesPlatform()
        {
        }

        public static bool DebugLogEnabled { get; set; }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance = new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate()
        {
            if (instance == null)
                instance = new PlayGamesPlatform();
            Social.Active = instance;
            return instance;
        }

        public ILocalUser localUser
        {
            get { return user; }
        }
    }

    /// <summary>
    /// The signed-in player: the local test account, its id and name from the settings
    /// SUPERGOAL_TEST_ACCOUNT_ID and SUPERGOAL_TEST_ACCOUNT_NAME (defaults "local-test-user" and
    /// "Local Tester"). Authenticate succeeds on the next frame.
    /// </summary>
    public class PlayGamesLocalUser : ILocalUser
    {
        internal PlayGamesLocalUser()
        {
        }

        public string id { get; private set; }
        public string userName { get; private set; }
        public string AvatarURL { get; private set; }
        public string Email { get; private set; }
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool, string> callback)
        {
            id = Setting("SUPERGOAL_TEST_ACCOUNT_ID", "local-test-user");
            userName = Setting("SUPERGOAL_TEST_ACCOUNT_NAME", "Local Tester");
            AvatarURL = string.Empty;
            Email = id + "@localhost";
            authenticated = true;
            if (PlayGamesPlatform.DebugLogEnabled)
                Debug.Log("[GooglePlayGames stand-in] signed in as the local test account " + id);
            if (callback != null)
                EngineHost.Post(() => callback(true, string.Empty));
        }

        public void Authenticate(Action<bool> callback)
        {
            Authenticate(callback == null ? (Action<bool, string>)null : (success, error) => callback(success));
        }

        private static string Setting(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// What the game asks of Play Games; the stand-in needs none of it.
    /// </summary>
    public struct PlayGamesClientConfiguration
    {
        private PlayGamesClientConfiguration(Builder builder)
        {
        }

        public class Builder
        {
            public Builder RequestEmail()
            {
                return this;
            }

            public Builder RequestServerAuthCode(bool forceRefresh)
            {
                return this;
            }

            public Builder RequestIdToken()
            {
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration(this);
            }
        }
    }
}
