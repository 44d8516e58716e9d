using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Heading row of the line-ups list (PlayerLineupsSVController): "@startLine" above the
    /// starters, "@substituter" above the substitutes.
    /// </summary>
    public class PlayerCategoryContentBar : SVItemBarBase
    {
        [SerializeField] private Text categoryTitle;

        /// <summary>
        /// The title is already translated by the controller.
        /// </summary>
        public void ShowTitle(string title)
        {
            categoryTitle.text = title;
        }
    }
}
