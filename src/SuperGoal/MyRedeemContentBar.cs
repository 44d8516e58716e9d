/*
 * Shows one coupon row on the redeem page, either a coupon that has been redeemed or one that has
 * been obtained and not yet redeemed. Each RefreshContent overload clears the other coupon field.
 * After any call exactly one field is set, and OnClick uses that field to choose its response.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class MyRedeemContentBar : SVItemBarBase
	{
		protected override void Awake()
		{
			base.Awake();
			if (this.ClickBtn != null)
			{
				// Clearing listeners first means the button ends up with exactly one OnClick
				// handler.
				this.ClickBtn.onClick.RemoveAllListeners();
				this.ClickBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnClick));
			}
		}

		private void OnClick()
		{
			// For a redeemed coupon: if the email is not confirmed, the page is sent to
			// "resendEmail". If it is confirmed and the coupon has not been sent, the page is sent
			// to "redeemSuccess". If it is confirmed and the coupon was already sent, nothing
			// happens.
			if (this.redeemedCoupon != null)
			{
				if (MgrSingleton<DRAROVOUserManager>.instance.UserInfo.EmailConfirmed)
				{
					if (this.redeemedCoupon.IsSend == 0)
					{
						MgrSingleton<PageManager>.instance.refreshPage("RedeemPage", "redeemSuccess");
					}
				}
				else
				{
					MgrSingleton<PageManager>.instance.refreshPage("RedeemPage", "resendEmail");
				}
			}
			else if (this.obtainedCoupon != null)
			{
				MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, LanguageController.GetString("@itemSaveToBagHint"), 2f, "@confirm", "@cancel", false, null, null, null, null);
			}
		}

		public void RefreshContent(NewRedeemedCoupon coupon)
		{
			this.obtainedCoupon = null;
			this.redeemedCoupon = coupon;
			// Joins the currency symbol and the denomination with no gap, then adds a space and
			// the name; for example, "$", 10 and "Gift" give "$10 Gift".
			this.description.text = string.Format("{0}{1} {2}", RedeemConfigPage.GetCurrencySymbol(coupon.PropType), coupon.Denomination, coupon.Name);
			this.time.text = common.GetLocalDateTime(common.LongToDateTime(this.redeemedCoupon.RedeemedTime).ToLocalTime(), "g");
			this.couponImage.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[coupon.PropType]);
			this.MarkText.gameObject.SetActive(false);
			this.mark.SetActive(true);
			// A nonzero IsSend shows the redeemed state sprite, and zero shows the sending sprite.
			if (coupon.IsSend != 0)
			{
				this.mark.GetComponent<Image>().sprite = DRAROVOResourceManager.LoadAtlas("ui/bagPage/redeemStates/redeems");
			}
			else
			{
				this.mark.GetComponent<Image>().sprite = DRAROVOResourceManager.LoadAtlas("ui/bagPage/redeemStates/sending");
			}
		}

		public void RefreshContent(ObtainedCoupon coupon)
		{
			this.redeemedCoupon = null;
			this.obtainedCoupon = coupon;
			this.description.text = this.obtainedCoupon.Name;
			this.time.text = common.GetLocalDateTime(common.LongToDateTime(this.obtainedCoupon.ObtainedTime).ToLocalTime(), "g");
			this.couponImage.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[coupon.PropType]);
			// Obtained coupons have no send state, so the mark is hidden.
			this.mark.SetActive(false);
		}

		[SerializeField]
		private Image couponImage;

		[SerializeField]
		private Text description;

		[SerializeField]
		private Text time;

		[SerializeField]
		private GameObject mark;

		[SerializeField]
		private Text MarkText;

		[SerializeField]
		private Button ClickBtn;

		public NewRedeemedCoupon redeemedCoupon;

		public ObtainedCoupon obtainedCoupon;
	}
}
