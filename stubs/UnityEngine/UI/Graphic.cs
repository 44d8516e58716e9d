// Stand-in for Unity's UnityEngine.UI.Graphic (engine not available here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>A UI element that would be drawn: its colour and settings are stored; nothing is drawn.</summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField]
        private Color m_Color = Color.white;

        [SerializeField]
        private bool m_RaycastTarget = true;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        /// <summary>Sizes the element to its content; there is no art here, so the size stays as it is.</summary>
        public virtual void SetNativeSize()
        {
        }
    }
}
