// Stand-in for Unity's UnityEngine.UI.ScrollRect (engine not available here).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// A scroll view: a drag moves content by the drag's delta on the enabled axes (kept within the room content has
    /// beyond the viewport) and fires onValueChanged with the normalized position; the normalized positions are worked
    /// out from content's position and the sizes of content and viewport. No inertia or elasticity is simulated.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        [SerializeField]
        private RectTransform m_Content;

        [SerializeField]
        private RectTransform m_Viewport;

        [SerializeField]
        private bool m_Horizontal = true;

        [SerializeField]
        private bool m_Vertical = true;

        [SerializeField]
        private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        public RectTransform content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }

        public RectTransform viewport
        {
            get { return m_Viewport; }
            set { m_Viewport = value; }
        }

        public bool horizontal
        {
            get { return m_Horizontal; }
            set { m_Horizontal = value; }
        }

        public bool vertical
        {
            get { return m_Vertical; }
            set { m_Vertical = value; }
        }

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged ?? (m_OnValueChanged = new ScrollRectEvent()); }
            set { m_OnValueChanged = value; }
        }

        /// <summary>There is no inertia here, so there is nothing to stop.</summary>
        public void StopMovement()
        {
        }

        private RectTransform ViewRect
        {
            get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; }
        }

        // How far content can move on an axis: its size beyond the viewport's (0 when it fits).
        private float Room(int axis)
        {
            if (m_Content == null)
            {
                return 0f;
            }
            float contentSize = axis == 0 ? m_Content.rect.width : m_Content.rect.height;
            float viewSize = axis == 0 ? ViewRect.rect.width : ViewRect.rect.height;
            return Mathf.Max(0f, contentSize - viewSize);
        }

        /// <summary>0 at the left edge, 1 at the right (content moves left as it scrolls right).</summary>
        public float horizontalNormalizedPosition
        {
            get
            {
                float room = Room(0);
                if (room <= 0f)
                {
                    return 0f;
                }
                return Mathf.Clamp01(-m_Content.anchoredPosition.x / room);
            }
        }

        /// <summary>1 at the top, 0 at the bottom (content moves up as it scrolls down).</summary>
        public float verticalNormalizedPosition
        {
            get
            {
                float room = Room(1);
                if (room <= 0f)
                {
                    return 1f;
                }
                return Mathf.Clamp01(1f - m_Content.anchoredPosition.y / room);
            }
            set
            {
                if (m_Content == null)
                {
                    return;
                }
                SetContentPosition(new Vector2(m_Content.anchoredPosition.x, (1f - Mathf.Clamp01(value)) * Room(1)));
            }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
        }

        private void SetContentPosition(Vector2 position)
        {
            if (position == m_Content.anchoredPosition)
            {
                return;
            }
            m_Content.anchoredPosition = position;
            onValueChanged.Invoke(normalizedPosition);
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (m_Content == null || !IsActive())
            {
                return;
            }
            Vector2 position = m_Content.anchoredPosition;
            if (m_Horizontal)
            {
                position.x = Mathf.Clamp(position.x + eventData.delta.x, -Room(0), 0f);
            }
            if (m_Vertical)
            {
                position.y = Mathf.Clamp(position.y + eventData.delta.y, 0f, Room(1));
            }
            SetContentPosition(position);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
        }
    }
}
