using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// One reward of a letter (InboxItemDetailedPage) or of a level-up (UserLevelUpPage): the prop's
    /// icon, its amount and its name. UserLevelUpPage adds the component when the template has none,
    /// so the nodes are found by name below the item: PrizeIcon (Image), PrizeAmount and PrizeName
    /// (Text).
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class PrizeItemContent : MonoBehaviour
    {
        /// <summary>
        /// Prop type to the suffix of its icon, as MultiplePrizeConfirmPage names them; a type not
        /// listed keeps the template's icon.
        /// </summary>
        private static readonly Dictionary<int, string> iconMap = new Dictionary<int, string>()
        {
            {1, "C"},
            {2, "S"},
            {3, "T"},
            {4, "J"},
            {5, "A"},
            {6, "D"},
            {7, "007"},
            {8, "S100"},
            {9, "S1000"},
            {10, "E"},
            {11, "V"},
        };

        private Image prizeIcon;
        private Text prizeAmount;
        private Text prizeName;
        private bool isFound;

        private void FindNodes()
        {
            if (isFound)
            {
                return;
            }
            isFound = true;
            Transform node = transform.Find("PrizeIcon");
            prizeIcon = node != null ? node.GetComponent<Image>() : null;
            node = transform.Find("PrizeAmount");
            prizeAmount = node != null ? node.GetComponent<Text>() : null;
            node = transform.Find("PrizeName");
            prizeName = node != null ? node.GetComponent<Text>() : null;
        }

        /// <summary>
        /// amount is shown as given (already formatted by the caller); an empty name hides the name.
        /// </summary>
        public void ShowItemInfo(int propType, string amount, string itemName)
        {
            FindNodes();
            if (prizeIcon != null && iconMap.ContainsKey(propType))
            {
                Sprite sprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", iconMap[propType]));
                if (sprite != null)
                {
                    prizeIcon.sprite = sprite;
                }
            }
            if (prizeAmount != null)
            {
                prizeAmount.text = amount;
            }
            if (prizeName != null)
            {
                prizeName.text = itemName;
                prizeName.gameObject.SetActive(!string.IsNullOrEmpty(itemName));
            }
        }
    }
}
