// Stand-in for Unity's UnityEngine.EventSystems.ExecuteEvents (engine not available here).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Sends an event to the components of one GameObject that handle it. The host's click/press/drag commands
    /// send their pointer events through here, as Unity's input module does.
    /// </summary>
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static readonly EventFunction<IPointerDownHandler> pointerDownHandler = (h, e) => h.OnPointerDown((PointerEventData)e);
        public static readonly EventFunction<IPointerUpHandler> pointerUpHandler = (h, e) => h.OnPointerUp((PointerEventData)e);
        public static readonly EventFunction<IPointerClickHandler> pointerClickHandler = (h, e) => h.OnPointerClick((PointerEventData)e);
        public static readonly EventFunction<IBeginDragHandler> beginDragHandler = (h, e) => h.OnBeginDrag((PointerEventData)e);
        public static readonly EventFunction<IDragHandler> dragHandler = (h, e) => h.OnDrag((PointerEventData)e);
        public static readonly EventFunction<IEndDragHandler> endDragHandler = (h, e) => h.OnEndDrag((PointerEventData)e);

        /// <summary>
        /// Calls functor on every component of target that implements T and is active and enabled (in component
        /// order). Answers whether any handled it.
        /// </summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            List<T> handlers = GetHandlers<T>(target);
            foreach (T handler in handlers)
            {
                functor(handler, eventData);
            }
            return handlers.Count > 0;
        }

        private static List<T> GetHandlers<T>(GameObject target) where T : IEventSystemHandler
        {
            var handlers = new List<T>();
            if (target == null || !target.activeInHierarchy)
            {
                return handlers;
            }
            foreach (Component component in target.GetComponents<Component>())
            {
                if (!(component is T))
                {
                    continue;
                }
                Behaviour behaviour = component as Behaviour;
                if (behaviour != null && !behaviour.isActiveAndEnabled)
                {
                    continue;
                }
                handlers.Add((T)(object)component);
            }
            return handlers;
        }
    }
}
