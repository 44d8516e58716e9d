// Stand-in for Unity's UnityEngine.UI.Selectable (engine not available here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Base of the controls that take input: whether they are interactable.</summary>
    public class Selectable : UIBehaviour
    {
        [SerializeField]
        private bool m_Interactable = true;

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        /// <summary>Whether it takes input (CanvasGroups above it are not consulted here).</summary>
        public virtual bool IsInteractable()
        {
            return m_Interactable;
        }
    }
}
