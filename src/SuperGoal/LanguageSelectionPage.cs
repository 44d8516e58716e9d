/*
 * Lets the user pick a language before login. On entry it applies the default language, then fills
 * the dropdown with the supported languages. Each new selection is applied right away. The Next
 * button stores the choice, sets the PlayerPrefs flag isFirstOpenClient and switches to LoginPage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SuperGoal;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class LanguageSelectionPage : BasePage
	{
		private Dropdown dropdown;
		private Text selectionLabel;
		private Text nextText;
		private ClientLanguageType currentLanguage;
		private LanguageType defaultLanguage;
		/// <summary>
		/// Kept in step with the dropdown options, so option index i maps to entry i here.
		/// </summary>
		private List<ClientLanguageType> showLanguageList = new List<ClientLanguageType>();

		public override void onEnter()
		{
			CustomDebug.DebugLog(string.Format("{0} === In Language Selection Page", DateTime.Now));

			MgrSingleton<Global>.instance.IsNetHandled = false;
			dropdown = getVar<Dropdown>("LanguageList");
			if (dropdown == null)
			{
				CustomDebug.DebugLogError("drop down is null");
			}
			selectionLabel = getVar<Text>("SelectionLabel");
			if (selectionLabel == null)
			{
				CustomDebug.DebugLogError("selection label is null");
			}
			nextText = getVar<Text>("NextText");
			defaultLanguage = (LanguageType)MgrSingleton<LanguageController>.instance.GetDefaultLanguage();
			// The two enum types are converted through their integer values.
			currentLanguage = (ClientLanguageType)defaultLanguage;
			MgrSingleton<LanguageController>.instance.UpdateCurrentLanguage(currentLanguage);
			UpdateSelectionLabel(currentLanguage);
			InitializeSelectionList();
		}

		public override void onFunction(string name)
		{
			if (name == "OnNext")
			{
				OnLeavePage();
			}
		}

		/// <summary>
		/// Removes the listeners so the dropdown no longer calls back into this page after it
		/// leaves.
		/// </summary>
		public override void onExit()
		{
			if (dropdown != null)
			{
				dropdown.onValueChanged.RemoveAllListeners();
				dropdown = null;
			}
			selectionLabel = null;
			nextText = null;
		}

		private void InitializeSelectionList()
		{
			List<ClientLanguageType> displaySupportedLanguages = MgrSingleton<LanguageController>.instance.SupportedLanguages;
            var supportedTotal = displaySupportedLanguages.Count;
			// Stays 0, the first option, if no supported language equals the default.
			var currentLanguageValue = 0;
			var showOptions = new List<Dropdown.OptionData>();
            for (int i = 0; i < supportedTotal; i++)
			{
				showLanguageList.Add(displaySupportedLanguages[i]);
				if ((int)displaySupportedLanguages[i] == (int)defaultLanguage)
				{
					currentLanguageValue = i;
				}
				showOptions.Add(new Dropdown.OptionData(MgrSingleton<LanguageController>.instance.GetDisplay(displaySupportedLanguages[i].ToString())));
			}
			dropdown.ClearOptions();
			dropdown.AddOptions(showOptions);
			// Set before the listener is added, so choosing the initial index does not trigger
			// OnValueChanged.
			dropdown.value = currentLanguageValue;
			// Cleared first so that only one handler stays attached.
			dropdown.onValueChanged.RemoveAllListeners();
			dropdown.onValueChanged.AddListener(OnValueChanged);
		}

		private void OnValueChanged(int index)
		{
			currentLanguage = (ClientLanguageType)showLanguageList[index];
			MgrSingleton<LanguageController>.instance.UpdateCurrentLanguage(showLanguageList[index]);
			UpdateSelectionLabel(currentLanguage);
		}

		/// <summary>
		/// The language argument is not read. The label and Next text are fetched again as
		/// localized strings after the language has been updated.
		/// </summary>
		private void UpdateSelectionLabel( ClientLanguageType language)
		{
			var str = LanguageController.GetString("@selectLanguage");
			if (!string.IsNullOrEmpty(str))
			{
				selectionLabel.text = str;
			}
			else
			{
				selectionLabel.text = "Select your language";
			}

			if (nextText != null)
			{
				nextText.text = LanguageController.GetString("@next");
			}
		}

		private void OnLeavePage()
		{
			// Applied once more so the last chosen value is the one in effect when LoginPage
			// loads.
			MgrSingleton<LanguageController>.instance.UpdateCurrentLanguage(currentLanguage);
			PlayerPrefs.SetInt("isFirstOpenClient", 1);

			MgrSingleton<PageManager>.instance.CreatePageByPrefab<LoginPage>("LoginPage");
			MgrSingleton<PageManager>.instance.changePage("LoginPage", true);
		}
	}
}
