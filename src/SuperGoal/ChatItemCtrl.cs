/*
 * Groups the UI pieces of one side of a chat bubble for ChatItem to fill and resize. Start
 * replaces chatTextBGImage with the Image found on chatTextBG.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ChatItemCtrl : MonoBehaviour
    {
        public RectTransform chatTextRt;
        private Transform chatTextObj;
        public Text chatText;
        public ContentSizeFitter chatTextContentSize;
        public RectTransform chatTextBG;
        public Image chatTextBGImage;
        public Text nikeName;
        public Image headIcom;
        public Image ContryIcom;
        public bool isLeft;
        void Start()
        {
            chatTextBGImage = chatTextBG.GetComponent<Image>();
        }
    }
}
