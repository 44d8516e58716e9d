/*
 * Routes the EventSystem's pointer and drag callbacks to assignable delegates that get the node
 * itself and the event data; each callback does nothing while its delegate is unset.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace SuperGoal
{
    /// <summary>
    /// Passes a node's pointer and drag events to plain delegates: Get(go) adds it to the node once,
    /// and the caller sets onClick, onDown, onUp, onBeginDrag, onDrag or onEndDrag.
    /// </summary>
    public class EventTriggerListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
        IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public delegate void PointerDelegate(GameObject go, PointerEventData eventData);

        /// <summary>
        /// These are fields, not events, so assigning with = replaces a handler set earlier on this
        /// node, while += adds to it.
        /// </summary>
        public PointerDelegate onClick;
        public PointerDelegate onDown;
        public PointerDelegate onUp;
        public PointerDelegate onBeginDrag;
        public PointerDelegate onDrag;
        public PointerDelegate onEndDrag;

        public static EventTriggerListener Get(GameObject go)
        {
            // Reusing an existing component keeps one listener per node, so delegates set by
            // earlier Get callers stay in place.
            EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
            if (listener == null)
            {
                listener = go.AddComponent<EventTriggerListener>();
            }
            return listener;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (onClick != null)
            {
                onClick(gameObject, eventData);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (onDown != null)
            {
                onDown(gameObject, eventData);
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (onUp != null)
            {
                onUp(gameObject, eventData);
            }
        }

        /// <summary>
        /// Implementing the drag handlers makes this node take drags itself, so a ScrollRect above
        /// it no longer receives them.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (onBeginDrag != null)
            {
                onBeginDrag(gameObject, eventData);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (onDrag != null)
            {
                onDrag(gameObject, eventData);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (onEndDrag != null)
            {
                onEndDrag(gameObject, eventData);
            }
        }
    }
}
