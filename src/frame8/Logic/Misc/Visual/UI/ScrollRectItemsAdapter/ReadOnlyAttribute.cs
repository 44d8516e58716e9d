using UnityEngine;

namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    /// <summary>
    /// An attribute for editor so the variable is darkened and can't be modified
    /// </summary>
    public class ReadOnlyAttribute : PropertyAttribute
    {
        /// <summary>
        /// Derives from PropertyAttribute so the editor can pair it with a property drawer. It
        /// holds no data.
        /// </summary>
        public ReadOnlyAttribute()
        {
        }
    }
}
