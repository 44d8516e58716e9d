using System.Timers;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ChatChannelSVController : MonoBehaviour
    {
        /// <summary>
        /// Every method body is empty, so calling any of them has no effect.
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
