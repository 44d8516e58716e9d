/*
 * Shows a waiting page that closes itself. SetTimeOut starts a coroutine that pops this page by
 * its own name from PageManager after the given seconds. A page-refresh message addressed to this
 * page with the command "closedPage" pops it sooner. onEnter stops every running coroutine before
 * registering the handler, and onExit removes the handler.
 */
using System.Collections;
namespace SuperGoal
{
    using UnityEngine;
    using XLua;

    [Hotfix(XLua.HotfixFlag.Stateless)]
    public class LoadingPage : BasePage
    {
        private float timeOutTime = -1;
        public int type = 0;


        public void SetTimeOut(float time)
        {
            this.timeOutTime = time;
            // onEnter calls StopAllCoroutines, so a timer started before onEnter is cancelled;
            // call this after the page has entered.
            StartCoroutine(closeSelf(time));
        }

        private IEnumerator closeSelf(float time)
        {
            yield return new WaitForSeconds(time);
            PageManager.instance.popPage(this.mPageName);
        }

        public override void onInit()
        {
        }

        public override void onEnter()
        {
            StopAllCoroutines();
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
        }

        public void onReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                // The message needs at least two parameters: index 0 is the target page name and
                // index 1 is the command. Shorter or null arrays are ignored.
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string command = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(pageName) && pageName == this.mPageName)
                    {
                        if (command == "closedPage")
                        {
                            PageManager.instance.popPage(this.mPageName);
                        }
                    }
                }
            }
        }
    }
}
