/*
 * Binds one ticket template to a list entry: setData fills the denomination and price texts and
 * keeps the template, and a button press passes it to OnClickCB.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class TicketItem : MonoBehaviour
    {
        public Text denomination;
        public Text discountPercent;
        public Text price;
        public Image ImageIcon;
        public GameObject ImageDiscountPercent;

        public Button itemButton;
        public TicketTemplate id;
        public System.Action<TicketTemplate> OnClickCB;

        void Start()
        {
            itemButton.onClick.AddListener(OnClick);
        }

        /// <summary>
        /// Does nothing when no callback has been set.
        /// </summary>
        void OnClick()
        {
            if (null != OnClickCB)
            {
                OnClickCB(id);
            }
        }

        public void setData(TicketTemplate t)
        {
			// DiscountPrice is used only when it is positive: a DiscountPrice of 0 with
			// NormalPrice 20 shows "20".
			double truePrice = t.DiscountPrice > 0 ? t.DiscountPrice : t.NormalPrice;
            denomination.text = t.Denomination.ToString();
            price.text = truePrice.ToString();
            id = t;
        }
    }
}
