using UnityEngine;
using UnityEngine.UI;
using ParamsType = System.Int32;


namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    /// <summary>
    /// This is a good base class because most of the UI views use <see cref="RectTransform"/> so this contains that + 
    /// an <see cref="itemIndexInView"/>
    /// </summary>
    public class BaseItemViewsHolder : AbstractViewHolder
    {
        /// <summary>
        /// Kept apart from the inherited itemIndex. Nothing here keeps the two values in step.
        /// </summary>
        public int itemIndexInView;

        internal float cachedSize;
    }
}
