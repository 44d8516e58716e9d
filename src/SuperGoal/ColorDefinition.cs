/*
 * Holds shared static UnityEngine colors. Each color is built from 0–255 channel values divided by
 * 255f, which fits Unity's 0–1 range, and has full alpha. The constructor does nothing except an
 * optional XLua hotfix call.
 */
namespace SuperGoal
{
	using XLua;

	using UnityEngine;
	using DG.Tweening;


	using Facebook;
	using Facebook.Unity;

	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class ColorDefinition
	{
		private static XLua.DelegateBridge _c__Hotfix0_ctor;

		public ColorDefinition()
		{
			// When the XLua hotfix bridge for the constructor is assigned, the new instance is
			// passed to it. Otherwise construction does nothing.
			if (null != _c__Hotfix0_ctor)
			{
				_c__Hotfix0_ctor.__Gen_Delegate_Imp13(this);
			}
		}


		/// <summary>
		/// These fields are public, static and writable, so an assignment anywhere changes the
		/// color for every later reader.
		/// </summary>
		public static UnityEngine.Color FirstTopColor = new Color(255 / 255f, 252 / 255f, 165 / 255f, 1f);
		public static UnityEngine.Color FirstBottomColor = new Color(1f, 174 / 255f, 0 / 255f, 1f);

		public static UnityEngine.Color SecondTopColor = new Color(254 / 255f, 254 / 255f, 254 / 255f, 1f);
		public static UnityEngine.Color SecondBottomColor = new Color(169 / 255f, 169 / 255f, 169 / 255f, 1f);

		public static UnityEngine.Color ThirdTopColor = new Color(255 / 255f, 219 / 255f, 197 / 255f, 1f);
		public static UnityEngine.Color ThirdBottomColor = new Color(221 / 255f, 119 / 255f, 59 / 255f, 1f);


		public static UnityEngine.Color SelectedColor = new Color(254 / 255f, 133 / 255f, 196 / 255f,1f);

		public static UnityEngine.Color NormalColor = new Color(179 / 255f, 154 / 255f, 225 / 255f, 1f);

		public static UnityEngine.Color DisabledColor = new Color(148 / 255f, 148 / 255f, 148 / 255f, 1f);
	}

}
