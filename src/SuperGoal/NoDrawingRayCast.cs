using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// An invisible Graphic that only catches touches (raycastTarget) over its rect.
    /// </summary>
    public class NoDrawingRayCast : Graphic
    {
    }
}
