/*
 * Shows the state of one home-page entry button from a RemindInfo: a status overlay for closed or
 * in-development modules, the parent Button's interactable flag, a corner badge on the left or a
 * "live" badge, and a footer label. The static tables map the numeric value of CornerColor and
 * FooterColor to atlas sprite names under prePath. Start must run before SetData so that
 * statusText points at the overlay's child text.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class HomePageButton : MonoBehaviour
	{
		public static string prePath = "ui/HomePage/";

		/// <summary>
		/// Indexed by (int)info.CornerColor. An empty entry leaves the corner sprite as it is.
		/// </summary>
		public static string[] leftColor = new string[]
		{
			string.Empty,
			"Home-Page_33",
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			"Home-Page_34",
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty
		};

		/// <summary>
		/// Indexed by (int)info.FooterColor, and used the same way for the footer sprite.
		/// </summary>
		public static string[] footColor = new string[]
		{
			string.Empty,
			"Home-Page_37",
			"Home-Page_39",
			string.Empty,
			string.Empty,
			string.Empty,
			"Home-Page_36",
			"Home-Page_38",
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty,
			string.Empty
		};

		public int buttonIndex;

		public Image cornerParent;

		public Text cornerText;

		public Image liveParent;

		public Text liveText;

		public Image footerParent;

		public Text footerText;

		public GameObject statusImageClose;

		public GameObject statusImageLock;

		public Image statusParent;

		public Text statusText;

		private void Start()
		{
			// Replaces any inspector-set statusText with the component on statusImageClose's child
			// named "Text".
			this.statusText = this.statusImageClose.transform.Find("Text").GetComponent<Text>();
		}

		private void setbtnEnable(Button btn, bool active)
		{
			if (btn != null)
			{
				btn.interactable = active;
			}
		}

		public void SetData(RemindInfo info)
		{
			// A null info returns before anything changes, including the active state.
			if (info == null)
			{
				return;
			}
			// The Button sits on the parent. setbtnEnable tolerates its absence.
			Button component = this.gameObject.transform.parent.GetComponent<Button>();
			base.gameObject.SetActive(true);
			// Close and Developing both show the close overlay, hide the lock and disable the
			// button; they differ only in the text key. Open hides the overlay and enables the
			// button. Other statuses leave both unchanged.
			switch (info.Status)
			{
			case AppModuleStatus.AppModule_Status_Close:
				this.statusImageClose.SetActive(true);
				this.statusImageLock.SetActive(false);
				this.statusParent.gameObject.SetActive(true);
				this.setbtnEnable(component, false);
				this.statusText.text = LanguageController.GetString("@homeBtnClose");
				break;
			case AppModuleStatus.AppModule_Status_Developing:
				this.statusImageClose.SetActive(true);
				this.statusImageLock.SetActive(false);
				this.statusParent.gameObject.SetActive(true);
				this.setbtnEnable(component, false);
				this.statusText.text = LanguageController.GetString("@homeBtnDeveleper");
				break;
			default:
				if (info.Status == AppModuleStatus.AppModule_Status_Open)
				{
					this.statusParent.gameObject.SetActive(false);
					this.setbtnEnable(component, true);
				}
				break;
			}
			// An empty corner description hides both badges.
			if (string.IsNullOrEmpty(info.CornerDescription))
			{
				this.cornerParent.gameObject.SetActive(false);
				this.liveParent.gameObject.SetActive(false);
			}
			else if (info.CornerPosition == CornerPosition.Left)
			{
				this.liveParent.gameObject.SetActive(false);
				this.cornerParent.gameObject.SetActive(true);
				this.cornerText.text = info.CornerDescription;
				// Only a Left corner uses the tinted corner badge. Any other position uses the
				// live badge and keeps its sprite.
				string text = HomePageButton.leftColor[(int)info.CornerColor];
				if (!string.IsNullOrEmpty(text))
				{
					this.cornerParent.sprite = DRAROVOResourceManager.LoadAtlas(HomePageButton.prePath + text);
				}
			}
			else
			{
				this.cornerParent.gameObject.SetActive(false);
				this.liveParent.gameObject.SetActive(true);
				this.liveText.text = info.CornerDescription;
			}
			// The footer is shown only when its description is non-empty, though its text is
			// assigned either way.
			this.footerParent.gameObject.SetActive(!string.IsNullOrEmpty(info.FooterDescription));
			this.footerText.text = info.FooterDescription;
			// The footer sprite is updated even when the footer is hidden.
			string text2 = HomePageButton.footColor[(int)info.FooterColor];
			if (!string.IsNullOrEmpty(text2))
			{
				this.footerParent.sprite = DRAROVOResourceManager.LoadAtlas(HomePageButton.prePath + text2);
			}
		}
	}
}
