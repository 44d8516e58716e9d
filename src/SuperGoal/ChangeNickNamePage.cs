/*
 * Lets the player choose a nickname and sends it to the server. On enter the field is prefilled by
 * account type. Guests bound to Game Center or Google Play get the recommended name, or the
 * current nickname when none is recommended. Other guests start with an empty field, and
 * non-guests see their current nickname. Each edit is filtered through common.InputCheck. Confirm
 * checks the weighted length and first character, then sends a ChangeUserNickNameRequest over the
 * websocket behind a loading page. Server replies arrive as refresh messages that either show the
 * name-conflict hint or replace the field text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using DRAROVO.GoalOn.Frontend.Protocol;
using System.Text.RegularExpressions;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ChangeNickNamePage : BasePage
    {
        private string newNickName;
        InputField nickNameIF;
        GameObject nameConflictObj;
        /// <summary>
        /// Last text accepted by InputCheck. Any edit it rejects is reverted to this value.
        /// </summary>
        string _temp = string.Empty;
        /// <summary>
        /// The pattern has no end anchor, so it only requires the first character to be an ASCII
        /// letter, digit, underscore, or a character in one of the two listed CJK ranges.
        /// </summary>
        private Regex regexNickName = new Regex(@"^[A-Za-z0-9_\u4e00-\u9fff\uF900-\uFA2D]");

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            nickNameIF = getVar<InputField>("mNickNameInputField");
            CustomDebug.DebugLogFormat("page-userinfo11: {0} - {1} - {2}", MgrSingleton<DRAROVOUserManager>.instance.UserInfo.UserType, MgrSingleton<DRAROVOUserManager>.instance.RecommendName, MgrSingleton<DRAROVOUserManager>.instance.NickName);
            if (MgrSingleton<DRAROVOUserManager>.instance.UserInfo.UserType == UserType.GuestUser)
            {
                if (MgrSingleton<DRAROVOUserManager>.instance.UserInfo.GameCenterBinding ||
                    MgrSingleton<DRAROVOUserManager>.instance.UserInfo.GoogleGameBinding)
                {
                    CustomDebug.DebugLogFormat("userinfo11: {0} - {1}",  MgrSingleton<DRAROVOUserManager>.instance.RecommendName, MgrSingleton<DRAROVOUserManager>.instance.NickName);
                    nickNameIF.text = string.IsNullOrEmpty (MgrSingleton<DRAROVOUserManager>.instance.RecommendName) ? MgrSingleton<DRAROVOUserManager>.instance.NickName : MgrSingleton<DRAROVOUserManager>.instance.RecommendName;
                    getVarNode("CleanBtn").SetActive(true);
                }
                else
                {
                    nickNameIF.text = string.Empty;
                    getVarNode("CleanBtn").SetActive(false);
                }
            }
            else
            {
                nickNameIF.text = MgrSingleton<DRAROVOUserManager>.instance.NickName;
                getVarNode("CleanBtn").SetActive(true);
            }
            
            _temp = nickNameIF.text;
            nameConflictObj = getVarNode("NameConfilictHint");
            nameConflictObj.SetActive(false);
            if (nickNameIF != null) 
            {
				// The listener ignores its argument and rereads the field, passing 16 as the
				// maximum length with the NORMAL rule. onExit removes it again.
				nickNameIF.onValueChanged.AddListener (delegate(string a) {
					OnValueChanged(nickNameIF, 16, InputCheckType.NORMAL);
				});
            }
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            if (nickNameIF != null) 
            {
                nickNameIF.onValueChanged.RemoveAllListeners();
            }
        }

        void OnValueChanged(InputField _IF, int _maxLength, InputCheckType _type)
        {
            if (nameConflictObj.activeInHierarchy)
            {
                nameConflictObj.SetActive(false);
            }
            // A rejected edit writes the last accepted text back. For example, if InputCheck
            // rejects "abc!" after accepting "abc", the field returns to "abc".
            if (common.InputCheck(_IF.text, _maxLength, _type))
            {
                _temp = _IF.text;
            }
            _IF.text = _temp;
            // The clear button is visible only while the field holds text.
            if (_IF.text.Length > 0)
            {
                getVarNode("CleanBtn").SetActive(true);
            }
            else
            {
                getVarNode("CleanBtn").SetActive(false);
            }
        }

        public override void onFunction(string name)
        {
            if (name == "onConfirm")
            {
                newNickName = getVarNode("mNickNameInputField").GetComponent<InputField>().text;
                // When validation fails, a text prompt is shown and no request is sent.
                if (!CheckNickName())
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@ChangeNicknamePromopText", 2f, "@confirm", "@cancel"); 
                    return;
                }
                var request = new ChangeUserNickNameRequest();
                request.AccessToken = MgrSingleton<DRAROVOUserManager>.instance.AccessToken;
                request.NewNickName = newNickName;
                request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
                MgrSingleton<PageManager>.instance.PushLoadingPage(30);
                MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
            }
            else
            if (name == "onClean")
            {
                nickNameIF.text = string.Empty;
            }
            else
            if (name == "onBack")
            {
                // Back clears the stored user before creating the login page and switching to it.
                MgrSingleton<DRAROVOUserManager>.instance.SetUser(null);
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<LoginPage>("LoginPage",false,true);
                MgrSingleton<PageManager>.instance.changePage("LoginPage",true,true);

            }
        }

        /// <summary>
        /// Passes only when the weighted length is 6 to 16 inclusive and the first character
        /// matches the pattern.
        /// </summary>
        private bool CheckNickName()
        {
            bool checkFlag = false;
            var strLength = GetStringLength(newNickName);
            if (strLength >= 6 && strLength <= 16 && regexNickName.IsMatch(newNickName))
            {
                checkFlag = true;
            }
            return checkFlag;
        }

        /// <summary>
        /// Characters with a code above 127 count as two and all others as one. For example, two
        /// CJK ideographs plus "ab" weigh 2+2+1+1 = 6, the lowest length CheckNickName accepts.
        /// </summary>
        private int GetStringLength(string checkStr)
        {
            char[] chArray = checkStr.ToCharArray();
            int tmpLength = 0;
            for (int i = 0; i < chArray.Length; i++)
            {
                if (chArray[i] > 127)
                    tmpLength += 2;
                else
                    tmpLength++;
            }
            return tmpLength;
        }

        private void HandleNameExist()
        {
            getVar<Text>("NameConfilictHint").text = LanguageController.GetString("@nickNameConflict");
            nameConflictObj.SetActive(true);
        }

        public void onReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH
               && msgParams != null && msgParams.Length > 1)
            {
                string p = msgParams[0] as string;
                string m = msgParams[1] as string;
                // A second parameter of "NameExist" shows the conflict hint. Any other string is
                // put into the field as the name.
                if (!string.IsNullOrEmpty(p) && p == mPageName)
                {
                    if (m == "NameExist")
                    {
                        HandleNameExist();
                    }
                    else
                    {
                        nickNameIF.text = m;
                    }
                }
            }
        }
    }
}
