using System;
using System.Collections.Generic;

namespace SuperGoal
{
    /// <summary>
    /// Forwards UI messages to PageManager's message listeners (Global starts it before login).
    /// </summary>
    public class MessageManager : MgrSingleton<MessageManager>, IManagerBase
    {
        private bool _isInit = false;

        public override void Init()
        {
            _isInit = true;
        }

        public bool IsInit
        {
            get { return _isInit; }
        }

        public void SendMessage(eUIMessage msg, params object[] msgParams)
        {
            MgrSingleton<PageManager>.instance.sendMessage(msg, msgParams);
        }

        public void reset()
        {
        }
    }
}
