using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The chat list of ChatPage, on its "MyScrollRect" node: one ChatItem row per message of
    /// ChatPageManager.chatMessageList, oldest at the top. Rows start at the template's height and
    /// grow when a ChatItem reports that its wrapped text needs more (ISizeChangesHandler).
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TableViewItemsAdapter : MonoBehaviour, ChatItem.ISizeChangesHandler
    {
        /// <summary>
        /// The row template (a hidden child with a ChatItem); each row is a clone of it.
        /// </summary>
        public RectTransform itemPrefab;
        public ScrollRect scrollRect;
        /// <summary>
        /// Seconds the smooth scroll to the newest message takes.
        /// </summary>
        public float smoothScrollDuration = 0.3f;

        private MyScrollRectItemsAdapter adapter;
        private Coroutine smoothScroll;

        public MyScrollRectItemsAdapter Adapter
        {
            get
            {
                if (adapter == null)
                {
                    if (scrollRect == null)
                    {
                        scrollRect = GetComponent<ScrollRect>();
                    }
                    if (itemPrefab == null)
                    {
                        Transform template = scrollRect.content.Find("ChatItem");
                        itemPrefab = template as RectTransform;
                    }
                    itemPrefab.gameObject.SetActive(false);
                    adapter = new MyScrollRectItemsAdapter(this, itemPrefab, scrollRect.content);
                }
                return adapter;
            }
        }

        /// <summary>
        /// The messages shown: ChatPageManager's list, so a row always shows the manager's message.
        /// </summary>
        public List<ChatMessage> Data
        {
            get { return ChatPageManager.instance.chatMessageList; }
        }

        /// <summary>
        /// Messages that came while the chat was hidden (or before it was first opened) show when it opens.
        /// </summary>
        void OnEnable()
        {
            UpdateItems();
        }

        /// <summary>
        /// Rebuilds the rows from the data, keeping the scroll position.
        /// </summary>
        public void UpdateItems()
        {
            Adapter.ChangeItemCount(Data);
        }

        public void ScrollToBotton()
        {
            if (scrollRect == null)
            {
                scrollRect = GetComponent<ScrollRect>();
            }
            scrollRect.verticalNormalizedPosition = 0f;
        }

        /// <summary>
        /// Rebuilds the rows; when the list was already at its bottom (the user was following the
        /// chat), it then scrolls smoothly to the new bottom and returns true. A user reading older
        /// messages stays where he is (false).
        /// </summary>
        public bool UpdateAndSmoothScrollToBotton()
        {
            bool wasAtBottom = IsAtBottom();
            UpdateItems();
            if (!wasAtBottom)
            {
                return false;
            }
            if (smoothScroll != null)
            {
                StopCoroutine(smoothScroll);
            }
            if (gameObject.activeInHierarchy)
            {
                smoothScroll = StartCoroutine(SmoothScrollToBottom());
            }
            else
            {
                ScrollToBotton();
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the rows after older messages were put in front of the list, and keeps the
        /// message that was at the top in view: row insertedCount goes to the top of the viewport.
        /// </summary>
        public void UpdateAndScrollToCurPos(int insertedCount)
        {
            UpdateItems();
            float top = Adapter.GetItemTop(insertedCount);
            RectTransform content = scrollRect.content;
            content.anchoredPosition = new Vector2(content.anchoredPosition.x, top);
        }

        /// <summary>
        /// A ChatItem that wrapped its text asks for a taller row; the rows below move down.
        /// </summary>
        public bool HandleSizeChangeRequest(RectTransform rt, float newSize)
        {
            return Adapter.ChangeItemSize(rt, newSize);
        }

        private bool IsAtBottom()
        {
            if (scrollRect == null || adapter == null)
            {
                return true;
            }
            // A list shorter than its viewport cannot scroll, so it is always at its bottom.
            RectTransform viewport = scrollRect.viewport != null ? scrollRect.viewport : (RectTransform)scrollRect.transform;
            if (scrollRect.content.sizeDelta.y <= viewport.rect.height)
            {
                return true;
            }
            return scrollRect.verticalNormalizedPosition <= 0.01f;
        }

        private IEnumerator SmoothScrollToBottom()
        {
            float start = scrollRect.verticalNormalizedPosition;
            float elapsed = 0f;
            while (elapsed < smoothScrollDuration)
            {
                elapsed += Time.deltaTime;
                scrollRect.verticalNormalizedPosition = Mathf.Lerp(start, 0f, elapsed / smoothScrollDuration);
                yield return null;
            }
            scrollRect.verticalNormalizedPosition = 0f;
            smoothScroll = null;
        }

        /// <summary>
        /// One row: its clone of the template and the ChatItem on it.
        /// </summary>
        public class ChatItemViewsHolder : BaseItemViewsHolder
        {
            public ChatItem chatItem;

            public override void CollectViews()
            {
                base.CollectViews();
                chatItem = root.GetComponent<ChatItem>();
            }
        }

        /// <summary>
        /// Keeps one view holder per message and lays the rows out top-down in the content, each
        /// at its own height (cachedSize), and sets the content's height to their sum.
        /// </summary>
        public class MyScrollRectItemsAdapter
        {
            private readonly TableViewItemsAdapter owner;
            private readonly RectTransform prefab;
            private readonly RectTransform content;
            private readonly List<ChatItemViewsHolder> holders = new List<ChatItemViewsHolder>();
            private readonly float defaultSize;

            public MyScrollRectItemsAdapter(TableViewItemsAdapter owner, RectTransform prefab, RectTransform content)
            {
                this.owner = owner;
                this.prefab = prefab;
                this.content = content;
                defaultSize = prefab.rect.height > 0 ? prefab.rect.height : prefab.sizeDelta.y;
            }

            public int ItemCount
            {
                get { return holders.Count; }
            }

            /// <summary>
            /// Makes or drops rows until there is one per message, then shows message i on row i.
            /// </summary>
            public void ChangeItemCount(List<ChatMessage> data)
            {
                int count = data != null ? data.Count : 0;
                while (holders.Count < count)
                {
                    var holder = new ChatItemViewsHolder();
                    holder.Init(prefab, holders.Count);
                    holder.root.SetParent(content, false);
                    holder.cachedSize = defaultSize;
                    holder.chatItem.sizeChangeHand = owner;
                    holders.Add(holder);
                }
                while (holders.Count > count)
                {
                    var last = holders[holders.Count - 1];
                    holders.RemoveAt(holders.Count - 1);
                    Object.Destroy(last.root.gameObject);
                }
                for (int i = 0; i < count; i++)
                {
                    holders[i].itemIndex = i;
                    holders[i].itemIndexInView = i;
                    holders[i].cachedSize = defaultSize;
                    holders[i].chatItem.Init(data[i]);
                }
                Layout();
            }

            public bool ChangeItemSize(RectTransform rt, float newSize)
            {
                for (int i = 0; i < holders.Count; i++)
                {
                    if (holders[i].root == rt)
                    {
                        holders[i].cachedSize = newSize;
                        Layout();
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Distance from the content's top to the top of row index (0 for the first row; the
            /// content's height past the last row).
            /// </summary>
            public float GetItemTop(int index)
            {
                float top = 0f;
                for (int i = 0; i < holders.Count && i < index; i++)
                {
                    top += holders[i].cachedSize;
                }
                return top;
            }

            private void Layout()
            {
                float y = 0f;
                for (int i = 0; i < holders.Count; i++)
                {
                    RectTransform rt = holders[i].root;
                    rt.sizeDelta = new Vector2(rt.sizeDelta.x, holders[i].cachedSize);
                    rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, -y);
                    y += holders[i].cachedSize;
                }
                content.sizeDelta = new Vector2(content.sizeDelta.x, y);
            }
        }
    }
}
