/*
 * Shows a loading screen while game data is fetched. onEnter resets the timers, binds the slider
 * and hint text, starts the data request and pops the loading overlay. After that, onExecute runs
 * each frame: it fills the bar and polls DRAROVODataLoadingManager. Once the bar is full and core
 * data is ready, the GoToHomePage coroutine picks a tutorial page or the home page, switches to it
 * and pops this page. If 30 seconds pass, a prompt offers to reconnect or quit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class DataLoadingPage : BasePage
	{
		private UnityEngine.UI.Slider progressBar;
		private UnityEngine.UI.Text loadingHint;
		/// <summary>
		/// Seconds since entry, used for the 10 s fallback and the 30 s timeout; it is reset when
		/// the error prompt is shown.
		/// </summary>
		private float time = 0.0f;
		/// <summary>
		/// Time spent filling the bar; readiness is not checked until this exceeds actionTime.
		/// </summary>
		private float downTime = 0.0f;
		private float actionTime = 1.0f;
		/// <summary>
		/// Keeps later frames from starting the navigation coroutine a second time.
		/// </summary>
		private bool isGoingHome = false;
		private static readonly object syncObject = new object();
		
		public override void onEnter()
		{
			// Reset here so that re-entering the page starts a fresh one-second bar and fresh
			// timeouts.
			time = 0.0f;
			downTime = 0.0f;
			isGoingHome = false;
			
			progressBar = getVar<Slider>("mSlider");
			if (progressBar == null)
			{
				CustomDebug.DebugLogErrorFormat("{0} === progress bar is null", new object[] { DateTime.Now });
			}
			progressBar.value = 0;

			loadingHint = this.getVar<Text>("mHint");
			if (loadingHint == null)
			{
				CustomDebug.DebugLogErrorFormat("{0} === loading hint is null", new object[] { DateTime.Now });
			}
			// Falls back to the literal English text when the localized string is null or empty.
			var loadingStr = LanguageController.GetString("@loadingText");
			if (!string.IsNullOrEmpty(loadingStr))
			{
				loadingHint.text = string.Format("{0}...", loadingStr);
			}
			else
			{
				loadingHint.text = "Loading...";
			}

			RequestData();

			MgrSingleton<PageManager>.instance.PopLoadingPage();
		}

		public override void onExecute()
		{
			time += Time.deltaTime;
			// With actionTime 1 and downTime 0.4, the bar shows 0.4. Once downTime passes 1, the
			// else branch runs from the next frame on.
			if (downTime <= this.actionTime)
			{
				downTime += Time.deltaTime;
				progressBar.value = Mathf.Lerp(0.0f, 1, downTime / actionTime);
			}
			else
			{
				if (!isGoingHome && MgrSingleton<DRAROVODataLoadingManager>.instance.IsDataCoreReady)
				{
					if (MgrSingleton<DRAROVODataLoadingManager>.instance.IsDataReady)
					{
						StartCoroutine(GoToHomePage());
					}
					else
					{
						// Core data is ready but the full data is not: once 10 s have passed in
						// total, go home anyway.
						if (time > 10.0f)
						{
							StartCoroutine(GoToHomePage());
						}
					}
				}
			}

			// Checked every frame whatever branch ran above; showConnectError resets time, so the
			// prompt comes back every 30 s while loading stays stuck.
			if (time >= 30.0f)
			{
				showConnectError();
			}
		}

		IEnumerator GoToHomePage()
		{
			// Set before the first yield. StartCoroutine runs the body up to there at once, so the
			// next onExecute sees the flag and does not start another coroutine.
			isGoingHome = true;
            // User levels 1 and 2 each get their own guide page with tutorial status true; any
            // other level goes home with status false.
            if (MgrSingleton<GeneralDataManager>.instance.IsNewPlayerTutorialAvailable)
            {
                MgrSingleton<DRAROVOUserGuideManager>.instance.IsFromTutorial = false;
                if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel == 1)
                {
                    MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateTutorialStatus(true);
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<NewUserGuidePage>("NewUserGuidePage");
                    // Waits one frame between creating the page from its prefab and switching to
                    // it.
                    yield return null;
                    MgrSingleton<PageManager>.instance.changePage("NewUserGuidePage", true);
                }
                else if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel == 2)
                {
                    MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateTutorialStatus(true);
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<SecondLevelUserGuidePage>("SecondLevelUserGuidePage");
                    yield return null;
                    MgrSingleton<PageManager>.instance.changePage("SecondLevelUserGuidePage", true);
                }
                else
                {
                    MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateTutorialStatus(false);
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<HomePage>("HomePage", true, false);
                    yield return null;
                    MgrSingleton<PageManager>.instance.changePage("HomePage", true);
                }
            }
            else
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<HomePage>("HomePage", true, false);
                yield return null;
                MgrSingleton<PageManager>.instance.changePage("HomePage", true);
            }
			
			// Waits one more frame after the switch before removing this page from the stack.
			yield return null;
			MgrSingleton<PageManager>.instance.popPage(this.mPageName);
		}

		public void showConnectError()
		{
			// Restarts the timeout count while the prompt is shown.
			time = 0.0f;
			MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
				PromptType.PROMPT_NO_TITLE,
				string.Empty,
				"@connectError",
				0.0f,
				"@reConnect",
				"@Quit",
				true,
				null,
				reConnect,
				quitApp,
				null);
		}
		
		private void RequestData()
		{
			CustomDebug.DebugLogFormat("{0} - before request data", new object[] { DateTime.Now });
			MgrSingleton<DRAROVODataLoadingManager>.instance.InitializeStatus();
			MgrSingleton<DRAROVODataLoadingManager>.instance.RequestData();
			
		}

		/// <summary>
		/// Retry handler for the prompt; it hands off to LoginManager.ReCheckUpdate.
		/// </summary>
		private void reConnect()
		{
			MgrSingleton<LoginManager>.instance.ReCheckUpdate();
		}

		private void quitApp()
		{
			UnityEngine.Application.Quit();
		}
	}
}
