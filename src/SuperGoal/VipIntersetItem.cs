/*
 * A list item component. Its icon, name and value fields are set in the inspector and filled in
 * one call.
 */
using UnityEngine;
using UnityEngine.UI;
using SuperGoal;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class VipIntersetItem : MonoBehaviour
	{
		[SerializeField]
		private Image interestItemIcon;
		[SerializeField]
		private Text interestName;
		[SerializeField]
		private Text interestValue;

		/// <summary>
		/// Overwrites all three fields on each call, so the same item can be reused.
		/// </summary>
		public void ShowInterestValue(Sprite sprite, string itemName, string itemValue)
		{
			interestItemIcon.sprite = sprite;
			interestName.text = itemName;
			interestValue.text = itemValue;
		}
	}
}
