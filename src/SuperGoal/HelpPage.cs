/*
 * Fills a help page's text from helpContent and, when set, its title. On the onClose function it
 * plays two closing tweens, then pops the page once the longer of them has finished.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal {
	[Hotfix(HotfixFlag.Stateless)]
	public class HelpPage : BasePage {
		public string helpContent;
		public string title;
		DOTweenAnimation pageBGAnim;
		DOTweenAnimation pageScaleAnim;
		float delay = 0.3f;

		public HelpPage() : base() {
		}

		public override void onEnter() {
			getVar<Text>("helpText").text = helpContent;
			if (!string.IsNullOrEmpty (title)) {
				getVar<Text>("titleText").text = title;
			}
			InitializeObjects ();
		}

		/// <summary>
		/// Finds the closecolor tween on HelpPage and the closescale tween on RawBackground and
		/// sets delay to the larger of their duration plus start delay, e.g. 0.2+0.1 and 0.4+0 give
		/// 0.4. A closecolor match replaces the 0.3 default outright, while a closescale match only
		/// raises it.
		/// </summary>
		void InitializeObjects() {
			var tweenAnims = getVarNode ("HelpPage").GetComponents<DOTweenAnimation>();
			for (var i = 0; i < tweenAnims.Length; ++i) {
				if (tweenAnims [i].id == "closecolor") {
					pageBGAnim = tweenAnims [i];
					delay = tweenAnims [i].duration + tweenAnims [i].delay;
				}
			}

			tweenAnims = getVarNode ("RawBackground").GetComponents<DOTweenAnimation>();
			for (var i = 0; i < tweenAnims.Length; ++i) {
				if (tweenAnims [i].id == "closescale") {
					pageScaleAnim = tweenAnims [i];
					if (tweenAnims [i].duration + tweenAnims [i].delay > delay) {
						delay = tweenAnims [i].duration + tweenAnims [i].delay;
					}
				}
			}
		}

		public override void onExit() {
			base.onExit ();
		}

		public override void onFunction(string name) {
			if (name == "onClose") {
				ClosePage ();
			}

		}

		void ClosePage() {
			pageBGAnim.DOPlay ();
			pageScaleAnim.DOPlay ();
			StartCoroutine (DelayExec ());
		}

		IEnumerator DelayExec() {
			yield return new WaitForSeconds (delay);
			PageManager.instance.popPage (mPageName);
		}
	}
}
