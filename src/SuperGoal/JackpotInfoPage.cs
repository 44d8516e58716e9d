/*
 * Hosts a JackpotPage, loaded from the JackpotCollectPage prefab, inside the JackpotInfoContainer
 * node, and asks MatchLivePageContent to hide its coin effect while this page is shown. The close
 * button appears 0.3 seconds after entry. The page pops itself on the onClose function or on a
 * UMSG_PAGE_REFRESH message naming it with the closePage command. onExit undoes all of this: it
 * restores the coin effect, drops the handler and tears down the child page.
 */
using System.Collections;
using System.Collections.Generic;
using XLua;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal {
	[Hotfix(HotfixFlag.Stateless)]
	public class JackpotInfoPage : BasePage {
		Transform jackpotContainer;
		GameObject closeObj;
		JackpotPage jackpotPage;

		public JackpotInfoPage() : base() {
		}

		public override void onEnter() {
			registerMessageHandler (eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
			jackpotContainer = getVarNode ("JackpotInfoContainer").transform;
			closeObj = getVarNode ("onClose");
			closeObj.SetActive (false);
			InitializeJackpotPage ();

			StartCoroutine (DelayShowCloseBtn ());
			PageManager.instance.sendPageMessage ("MatchLivePageContent", "hideCoinEffect");
		}

		public override void onFunction(string name) {
			if (name == "onClose") {
				ClosePage ();
			}
		}

		public override void onExit() {
			PageManager.instance.sendPageMessage ("MatchLivePageContent", "showCoinEffect");
			removeMessageHandler (eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
			if (jackpotPage != null) {
				jackpotPage.UnRegUpdate ();
				jackpotPage.onExit ();
				jackpotPage = null;
			}
		}

		/// <summary>
		/// Reparents the child under the container and resets its anchored position and scale, so
		/// it sits at the container's origin at unit size before its onEnter runs.
		/// </summary>
		void InitializeJackpotPage() {
			jackpotPage = new JackpotPage ();
			jackpotPage.loadPrefabs ("JackpotCollectPage", true, true);
			jackpotPage.RegUpdate ();
			jackpotPage.setParent (jackpotContainer);
			jackpotPage.getContainer ().GetComponent<RectTransform> ().anchoredPosition3D = Vector3.zero;
			jackpotPage.getContainer ().GetComponent<RectTransform> ().localScale = Vector3.one;
			jackpotPage.onEnter ();
		}

		IEnumerator DelayShowCloseBtn() {
			yield return new WaitForSeconds (0.3f);
			closeObj.SetActive (true);
		}

		void ClosePage() {
			PageManager.instance.popPage (mPageName);
		}

		void OnReceiveMessage(eUIMessage msg, object[] msgParams) {
			if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null && msgParams.Length > 1) {
				var pageName = msgParams [0] as string;
				var cmd = msgParams [1] as string;
				if (!string.IsNullOrEmpty (pageName) && pageName == mPageName && cmd == "closePage") {
					ClosePage ();
				}
			}
		}
	}
}
