// Stand-in for Unity's UnityEngine.EventSystems event data (BaseEventData, PointerEventData) (engine not available here).
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    /// <summary>A pointer event as its sender (the host's click/press/drag commands) fills it in.</summary>
    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        /// <summary>Screen position of the pointer.</summary>
        public Vector2 position { get; set; }

        /// <summary>Movement since the last drag event.</summary>
        public Vector2 delta { get; set; }
    }
}
