/*
 * Scrolls broadcast messages across a banner one at a time. A UMSG_PAGE_REFRESH for this page with
 * operation "MoveText" pulls the next message from DRAROVOBroadcastManager and tweens the banner.
 * The tween's completion pulls the following message, so the chain runs until the manager returns
 * an empty string. isMoving keeps a second refresh from starting a parallel chain.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class BroadcastPage : BasePage
    {
        private string message = string.Empty;
        private float TextWidth;
        private Text BroadcastText;
        private RectTransform annoucement;
        private bool isMoving;

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            BroadcastText = getVar<Text>("BroadcastMessage");
            annoucement = getVarNode("BroadcastRoot").GetComponent<RectTransform>();
            isMoving = false;
        }

        public override void onExit()
        {
            MgrSingleton<DRAROVOBroadcastManager>.instance.ClearBroadcastData();
            // The tween is killed before the fields are nulled so that its completion callback
            // cannot run MoveText on a cleared page.
            annoucement.DOKill();
            BroadcastText = null;
            annoucement = null;
            isMoving = false;
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            onDestroy();
        }

        void MoveText()
        {
            message = MgrSingleton<DRAROVOBroadcastManager>.instance.GetNextMessage();
            if (!string.IsNullOrEmpty(message))
            {
                BroadcastText.text = message;
                common.calculateTextBoxLength(BroadcastText);
                TextWidth = BroadcastText.GetComponent<RectTransform>().rect.width;
                // The start and end positions depend on the text width while the duration stays at
                // 20 seconds, so longer text moves faster; a width of 200 starts the root at x =
                // 340 and slides it to x = -470.
                annoucement.anchoredPosition = new Vector2(TextWidth / 2 + 240, 0);
                BroadcastText.gameObject.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 0, 0);
                annoucement.DOAnchorPosX(-(TextWidth / 2 + 320 + 50), 20, false)
                        .SetEase(Ease.Linear).OnComplete(() => { MoveText(); }).WaitForCompletion();
                isMoving = true;
            }
            else
            {
                BroadcastText.text = string.Empty;
                // With the queue empty the banner is parked and isMoving is cleared, so the next
                // "MoveText" refresh can start a new chain.
                annoucement.anchoredPosition = new Vector2(-237, 0);
                isMoving = false;
            }
        }

        void ClearBroadcast()
        {
            if (BroadcastText != null)
            {
                BroadcastText.text = string.Empty;
            }
        }

        private void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            // Messages with fewer than two parameters, messages for another page, and any other
            // operation string are ignored.
            if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null && msgParams.Length > 1)
            {
                string pageName = msgParams[0] as string;
                string operation = msgParams[1] as string;
                if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                {
                    if (operation == "MoveText")
                    {
                        if (!isMoving)
                            MoveText();
                    }
                    else if (operation == "ClearBroadcast")
                    {
                        // This only blanks the text; a running tween and isMoving are left as they
                        // are.
                        ClearBroadcast();
                    }
                }
            }
        }

    }
    
}
