using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// UI text effect: shades its Text from topColor at the top to bottomColor at the bottom while
    /// enabled. Nothing is drawn here, so it keeps the colours for whoever reads them.
    /// </summary>
    public class Gradient : MonoBehaviour
    {
        public Color topColor = Color.white;
        public Color bottomColor = Color.black;
    }
}
