using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// One prize of the MultiplePrizeConfirmPage: icon, name and amount. The page clones the
    /// PrizeItemContent template and fills each clone through ShowItemContent.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class PrizeItem : MonoBehaviour
    {
        [SerializeField]
        private Image prizeIcon;
        [SerializeField]
        private Text prizeName;
        [SerializeField]
        private Text prizeDenomination;

        /// <summary>
        /// A null sprite (a prop type without icon) hides the icon; an empty name hides the name.
        /// </summary>
        public void ShowItemContent(Sprite icon, string itemName, string denomination)
        {
            if (prizeIcon != null)
            {
                prizeIcon.sprite = icon;
                prizeIcon.gameObject.SetActive(icon != null);
            }
            if (prizeName != null)
            {
                prizeName.text = itemName;
                prizeName.gameObject.SetActive(!string.IsNullOrEmpty(itemName));
            }
            if (prizeDenomination != null)
            {
                prizeDenomination.text = denomination;
            }
        }
    }
}
