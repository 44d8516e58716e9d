/*
 * Shows one chat message row, using the right-hand layout for messages from the local user and the
 * left-hand one for everyone else. Init fills in the text, nickname, flag and avatar while the
 * bubble stays transparent. It then starts the resize coroutine at once if the object is active,
 * or leaves OnEnable to start it later. The coroutine lets the ContentSizeFitter measure the text
 * and caps its width at 70% of the row. It then sizes the background and makes the bubble visible,
 * and when the text wraps it asks sizeChangeHand for a taller row. OnDisable stops a running
 * coroutine and clears the flags so the next enable lays the row out again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DRAROVO.GoalOn.Frontend.Protocol;
namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class ChatItem : MonoBehaviour
	{
		public ChatItemCtrl left;
		public ChatItemCtrl right;
		private ChatItemCtrl curCtrl;
		private GameObject rootObj;
		private RectTransform mRectTransform;

		public interface ISizeChangesHandler
		{
			bool HandleSizeChangeRequest(RectTransform rt, float newSize);
		}
		/// <summary>
		/// Called only when the text is wider than the cap, and used without a null check, so it
		/// must be assigned before such a message is laid out.
		/// </summary>
		public ISizeChangesHandler sizeChangeHand;
		private ChatMessage curMsg;
		private bool bResized;
		/// <summary>
		/// Default left bubble sprite, captured in Start so a reused row can drop the alternate
		/// sprite set for ID 0 messages.
		/// </summary>
		private Sprite leftBgSprite;
		private Coroutine lastCoroutine;
		/// <summary>
		/// False means a layout is still owed, and OnEnable will start it; true means the layout
		/// was started or is not needed.
		/// </summary>
		private bool isInit = true;
		void Start()
		{
			mRectTransform = GetComponent<RectTransform>();
			leftBgSprite = left.chatTextBGImage.sprite;
		}

		public void Init(ChatMessage msg)
		{
			curMsg = msg;
			if (msg.From.UserID == DRAROVOUserManager.instance.UserID)
            {
                curCtrl = right;
                curCtrl.gameObject.SetActive(true);
                left.gameObject.SetActive(false);
            }
            else
            {
                curCtrl = left;
                curCtrl.gameObject.SetActive(true);
                right.gameObject.SetActive(false);
                // A message whose ID is 0 gets the alternate bubble sprite, and any other ID
                // restores the sprite captured in Start, so a recycled row does not keep the wrong
                // look.
                if (msg.ID == 0)
                {
                    Sprite sp = DRAROVOResourceManager.LoadAtlas("ui/Match/chat/super7/super_chat_neirong_di_lan_al");
                    curCtrl.chatTextBGImage.sprite = sp;
                }
                else
                {
                    if (leftBgSprite)
                    {
                        curCtrl.chatTextBGImage.sprite = leftBgSprite;
                    }
                }
            }
            curCtrl.chatTextBGImage.color = new Color(1, 1, 1, 0);
			curCtrl.chatText.color = new Color(1, 1, 1, 0);
            curCtrl.chatText.text = curMsg.Text;
            curCtrl.nikeName.text = curMsg.From.NickName;
			// Falls back to the country_10000 sprite when no flag sprite exists for the sender's
			// country code.
			Sprite spr = common.GetSprite("Textures/TeamLogo/country_" + curMsg.From.CountryCode);
			if (spr == null)
			{
				spr = common.GetSprite("Textures/TeamLogo/country_10000");
			}
            curCtrl.ContryIcom.sprite = spr;
            curCtrl.headIcom.sprite = null;
            common.setChatAvatar(curCtrl.headIcom, curMsg.From.AvatarCustomization, curMsg.From.AvatarID);
            bResized = false;
			// Unity cannot start a coroutine on an inactive GameObject, so in that case the start
			// is deferred by setting isInit to false.
			if (gameObject.activeSelf)
			{
				SetChatText(curMsg.Text);
				isInit = true;
			}
			else
			{
				isInit = false;
			}
		}

		void OnEnable()
		{
			if(!isInit)
				SetChatText(curMsg.Text);
		}

        void SetChatText(string strChat)
        {
			// Stops any layout still running from a previous message before starting a new one, so
			// only one coroutine touches the bubble.
			OnDisable();
            lastCoroutine =  StartCoroutine(resetChatTextSize());
        }

		/// <summary>
		/// Resets the flags only when a layout was interrupted, because a half-done layout leaves
		/// the bubble transparent and must be redone on the next enable.
		/// </summary>
		void OnDisable()
		{
			if(lastCoroutine != null)
            {
				StopCoroutine(lastCoroutine);
				lastCoroutine = null;
				bResized = false;
				isInit = false;
			}
		}

		IEnumerator resetChatTextSize()
        {
			// bResized is reset by Init and by an interrupted run, so a finished layout is not
			// repeated.
			if (!bResized)
			{
				curCtrl.chatTextContentSize.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
				curCtrl.chatTextContentSize.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
				// Waits one frame so the layout system applies the preferred size before sizeDelta
				// is read.
				yield return null;
				bResized = true;
				var ctrltextRtSizeDelta = curCtrl.chatTextRt.sizeDelta;
				// For a 400-wide row the cap is 280: text wanting 350 is fixed at 280 wide, and
				// the vertical fitter grows its height as it wraps.
				if (ctrltextRtSizeDelta.x > mRectTransform.sizeDelta.x * 0.7)
				{
					curCtrl.chatTextContentSize.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
					curCtrl.chatTextContentSize.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
					curCtrl.chatTextRt.sizeDelta = new Vector2(mRectTransform.sizeDelta.x * 0.7f, mRectTransform.sizeDelta.y);
					yield return null;
					// The background adds 20 on each side and 15 above and below: 280x60 text
					// gives a 320x90 bubble.
					curCtrl.chatTextBG.sizeDelta = new Vector2(curCtrl.chatTextRt.sizeDelta.x + 20 * 2, curCtrl.chatTextRt.sizeDelta.y + 15 * 2);
					// Row height is the nickname's flexibleHeight plus the bubble height plus 80;
					// only the y value is passed on.
					Vector2 newSize = new Vector2(mRectTransform.sizeDelta.x, curCtrl.nikeName.flexibleHeight + curCtrl.chatTextBG.sizeDelta.y + 40 * 2);
					sizeChangeHand.HandleSizeChangeRequest(mRectTransform, newSize.y);
				}
				else
				{
					curCtrl.chatTextContentSize.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
					curCtrl.chatTextContentSize.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
					// Re-applies preferred sizing and waits another frame before measuring the
					// text again.
					yield return null;
					ctrltextRtSizeDelta = curCtrl.chatTextRt.sizeDelta;
					if (ctrltextRtSizeDelta.x > mRectTransform.sizeDelta.x * 0.7)
					{
						CustomDebug.DebugLogError("curCtrl.chatTextRt.sizeDelta.x > mRectTransform.sizeDelta.x ");

					}
					curCtrl.chatTextBG.sizeDelta = new Vector2(curCtrl.chatTextRt.sizeDelta.x + 20 * 2, curCtrl.chatTextRt.sizeDelta.y + 15 * 2);
				}
				curCtrl.chatTextBGImage.color = new Color(1, 1, 1, 1);
				curCtrl.chatText.color = new Color(1, 1, 1, 1);
				// Cleared on completion so a later OnDisable does not reset the flags, and a
				// finished row is not relaid on re-enable.
				lastCoroutine = null;
			}
        }

	}
}
