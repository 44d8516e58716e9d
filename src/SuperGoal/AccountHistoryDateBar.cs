/*
 * Shows a group's date header. The controller assigns DateTime and calls RefreshContent, which
 * copies the string to the label unchanged, so any formatting comes from the caller of PushData.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class AccountHistoryDateBar : SVItemBarBase
    {
        [SerializeField]
        private UnityEngine.UI.Text timeText;
        private string _dateTime;

        public string DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        protected override void Awake()
        {
            base.Awake();
        }
   
        public void RefreshContent()
        {
            timeText.text = DateTime;        
        }
    }
}
