/*
 * Shows a diagnostic page whose text is the StateFlag state string followed by the current user's
 * ID; the close button and the back key both pop it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DRAROVO;
using DG.Tweening;
using XLua;


namespace SuperGoal
{
    [Hotfix]
    public class StateViewPage : BasePage
    {
        Text txtMsg;
        public override void onResume()
        {
        }
        public override void onPause()
        {
        }
        public override void onExit()
        {
        }

        public override void onEnter()
        {
            txtMsg = getVar<Text>("txtMsg");

            RegClickEvent("onClose", OnCloseClick, 2f);

            // Assigning first and then appending means each onEnter rebuilds the text from scratch
            // instead of growing it.
            txtMsg.text = StateFlag.getStateString();
            txtMsg.text += string.Format("\nUserID:{0}\n", MgrSingleton<DRAROVOUserManager>.instance.UserInfo.UserID);

        }
        public override bool OnKeyReturn()
        {
            OnCloseClick();
            return true;
        }
        void OnCloseClick()
        {
            onExit();
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
