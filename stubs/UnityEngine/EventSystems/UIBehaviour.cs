// Stand-in for Unity's UnityEngine.EventSystems.UIBehaviour (engine not available here).
namespace UnityEngine.EventSystems
{
    /// <summary>Base of the UI components; the engine stand-in's MonoBehaviour lifecycle runs them.</summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }
}
