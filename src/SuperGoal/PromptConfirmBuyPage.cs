/*
 * Yes/no purchase confirmation dialog showing an item count and a coin cost. ShowPage creates and
 * pushes the page, stores the callback, then sets the texts. Either button reports its choice
 * through the callback, plays the close tweens found in onEnter, and pops the page once the
 * longest tween finishes.
 */
using System.Collections;
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class PromptConfirmBuyPage : BasePage
	{
		private Text txtCoin;
		private Text txtItemCount;
		
		DOTweenAnimation pageBGAnim;
		DOTweenAnimation pageScaleAnim;

		/// <summary>
		/// Fallback wait before popping; InitializeObjects replaces it with the close tween
		/// lengths.
		/// </summary>
		float delay = 0.3f;

		private Action<bool> closeCB;

		public override void onEnter()
		{
			RegClickEvent("onConfirm", onConfirm);
			RegClickEvent("onCancel", OnCloseClick);
			txtCoin = this.getVar<Text>("txtCoin");
			txtItemCount = this.getVar<Text>("txtItemCount");
			InitializeObjects();
		}

		public override void onExit()
		{
			base.onExit();
		}

		public void SetMessage(int itemCount, int coinCount)
		{
			txtCoin.text = coinCount.ToString();
            txtItemCount.text = itemCount.ToString();
		}

		public void setCloseCB(Action<bool> cb)
		{
			closeCB = cb;
		}

		public static void ShowPage(Action<bool> cb, int itemCount, int coinCount)
		{
			var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<PromptConfirmBuyPage>("PromptConfirmBuyPage");
			MgrSingleton<PageManager>.instance.pushPage("PromptConfirmBuyPage");
			page.setCloseCB(cb);
			page.SetMessage(itemCount, coinCount);
		}

		void InitializeObjects()
		{
			var tween1 = getVarNode("mask").GetComponents<DOTweenAnimation>();
			for (int i = 0; i < tween1.Length; i++)
			{
				if (tween1[i].id == "closecolor")
				{
					pageBGAnim = tween1[i];
					// The mask tween's duration plus its start delay sets the base wait, and the
					// BG1 tween below raises it only if longer. For example, 0.2+0.1 and 0.25+0.0
					// give 0.3.
					delay = tween1[i].duration + tween1[i].delay;
				}
			}

			var tween2 = getVarNode("BG1").GetComponents<DOTweenAnimation>();
			for (int i = 0; i < tween2.Length; i++)
			{
				if (tween2[i].id == "closescale")
				{
					pageScaleAnim = tween2[i];
					if (tween2[i].duration + tween2[i].delay > delay)
					{
						delay = tween2[i].duration + tween2[i].delay;
					}
				}
			}
		}

		private void OnCloseClick()
		{
			if (closeCB != null)
			{
				closeCB(false);
			}

			DoClosePage();
		}

		private void onConfirm()
		{
			if (closeCB != null)
			{
				closeCB(true);
			}

			DoClosePage();
		}

		void DoClosePage()
		{
			// Both close tweens must have been found in onEnter. The pop waits delay seconds after
			// they start.
			pageBGAnim.DOPlay();
			pageScaleAnim.DOPlay();
			StartCoroutine(DelayExec());
		}

		IEnumerator DelayExec()
		{
			yield return new WaitForSeconds(delay);
			MgrSingleton<PageManager>.instance.popPage(mPageName);
		}
	}
}
