/*
 * Keeps the signed-in user's session state in a singleton: the server User record, access token,
 * new-user flag and recommend name. Each value is written by its own setter and read back through
 * a getter-only property. UserID, NickName, SetNickName and SetEmail all go through the stored
 * User. Before SetUser has been given a non-null user, those members throw NullReferenceException.
 */
namespace SuperGoal {
    using System.Runtime.CompilerServices;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    internal class DRAROVOUserManager : MgrSingleton<DRAROVOUserManager>
    {
        private User userInfo;
        private string accessToken;
        private bool isNewUser;
        private string recommendName;

        public User UserInfo
        {
            get
            {
                return this.userInfo;
            }
        }

        public string AccessToken
        {
            get
            {
                return this.accessToken;
            }
        }

        public long UserID
        {
            get
            {
                return this.userInfo.UserID;
            }
        }

        public bool IsNewUser
        {
            get
            {
                return this.isNewUser;
            }
        }

        public string NickName
        {
            get
            {
                return this.userInfo.NickName;
            }
        }

        public string RecommendName
        {
            get
            {
                return this.recommendName;
            }
        }

        public void SetNickName(string name)
        {
            // Changes the held User object in place, so UserInfo and NickName read the new value
            // at once.
            this.userInfo.NickName = name;
        }

        public void SetUser(User User)
        {
            this.userInfo = User;
            // Passing null clears the stored user without logging; the id is logged only for a
            // real user.
            if (User != null)
            {
                CustomDebug.DebugLogWarningFormat.Invoke("***** user id is {0} *****", new object[] { User.UserID });
            }
        }

        public void SetEmail(string email)
        {
            this.userInfo.Email = email;
        }

        public void SetAccessToken(string token)
        {
            this.accessToken = token;
        }

        public void SetNewUser(bool value)
        {
            this.isNewUser = value;
        }

        public void SetRecommendName(string name)
        {
            this.recommendName = name;
        }
    }
}
