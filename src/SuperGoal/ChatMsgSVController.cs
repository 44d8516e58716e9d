using System.Timers;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    /// 动态添加聊天内容
    [Hotfix(HotfixFlag.Stateless)]
    public class ChatMsgSVController : MonoBehaviour
    {
        /// <summary>
        /// Every method here has an empty body, so calls to this component change nothing.
        /// </summary>
        public void initControlls(GameObject parentObj)
        {

        }

        public void clearData()
        {

        }

        public void pushData()
        {

        }

        public void refresh()
        {

        }
    }
}
