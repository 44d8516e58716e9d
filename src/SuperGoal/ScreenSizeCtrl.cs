/*
 * Forces a portrait resolution at startup: Start calls LockScreenSize, which keeps the current
 * width and sets the height to width times SCREEN_RATE.
 */
using UnityEngine;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class ScreenSizeCtrl : MonoBehaviour
	{
		private float SCREEN_RATE = 1.77777f;

		private void Start()
		{
			LockScreenSize();
		}

		private void initScreenSize()
		{
			float num2 = (float)Screen.width * 0.5f;
			float num3 = (float)Screen.height * 0.5f;
			Screen.SetResolution((int)num2, (int)num3, true);
			Debug.LogFormat("Screen.SetResolution    {0} ,  {1}", num2, num3);
		}

		private void LockScreenSize()
		{
			Screen.fullScreen = false;
			float num = Screen.width;
			// The int cast truncates: a width of 1080 gives 1919.99, set as 1919.
			float num2 = (float)Screen.width * SCREEN_RATE;
			Screen.SetResolution((int)num, (int)num2, true);
			Debug.LogFormat("XXXXXXXXXX   Screen.SetResolution    {0} ,  {1}", num, num2);
			Screen.fullScreen = false;
		}
	}
}
