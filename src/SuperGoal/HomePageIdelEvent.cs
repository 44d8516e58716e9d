/*
 * Stores the time of the last user input on the home page in the popup manager's
 * lastUseActionTime. It does this on enable and on every frame a key or mouse button is held,
 * through an update callback registered with PageMonoMgr while enabled. The pointer and drag
 * handlers only log.
 */
using System;
using System.Collections;
using UnityEngine;
using XLua;

namespace SuperGoal
{
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class HomePageIdelEvent : MonoBehaviour
	{
		private int iGuidancehand;

		private void OnEnable()
		{
			MgrSingleton<DRAROVOHomePopupManager>.instance.lastUseActionTime = Time.time;
			MgrSingleton<PageMonoMgr>.instance.RegUpdate(new Action(this.onExecute));
			// The wait coroutine is restarted only while iGuidancehand is zero or less.
			if (this.iGuidancehand <= 0)
			{
				base.StopCoroutine(this.DelayShowGuidancehand());
				base.StartCoroutine(this.DelayShowGuidancehand());
			}
		}

		private void onExecute()
		{
			if (Input.anyKey)
			{
				MgrSingleton<DRAROVOHomePopupManager>.instance.lastUseActionTime = Time.time;
			}
		}

		private void OnDisable()
		{
			// Unregisters only when a PageMonoMgr instance exists.
			if (MgrSingleton<PageMonoMgr>.HasInstance())
			{
				MgrSingleton<PageMonoMgr>.instance.UnRegUpdate(new Action(this.onExecute));
			}
		}

		private IEnumerator DelayShowGuidancehand()
		{
			yield return new WaitForSeconds(5f);
			// After 5 s, polls every 2 s until the user has been idle at least 10 s and no pages
			// are pushed, then waits 5 s more.
			while (MgrSingleton<DRAROVOHomePopupManager>.instance.GetUserHomePageIdelTime() < 10f || MgrSingleton<PageManager>.instance.PushPageNameList.Count > 0)
			{
				yield return new WaitForSeconds(2f);
			}
			yield return new WaitForSeconds(5f);
			yield break;
		}

		public void OnPointClick()
		{
			Debug.Log("OnPointClick");
		}

		public void OnBeginDrag()
		{
			Debug.Log("OnBeginDrag");
		}

		public void OnEndDrag()
		{
			Debug.Log("OnEndDrag");
		}

		public void OnDrag()
		{
			Debug.Log("OnDrag");
		}

		public void OnDrog()
		{
			Debug.Log("OnDrog");
		}
	}
}
