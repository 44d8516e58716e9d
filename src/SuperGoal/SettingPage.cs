/*
 * Runs a settings page: button tags are routed to handlers, music and sound toggles are saved in
 * PlayerPrefs, a language picker applies its choice only on confirm, legal pages open in a web
 * view after a prompt, and the page closes after its exit tweens finish. onInit fills the
 * tag-to-handler table once. onEnter then subscribes to page-refresh messages, caches the closing
 * tweens and their combined length, and syncs the widgets to stored settings. Button presses reach
 * the same table through onFunction or through a refresh message that names this page.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class SettingPage : BasePage
	{
		/// <summary>
		/// Maps a UI tag such as "onSwitchMusic" to the handler it runs; onFunction and
		/// OnReceiveMessage both look tags up here.
		/// </summary>
		private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();
		/// <summary>
		/// Mirrors the PlayerPrefs key of the same name: 1 shows the ON tab, and any other value is
		/// treated as off.
		/// </summary>
		private int MusicONOrOFF;
		private int SoundONOrOFF;
		private Regex regexEmail = new Regex("\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");
		/// <summary>
		/// Seconds to wait before popping the page, so the closing tweens can play out.
		/// InitializeObjects overwrites it, and 0.3 stays only if neither closing tween is found on
		/// the first entry.
		/// </summary>
		private float delay = 0.3f;
		/// <summary>
		/// Pending choice in the language panel. It starts as the current language when the panel
		/// opens and is applied only by onLanguageOK.
		/// </summary>
		private ClientLanguageType changedLanguage;
		private DOTweenAnimation pageBGAnim;
		private DOTweenAnimation pageScaleAnim;

		public SettingPage()
		{
		}

		/// <summary>
		/// The first registration for a tag wins; a later one with the same tag is ignored, so
		/// running onInit again adds nothing.
		/// </summary>
		private void _addFuncAction(string tag, Action funcCallback)
		{
			if (this._onFunctionActions.ContainsKey(tag))
			{
				return;
			}
			this._onFunctionActions.Add(tag, funcCallback);
		}

		/// <summary>
		/// Returns null for unknown tags, and callers treat that as a no-op.
		/// </summary>
		private Action _getFuncAction(string tag)
		{
			Action action = null;
			if (this._onFunctionActions.TryGetValue(tag, out action))
			{
				return action;
			}
			return null;
		}

		/// <summary>
		/// The tag strings must match what the UI sends, spelling included, or the button does
		/// nothing. "onLanguageOK" runs OnExitLanuage, which applies the pending language.
		/// </summary>
		public override void onInit()
		{
			this._addFuncAction("onCloseSetting", new Action(this.OnCloseSetting));
			this._addFuncAction("onSwitchMusic", new Action(this.OnSwitchMusic));
			this._addFuncAction("onSwitchSound", new Action(this.OnSwitchSound));
			this._addFuncAction("onLanguage", new Action(this.OnLanguage));
			this._addFuncAction("onEnglishUK", new Action(this.OnEnglishUK));
			this._addFuncAction("onEnglishUS", new Action(this.OnEnglishUS));
			this._addFuncAction("onSimplify", new Action(this.OnSimplify));
			this._addFuncAction("onTraditional", new Action(this.OnTraditional));
			this._addFuncAction("onDeutsch", new Action(this.OnDeutsch));
			this._addFuncAction("onRussian", new Action(this.OnRussian));
			this._addFuncAction("onSpanish", new Action(this.OnSpanish));
			this._addFuncAction("onPortuguese", new Action(this.OnPortuguese));
			this._addFuncAction("onCloseLanuage", new Action(this.OnCloseLanuage));
			this._addFuncAction("onLanguageOK", new Action(this.OnExitLanuage));
			this._addFuncAction("onPrivacyPolicy", new Action(this.OnPrivacyPolicy));
			this._addFuncAction("onClosePrivacyPolicy", new Action(this.OnExitPrivacyPolicy));
			this._addFuncAction("onTermsOfUse", new Action(this.OnTermsOfUse));
			this._addFuncAction("onCloseTermsOfUse", new Action(this.OnExitTermsOfUse));
			this._addFuncAction("onContactUs", new Action(this.OnContactUs));
			this._addFuncAction("onLogOut", new Action(this.OnLogOut));
		}

		/// <summary>
		/// The handler is registered before the widgets are prepared, and OnInitUI runs after
		/// InitializeObjects.
		/// </summary>
		public override void onEnter()
		{
			this.registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new Action<eUIMessage, object[]>(this.OnReceiveMessage));
			this.InitializeObjects();
			this.OnInitUI();
		}

		/// <summary>
		/// Handles a refresh message carrying at least two items: [0] is the target page name and
		/// [1] is the tag. Messages for other pages, or with fewer items, are dropped. For example,
		/// { mPageName, "onSwitchSound" } toggles sound, just as pressing that button would.
		/// </summary>
		public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
		{
			if (msg != eUIMessage.UMSG_PAGE_REFRESH || msgParams == null || msgParams.Length <= 1)
			{
				return;
			}
			string item = msgParams[0] as string;
			string tag = msgParams[1] as string;
			if (string.IsNullOrEmpty(item) || item != this.mPageName)
			{
				return;
			}
			Action action = this._getFuncAction(tag);
			if (action != null)
			{
				action();
			}
		}

		private void OnInitUI()
		{
			// Shows a fixed version string rather than reading it from the build.
			this.getVar<Text>("VersionsText").text = "1.0.0";
			// PlayerPrefs.GetInt returns 0 for a missing key, so on first run both tabs show OFF
			// until the player switches them.
			this.MusicONOrOFF = PlayerPrefs.GetInt("MusicONOrOFF");
			this.SoundONOrOFF = PlayerPrefs.GetInt("SoundONOrOFF");
			if (this.MusicONOrOFF == 1)
			{
				this.getVarNode("MusicONTab").SetActive(true);
				this.getVarNode("MusicOFFTab").SetActive(false);
			}
			else
			{
				this.getVarNode("MusicONTab").SetActive(false);
				this.getVarNode("MusicOFFTab").SetActive(true);
			}
			if (this.SoundONOrOFF == 1)
			{
				this.getVarNode("SoundONTab").SetActive(true);
				this.getVarNode("SoundOFFTab").SetActive(false);
			}
			else
			{
				this.getVarNode("SoundONTab").SetActive(false);
				this.getVarNode("SoundOFFTab").SetActive(true);
			}
			// Both sub-panels start hidden on every entry, so a panel left open last time does not
			// reappear.
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"LanguageContent",
				false
				},
				{
				"ContactUsContent",
				false
				}
			});
		}

		/// <summary>
		/// Finds the closing tweens by their DOTween id and sets delay to the longer of the two.
		/// For example, closecolor with duration 0.2 and delay 0.1 gives 0.3. Closescale with 0.25
		/// and 0.1 gives 0.35, which replaces it, so the pop waits 0.35 s.
		/// </summary>
		private void InitializeObjects()
		{
			DOTweenAnimation[] components = this.getVarNode("Pulice_resources_black").GetComponents<DOTweenAnimation>();
			for (int i = 0; i < components.Length; i++)
			{
				// If several components share this id, the last one wins for both the tween and
				// the delay.
				if (components[i].id == "closecolor")
				{
					this.pageBGAnim = components[i];
					this.delay = components[i].duration + components[i].delay;
				}
			}
			DOTweenAnimation[] components2 = this.getVarNode("Pulice resources-1").GetComponents<DOTweenAnimation>();
			for (int j = 0; j < components2.Length; j++)
			{
				if (components2[j].id == "closescale")
				{
					this.pageScaleAnim = components2[j];
					// Unlike the background loop, this loop only raises delay, so the larger total
					// is kept.
					if (components2[j].duration + components2[j].delay > this.delay)
					{
						this.delay = components2[j].duration + components2[j].delay;
					}
				}
			}
		}

		public override void onExit()
		{
		}

		public override void onFunction(string name)
		{
			Action action = this._getFuncAction(name);
			if (action != null)
			{
				action();
			}
		}

		private void OnCloseSetting()
		{
			this.ClosePage();
		}

		/// <summary>
		/// Both tweens start together, and the coroutine pops the page only after the longer one
		/// has had time to finish.
		/// </summary>
		private void ClosePage()
		{
			this.pageBGAnim.DOPlay();
			this.pageScaleAnim.DOPlay();
			base.StartCoroutine(this.DelayExec());
		}

		/// <summary>
		/// Waits the computed delay, then removes this page by name from the page stack.
		/// </summary>
		private IEnumerator DelayExec()
		{
			yield return new WaitForSeconds(this.delay);
			MgrSingleton<PageManager>.instance.popPage(this.mPageName);
			yield break;
		}

        /// <summary>
        /// Flips the stored flag, saves it, and swaps which tab is visible.
        /// </summary>
        private void OnSwitchMusic()
        {
			if (this.MusicONOrOFF == 1)
			{
				this.MusicONOrOFF = 0;
				PlayerPrefs.SetInt("MusicONOrOFF", this.MusicONOrOFF);
				this.getVarNode("MusicONTab").SetActive(false);
				this.getVarNode("MusicOFFTab").SetActive(true);
				AudioController.Instance.SetBGMVolume(false);
				AudioController.Instance.BGMPlay("globalBG", 0.2f);
			}
			else
			{
				this.MusicONOrOFF = 1;
				PlayerPrefs.SetInt("MusicONOrOFF", this.MusicONOrOFF);
				this.getVarNode("MusicONTab").SetActive(true);
				this.getVarNode("MusicOFFTab").SetActive(false);
				AudioController.Instance.SetBGMVolume(true);
				AudioController.Instance.BGMStop();
			}
		}

		/// <summary>
		/// Same flip-save-swap pattern as music, then passes the new state to the audio
		/// controller's sound volume.
		/// </summary>
		private void OnSwitchSound()
		{
			if (this.SoundONOrOFF == 1)
			{
				this.SoundONOrOFF = 0;
				PlayerPrefs.SetInt("SoundONOrOFF", this.SoundONOrOFF);
				this.getVarNode("SoundONTab").SetActive(false);
				this.getVarNode("SoundOFFTab").SetActive(true);
				AudioController.Instance.SetSoundVolume(false);
			}
			else
			{
				this.SoundONOrOFF = 1;
				PlayerPrefs.SetInt("SoundONOrOFF", this.SoundONOrOFF);
				this.getVarNode("SoundONTab").SetActive(true);
				this.getVarNode("SoundOFFTab").SetActive(false);
				AudioController.Instance.SetSoundVolume(true);
			}
		}

		/// <summary>
		/// Opens the picker and starts the pending choice from the current language, so cancelling
		/// and reopening discards any earlier unconfirmed pick. Each case shows only the matching
		/// tick. An unlisted language hits default and leaves the ticks as they were.
		/// </summary>
		private void OnLanguage()
		{
			this.getVarNode("LanguageContent").SetActive(true);
			this.changedLanguage = MgrSingleton<LanguageController>.instance.CurrentLanguage;
			ClientLanguageType clientLanguageType = this.changedLanguage;
			switch (clientLanguageType)
			{
			case ClientLanguageType.en_US:
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"EnglishUKTick",
						false
					},
					{
						"EnglishUSTick",
						true
					},
					{
						"SimplifyTick",
						false
					},
					{
						"TraditionalTick",
						false
					},
					{
						"DeutschTick",
						false
					},
					{
						"RussianTick",
						false
					},
					{
						"SpanishTick",
						false
					},
					{
						"PortugueseTick",
						false
					}
				});
				return;
			case ClientLanguageType.en_UK:
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"EnglishUKTick",
						true
					},
					{
						"EnglishUSTick",
						false
					},
					{
						"SimplifyTick",
						false
					},
					{
						"TraditionalTick",
						false
					},
					{
						"DeutschTick",
						false
					},
					{
						"RussianTick",
						false
					},
					{
						"SpanishTick",
						false
					},
					{
						"PortugueseTick",
						false
					}
				});
				return;
			case ClientLanguageType.zh_CN:
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"EnglishUKTick",
						false
					},
					{
						"EnglishUSTick",
						false
					},
					{
						"SimplifyTick",
						true
					},
					{
						"TraditionalTick",
						false
					},
					{
						"DeutschTick",
						false
					},
					{
						"RussianTick",
						false
					},
					{
						"SpanishTick",
						false
					},
					{
						"PortugueseTick",
						false
					}
				});
				return;
			case ClientLanguageType.zh_HK:
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"EnglishUKTick",
						false
					},
					{
						"EnglishUSTick",
						false
					},
					{
						"SimplifyTick",
						false
					},
					{
						"TraditionalTick",
						true
					},
					{
						"DeutschTick",
						false
					},
					{
						"RussianTick",
						false
					},
					{
						"SpanishTick",
						false
					},
					{
						"PortugueseTick",
						false
					}
				});
				return;
			case ClientLanguageType.de_DE:
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"EnglishUKTick",
						false
					},
					{
						"EnglishUSTick",
						false
					},
					{
						"SimplifyTick",
						false
					},
					{
						"TraditionalTick",
						false
					},
					{
						"DeutschTick",
						true
					},
					{
						"RussianTick",
						false
					},
					{
						"SpanishTick",
						false
					},
					{
						"PortugueseTick",
						false
					}
				});
				return;
			case ClientLanguageType.es_ES:
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"EnglishUKTick",
						false
					},
					{
						"EnglishUSTick",
						false
					},
					{
						"SimplifyTick",
						false
					},
					{
						"TraditionalTick",
						false
					},
					{
						"DeutschTick",
						false
					},
					{
						"RussianTick",
						false
					},
					{
						"SpanishTick",
						true
					},
					{
						"PortugueseTick",
						false
					}
				});
				return;
			case ClientLanguageType.ru_RU:
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"EnglishUKTick",
						false
					},
					{
						"EnglishUSTick",
						false
					},
					{
						"SimplifyTick",
						false
					},
					{
						"TraditionalTick",
						false
					},
					{
						"DeutschTick",
						false
					},
					{
						"RussianTick",
						true
					},
					{
						"SpanishTick",
						false
					},
					{
						"PortugueseTick",
						false
					}
				});
				return;
			case ClientLanguageType.pt_PT:
				common.setNodesVisible(this, new Dictionary<string, bool>
				{
					{
						"EnglishUKTick",
						false
					},
					{
						"EnglishUSTick",
						false
					},
					{
						"SimplifyTick",
						false
					},
					{
						"TraditionalTick",
						false
					},
					{
						"DeutschTick",
						false
					},
					{
						"RussianTick",
						false
					},
					{
						"SpanishTick",
						false
					},
					{
						"PortugueseTick",
						true
					}
				});
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// This and the seven handlers below follow one pattern: show only their own tick and
		/// record the pending language. Nothing is applied until onLanguageOK.
		/// </summary>
		private void OnEnglishUK()
		{
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"EnglishUKTick",
				true
				},
				{
				"EnglishUSTick",
				false
				},
				{
				"SimplifyTick",
				false
				},
				{
				"TraditionalTick",
				false
				},
				{
				"DeutschTick",
				false
				},
				{
				"RussianTick",
				false
				},
				{
				"SpanishTick",
				false
				},
				{
				"PortugueseTick",
				false
				}
			});
			this.changedLanguage = ClientLanguageType.en_UK;
		}

		private void OnEnglishUS()
		{
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"EnglishUKTick",
				false
				},
				{
				"EnglishUSTick",
				true
				},
				{
				"SimplifyTick",
				false
				},
				{
				"TraditionalTick",
				false
				},
				{
				"DeutschTick",
				false
				},
				{
				"RussianTick",
				false
				},
				{
				"SpanishTick",
				false
				},
				{
				"PortugueseTick",
				false
				}
			});
			this.changedLanguage = ClientLanguageType.en_US;
		}

		private void OnSimplify()
		{
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"EnglishUKTick",
				false
				},
				{
				"EnglishUSTick",
				false
				},
				{
				"SimplifyTick",
				true
				},
				{
				"TraditionalTick",
				false
				},
				{
				"DeutschTick",
				false
				},
				{
				"RussianTick",
				false
				},
				{
				"SpanishTick",
				false
				},
				{
				"PortugueseTick",
				false
				}
			});
			this.changedLanguage = ClientLanguageType.zh_CN;
		}

		private void OnTraditional()
		{
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"EnglishUKTick",
				false
				},
				{
				"EnglishUSTick",
				false
				},
				{
				"SimplifyTick",
				false
				},
				{
				"TraditionalTick",
				true
				},
				{
				"DeutschTick",
				false
				},
				{
				"RussianTick",
				false
				},
				{
				"SpanishTick",
				false
				},
				{
				"PortugueseTick",
				false
				}
			});
			this.changedLanguage = ClientLanguageType.zh_HK;
		}

		private void OnDeutsch()
		{
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"EnglishUKTick",
				false
				},
				{
				"EnglishUSTick",
				false
				},
				{
				"SimplifyTick",
				false
				},
				{
				"TraditionalTick",
				false
				},
				{
				"DeutschTick",
				true
				},
				{
				"RussianTick",
				false
				},
				{
				"SpanishTick",
				false
				},
				{
				"PortugueseTick",
				false
				}
			});
			this.changedLanguage = ClientLanguageType.de_DE;
		}

		private void OnRussian()
		{
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"EnglishUKTick",
				false
				},
				{
				"EnglishUSTick",
				false
				},
				{
				"SimplifyTick",
				false
				},
				{
				"TraditionalTick",
				false
				},
				{
				"DeutschTick",
				false
				},
				{
				"RussianTick",
				true
				},
				{
				"SpanishTick",
				false
				},
				{
				"PortugueseTick",
				false
				}
			});
			this.changedLanguage = ClientLanguageType.ru_RU;
		}

		private void OnSpanish()
		{
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"EnglishUKTick",
				false
				},
				{
				"EnglishUSTick",
				false
				},
				{
				"SimplifyTick",
				false
				},
				{
				"TraditionalTick",
				false
				},
				{
				"DeutschTick",
				false
				},
				{
				"RussianTick",
				false
				},
				{
				"SpanishTick",
				true
				},
				{
				"PortugueseTick",
				false
				}
			});
			this.changedLanguage = ClientLanguageType.es_ES;
		}

		private void OnPortuguese()
		{
			common.setNodesVisible(this, new Dictionary<string, bool>
			{
				{
				"EnglishUKTick",
				false
				},
				{
				"EnglishUSTick",
				false
				},
				{
				"SimplifyTick",
				false
				},
				{
				"TraditionalTick",
				false
				},
				{
				"DeutschTick",
				false
				},
				{
				"RussianTick",
				false
				},
				{
				"SpanishTick",
				false
				},
				{
				"PortugueseTick",
				true
				}
			});
			this.changedLanguage = ClientLanguageType.pt_PT;
		}

		/// <summary>
		/// Turns the client language into the type sent in the change request; en_UK is sent as
		/// en_US, and any unlisted value also falls back to en_US. It then updates the current
		/// language and refreshes the inbox, broadcasts and header. Finally it switches to
		/// HomePage, which takes the player off this page.
		/// </summary>
		private void ResetLanguage(ClientLanguageType clientType)
		{
			LanguageType languageType = LanguageType.en_US;
			switch (clientType)
			{
			case ClientLanguageType.de_DE:
				languageType = LanguageType.de_DE;
				break;
			case ClientLanguageType.en_US:
				languageType = LanguageType.en_US;
				break;
			case ClientLanguageType.zh_CN:
				languageType = LanguageType.zh_CN;
				break;
			case ClientLanguageType.zh_HK:
				languageType = LanguageType.zh_HK;
				break;
			case ClientLanguageType.en_UK:
				languageType = LanguageType.en_US;
				break;
			case ClientLanguageType.ru_RU:
				languageType = LanguageType.ru_RU;
				break;
			case ClientLanguageType.es_ES:
				languageType = LanguageType.es_ES;
				break;
			case ClientLanguageType.pt_PT:
				languageType = LanguageType.pt_PT;
				break;
			}
			// The request uses the mapped type, while the controller below stores the client type,
			// so en_UK stays selected locally.
			MgrSingleton<LanguageSelectionManager>.instance.RequestChangeLanguage(languageType);
			MgrSingleton<LanguageController>.instance.UpdateCurrentLanguage(clientType);
			MgrSingleton<DRAROVOInboxPageManager>.instance.ClearMsgWhenChangeLan();
			MgrSingleton<DRAROVOBroadcastManager>.instance.UpdateBroadcastWhenChangeLan();
			MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "refreshVipInfo", new object[0]);
			MgrSingleton<PageManager>.instance.changePage("HomePage", true, true);
		}

		/// <summary>
		/// Applies the pending choice even if it equals the current language, so the full refresh
		/// and page switch still run.
		/// </summary>
		private void OnExitLanuage()
		{
			this.ResetLanguage(this.changedLanguage);
		}

		/// <summary>
		/// Hides the picker without applying anything; the pending choice is reset the next time
		/// OnLanguage opens it.
		/// </summary>
		private void OnCloseLanuage()
		{
			this.getVarNode("LanguageContent").SetActive(false);
		}

		/// <summary>
		/// Asks first through a general prompt, and OnPrivacyPolicyCB is given to the prompt as its
		/// callback, so the web view opens only when that callback runs.
		/// </summary>
		private void OnPrivacyPolicy()
		{
			MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@openWebWindowPrompt", 0f, "@confirm", "@cancel", true, null, new Action(this.OnPrivacyPolicyCB), null, null);
		}

		/// <summary>
		/// Builds the URL as ContentServer/ChannelID/&lt;localized page name&gt;.htm. The file name
		/// comes from the language table, so each language can point to its own page. The page is
		/// created and shown before its URL and title are set.
		/// </summary>
		private void OnPrivacyPolicyCB()
		{
			string text = LanguageController.GetString("@privacyPolicy");
			string title = LanguageController.GetString("@privacyPolicyTitle");
			string text2 = string.Format("{0}/{1}/{2}.htm", ResConfig.ContentServer, Const.ChannelID, text);
			WebViewPage webViewPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<WebViewPage>("WebViewPage", true, true);
			MgrSingleton<PageManager>.instance.changePage("WebViewPage", false, false);
			webViewPage.setUrl(text2);
			webViewPage.setTitle(title);
		}

		private void OnExitPrivacyPolicy()
		{
		}

		private void OnTermsOfUse()
		{
			MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@openWebWindowPrompt", 0f, "@confirm", "@cancel", true, null, new Action(this.OnTermsOfUseCB), null, null);
		}

		/// <summary>
		/// Has the same structure as OnPrivacyPolicyCB. The format places the channel at {2} and
		/// the name at {1}, so the path shape is also ContentServer/ChannelID/&lt;name&gt;.htm.
		/// </summary>
		private void OnTermsOfUseCB()
		{
			string text = LanguageController.GetString("@termsOfUs");
			string title = LanguageController.GetString("@termsOfUsTitle");
			string text2 = string.Format("{0}/{2}/{1}.htm", ResConfig.ContentServer, text, Const.ChannelID);
			WebViewPage webViewPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<WebViewPage>("WebViewPage", true, true);
			MgrSingleton<PageManager>.instance.changePage("WebViewPage", false, false);
			webViewPage.setUrl(text2);
			webViewPage.setTitle(title);
		}

		private void OnExitTermsOfUse()
		{
		}

		/// <summary>
		/// The contact page is created from its prefab before being pushed, so the push can find it
		/// by name; this page stays underneath it.
		/// </summary>
		private void OnContactUs()
		{
			MgrSingleton<PageManager>.instance.CreatePageByPrefab<ContactUsPage>("ContactUsPage", false, true);
			MgrSingleton<PageManager>.instance.pushPage("ContactUsPage");
		}

		private void OnLogOut()
		{
			MgrSingleton<LoginRequest>.instance.LogOut();
		}
	}
}
