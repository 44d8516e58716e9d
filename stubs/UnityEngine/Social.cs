// Stand-in for Unity's UnityEngine.Social and UnityEngine.SocialPlatforms (engine not available here): the active
// platform is set by the sign-in library (Google Play Games); the default one has a local user that is not signed in.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool, string> callback);
        bool authenticated { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
    }

    internal sealed class LocalUser : ILocalUser
    {
        public string userName
        {
            get { return ""; }
        }

        public string id
        {
            get { return ""; }
        }

        public bool authenticated
        {
            get { return false; }
        }

        public void Authenticate(Action<bool, string> callback)
        {
            if (callback != null)
            {
                callback(false, "no social platform");
            }
        }
    }

    internal sealed class LocalPlatform : ISocialPlatform
    {
        private readonly LocalUser m_User = new LocalUser();

        public ILocalUser localUser
        {
            get { return m_User; }
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private static SocialPlatforms.ISocialPlatform s_Active = new SocialPlatforms.LocalPlatform();

        public static SocialPlatforms.ISocialPlatform Active
        {
            get { return s_Active; }
            set { s_Active = value ?? new SocialPlatforms.LocalPlatform(); }
        }

        public static SocialPlatforms.ILocalUser localUser
        {
            get { return s_Active.localUser; }
        }
    }
}
