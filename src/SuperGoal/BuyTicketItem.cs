/*
 * Ticket list entry that adds highlight switching: SetHighLight shows the light item and discount
 * backgrounds and hides the dark ones, or the reverse.
 */
using UnityEngine;

namespace SuperGoal
{
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class BuyTicketItem : TicketItem
	{
		public GameObject ItemLightBG;
		public GameObject ItemDarkBG;
		public GameObject DiscountLightBG;
		public GameObject DiscountDarkBG;

		public void SetHighLight(bool highLight)
		{
			ItemLightBG.SetActive(highLight);
			DiscountLightBG.SetActive(highLight);
			ItemDarkBG.SetActive(!highLight);
			DiscountDarkBG.SetActive(!highLight);
		}
	}
}
