/*
 * Runs the coupon redemption screen. On entry it builds one item per coupon held by the mall
 * manager, hides the confirm, success, resend-email and my-redeem panels, and hides the promotion
 * page until exit. Button presses arrive through onFunction and page-refresh messages arrive
 * through OnReceiveMessage, and both look up a tag in one shared action table that onInit fills,
 * so onInit must run before either. The chosen coupon is read from
 * MallManager.CurrentChooseRedeemCoupon by the confirm panel, the redeem request and the success
 * text. A 60-second resend countdown shares its remaining time with MailBindPageManager, so it can
 * resume after the page is left and entered again.
 */
namespace SuperGoal
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	using DG.Tweening;
	using DRAROVO.GoalOn.Frontend.Protocol;
	using static SuperGoal.CustomDebug;
	using XLua;
	
	[Hotfix(HotfixFlag.Stateless)]
	public class RedeemPage : BasePage
	{
		public RedeemPage ()
		{
		}

		/// <summary>
		/// Maps a function or message tag to its handler. onFunction and OnReceiveMessage both look
		/// up this one table, so any registered tag can be triggered either way.
		/// </summary>
		Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

		private void _addFuncAction(string tag, Action funcCallback)
		{
			// The first handler registered for a tag is kept and later ones are ignored, so
			// calling onInit again never throws on duplicate keys.
			if (_onFunctionActions.ContainsKey(tag))
			{
				return;
			}
			 
			_onFunctionActions.Add(tag, funcCallback);
		}

		private Action _getFuncAction(string tag)
		{
			Action funcCallback = null;
			// An unknown tag yields null, which both dispatchers treat as nothing to do.
			var ret = _onFunctionActions.TryGetValue (tag, out funcCallback);
			return ret ? funcCallback : null;
		}

		public override void onInit()
		{
			_addFuncAction ("onBack", OnClose);
			_addFuncAction ("onMyRedeem", OnMyRedeem);
			_addFuncAction ("onCloseRedeemConfirm", OnCloseRedeemConfirm);
			_addFuncAction ("onRedeem", OnRedeem);
			_addFuncAction ("onCancel", onCancel);
			// The close button and the cancel button both only hide the confirm panel.
			_addFuncAction ("onClose", onCancel);
			_addFuncAction ("OnbtnJewelGetMore", OnbtnJewelGetMore);
			_addFuncAction ("onConfirmSendEmail", OnConfirmSendEmail);
			_addFuncAction ("onConfirmRedeemSuccess", OnConfirmRedeemSuccess);
			_addFuncAction ("onViewImmediately", onViewImmediately);
			_addFuncAction ("onReSendEmail", OnReSendEmail);
			_addFuncAction ("onCloseMyRedeemList", OnCloseMyRedeemList);
			_addFuncAction ("onRule", onRule);

			_addFuncAction("displayRedeemContent", DisplayRedeemContent);
			_addFuncAction("redeemSuccess", RedeemSuccess);
			_addFuncAction("guideBindEmail", GuideBindEmail);
			_addFuncAction("displayMyRedeemTransaction", DisplayMyRedeemTransaction);
			_addFuncAction("refreshEmailBindingState", RefreshEmailBindingState);
			_addFuncAction("resendEmail", ResendEmail);
			_addFuncAction("sendEmailSuccess", SendEmailSuccess);
		}

		private int itemCount = 0;
		private DRAROVO.GoalOn.Frontend.Protocol.CouponTemplate emptyCoupon;
		private List<CouponTemplate> coupons;
		public override void onEnter()
		{
			registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

			// Hides the promotion page while this page is open; onExit sends true to show it
			// again.
			MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "displayPage", new object[]{ false } );

			// Binding info is requested again on each entry. Both email flags restart false, so a
			// send on this visit starts a redeem unless the resend button sets isReSendEmail.
			MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();
			isReSendEmail = false;
			isFirstBindEmail = false;

			//接收奖品
			couponItemParent = getVarNode ("RedeemItemParent").GetComponent<RectTransform> ();

			// The list and the item parent must exist before InitItemData, which fills the list
			// and parents the items to the parent.
			coupons = new List<CouponTemplate> ();

			lightEffects = getVarNode ("Effects");
			ShowLightEffects (true);

			myRedeemSVController = getVarNode ("MyRedeemContainer").GetComponent<MyRedeemSVControllerDiamend> ();

			// All four panels start hidden, and the handlers below open them one at a time.
			getVarNode ("RedeemConfirmContent").SetActive (false);
			getVarNode ("RedeemSucceccContent").SetActive (false);
			getVarNode ("ResendEmailContent").SetActive (false);
			getVarNode ("MyRedeemListContent").SetActive (false);

			redeemConfirmAni = getVarNode ("RedeemConfirmAni").GetComponent<DOTweenAnimation> ();
			redeemSucceccAni = getVarNode ("RedeemSucceccAni").GetComponent<DOTweenAnimation> ();
			resendEmailAni = getVarNode ("ResendEmailAni").GetComponent<DOTweenAnimation> ();
			myRedeemListAni = getVarNode ("MyRedeemListAni").GetComponent<DOTweenAnimation> ();
			emailInputField = getVar<InputField> ("emailInputField");
			resendBtn = getVar<Button> ("onReSendEmail");
			timeCounter = getVar<Text> ("TimeCounter");

			InitItemData ();
		}

		private void InitItemData()
		{
			// Clears the list and then copies the mall manager's coupons, so it holds only the
			// current set.
			coupons.Clear ();
			coupons.AddRange (MgrSingleton<MallManager>.instance.Coupons);

			// Scrolling is enabled only above six coupons: with 6 the ScrollRect is off, and with
			// 7 it is on.
			if (coupons.Count > 6)
			{
				getVarNode ("redeemScrollVeiw").GetComponent<ScrollRect> ().enabled = true;
			}
			else
			{
				getVarNode ("redeemScrollVeiw").GetComponent<ScrollRect> ().enabled = false;
			}

			// Each coupon gets its own item view, loaded from the RedeemItemContent prefab, bound
			// to that coupon, parented under RedeemItemParent and entered. This page keeps no
			// reference to the views.
			for (int i = 0; i < coupons.Count; i++)
			{
				RedeemItemContent item = new RedeemItemContent ();
				item.loadPrefabs ("RedeemItemContent", false, true);
				item.SetCoupon (coupons [i]);
				item.setParent (couponItemParent);

				item.onEnter ();
			}
		}

		/// <summary>
		/// Shown (also back from DiamondObtainPage) or left by a page change (onViewImmediately, OnbtnJewelGetMore):
		/// the next coupon list refreshes the shown page or opens it again.
		/// </summary>
		public override void onResume()
		{
			MgrSingleton<MallManager>.instance.SetIsInRedeemPage (true);
		}

		public override void onPause()
		{
			// Mirrors onResume, so the mall manager sees the page as active only while it is in
			// front.
			MgrSingleton<MallManager>.instance.SetIsInRedeemPage (false);
		}

		public override void onExit()
		{

			MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "displayPage", new object[]{ true } );

			// Saves the remaining countdown for ResendEmail to resume, e.g. 42 seconds left
			// resumes at 42. A finished countdown saves 0, and the next one starts at 60.
			MgrSingleton<MailBindPageManager>.instance.CurrentCountTime = curTime;

			resendBtn = null;
			timeCounter = null;

			// Unregisters the same handler onEnter registered, so a page that has been left no
			// longer reacts to refresh messages.
			removeMessageHandler (eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
		}

		public override void onFunction(string name)
		{
			Action _func = _getFuncAction (name);
			if (_func != null) {
				_func ();
			}
		}

		private void DisplayRedeemContent()
		{
			var emailState = MgrSingleton<MailBindPageManager>.instance.GetEmailState ();

			// Opens the confirm panel and replays its tween from the start. The success panel is
			// hidden so only one of the two shows.
			getVarNode ("RedeemConfirmContent").SetActive (true);
			redeemConfirmAni.DORestart (false);
			getVarNode ("RedeemSucceccContent").SetActive (false);

			var diamondPriceObj = this.getVar<Text> ("redeemItemPrice");
			double diamondNum = MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Jewel;
			// Formats the jewel cost with group separators and no decimals, e.g. 12500 shows as
			// 12,500 under a culture that uses commas.
			diamondPriceObj.text = diamondNum.ToString ("#,##0");

			// The coupon's prop type picks both the currency symbol and the index into the icon
			// path table.
			string currencySymbol = RedeemConfigPage.GetCurrencySymbol((int)MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.PropType);

			this.getVar<Image>("redeemItemImage").sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath [(int)MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.PropType]);
			this.getVar<Image> ("redeemItemImage").SetNativeSize();

			// Symbol and denomination are joined directly, e.g. "$" and 10 give "$10".
			this.getVar<Text> ("redeemItemMoney").text = currencySymbol + MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Denomination;
		}

		public void OnReceiveMessage(eUIMessage msg, params object[] msgParams)
		{

			// Only a page refresh with at least two parameters is handled: the first must equal
			// this page's name and the second is the action tag.
			if(msg==eUIMessage.UMSG_PAGE_REFRESH && msgParams !=null && msgParams.Length >1)
			{
				var S1 = msgParams[0] as String;
				var S2 = msgParams[1] as String;

				// Messages meant for other pages are dropped by comparing the first parameter with
				// mPageName.
				if(!String.IsNullOrEmpty(S1) && S1== this.mPageName)
				{
					Action _func = _getFuncAction (S2);
					if (_func != null) {
						_func ();
					}
				}
			}
		}

		private void OnClose()
		{
			// Clears the in-redeem flag, tells the RedeemItemContent views to exit, then returns
			// to the previous page.
			MgrSingleton<MallManager>.instance.SetIsInRedeemPage (false);
			MgrSingleton<PageManager>.instance.refreshPage ("RedeemItemContent", "exit");
			MgrSingleton<PageManager>.instance.BackPage (false);
		}

		private void onCancel()
		{
			getVarNode ("RedeemConfirmContent").SetActive (false);
		}

		private void OnMyRedeem()
		{
			// Only requests the obtained coupons; the list panel is opened by
			// DisplayMyRedeemTransaction, not here. Binding info is requested again only while the
			// email is unconfirmed.
			MgrSingleton<MallManager>.instance.GetUserObtainedCoupons ();
			if (MgrSingleton<DRAROVOUserManager>.instance.UserInfo.EmailConfirmed == false) {
				MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo ();
			}
		}
			
		private void OnCloseRedeemConfirm()
		{
			getVarNode ("RedeemConfirmContent").SetActive (false);
		}

		private void OnRedeem()
		{
			// Sends the chosen coupon's ID, jewel cost, denomination and prop type. This method
			// changes no panel itself.
			MgrSingleton<MallManager>.instance.RequestRedeemCoupon (MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.ID, 
				MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Jewel, 
				MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Denomination
				, MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.PropType);
		}
			
		private void OnbtnJewelGetMore()
		{
			DebugLogFormat.Invoke ( " === 打开获取 钻石 界面  OnbtnJewelGetMore", new object[0] );
			// The page is created from its prefab before changePage switches to it under the same
			// name.
			MgrSingleton<PageManager>.instance.CreatePageByPrefab<DiamondObtainPage> ("DiamondObtainPage", true, true);
			MgrSingleton<PageManager>.instance.changePage("DiamondObtainPage", false, false);
		}

		private void OnConfirmSendEmail()
		{
			getVarNode ("ResendEmailContent").SetActive (false);
		}

		private void OnConfirmRedeemSuccess()
		{
			getVarNode ("RedeemSucceccContent").SetActive (false);
		}
			
		private void onViewImmediately()
		{
			getVarNode ("RedeemSucceccContent").SetActive (false);
			BagPage.show (PropType.Jewels);
		}

		/// <summary>
		/// Set by the resend button. It stops SendEmailSuccess from issuing a redeem request and
		/// stays set until the next onEnter.
		/// </summary>
		private bool isReSendEmail = false;
		private void OnReSendEmail()
		{
			isReSendEmail = true;
			// An empty input falls back to the email already stored on the user info.
			if (string.IsNullOrEmpty (emailInputField.text))
			{
				MgrSingleton<MailBindPageManager>.instance.SendEmailToServer (MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email);
			}
			else
			{
				MgrSingleton<MailBindPageManager>.instance.SendEmailToServer (emailInputField.text);
			}
			// Stopping every coroutine first keeps a single countdown, so curTime falls by one per
			// second. It also cancels a pending DelayShowRedeemRecord.
			StopAllCoroutines();
			StartCoroutine(TimeCountDown());
		}

		private void OnCloseMyRedeemList()
		{
			ShowLightEffects (true);
			getVarNode ("MyRedeemListContent").SetActive (false);
		}
			
		MyRedeemSVControllerDiamend myRedeemSVController;
		RectTransform couponItemParent;
		private UnityEngine.UI.InputField emailInputField;
		private UnityEngine.UI.InputField confirmEmailInputField;
		DG.Tweening.DOTweenAnimation myRedeemListAni;
		DG.Tweening.DOTweenAnimation redeemConfirmAni;
		DG.Tweening.DOTweenAnimation redeemSucceccAni;
		DG.Tweening.DOTweenAnimation resendEmailAni;
		private GameObject lightEffects;
		/// <summary>
		/// Does nothing when the Effects node was not found.
		/// </summary>
		private void ShowLightEffects(bool show)
		{
			if (lightEffects != null)
			{
				lightEffects.SetActive (show);
			}
		}

		/// <summary>
		/// Length of a fresh resend countdown, in seconds.
		/// </summary>
		private const float sumTime = 60f;
		/// <summary>
		/// Seconds left in the countdown. TimeCountDown and onExit share it, and onExit hands it to
		/// MailBindPageManager.
		/// </summary>
		private float curTime = 0f;
		private Button resendBtn;
		private Text timeCounter;
		private bool isFirstBindEmail;
		private IEnumerator TimeCountDown()
		{
			timeCounter.gameObject.SetActive (true);
			// A saved remaining time wins over a fresh 60 seconds, so leaving and entering again
			// does not reset the wait.
			if (MgrSingleton<MailBindPageManager>.instance.CurrentCountTime > 0f)
			{
				curTime = MgrSingleton<MailBindPageManager>.instance.CurrentCountTime;
			}
			else
			{
				curTime = sumTime;
			}
				
			while (curTime > 0f)
			{
				// The value is decremented before it is shown, so a fresh countdown displays 59
				// first and 0 last, about 60 seconds in all.
				curTime--;
				timeCounter.text = string.Format ("({0}s)", (int)curTime);
				// The button stays disabled for the whole countdown and is enabled again once
				// curTime reaches 0.
				if (resendBtn.interactable)
				{
					resendBtn.interactable = false;
				}
				yield return new WaitForSeconds( 1f );
			}

			resendBtn.interactable = true;

			// Clears the saved time so the next countdown starts from 60.
			if (MgrSingleton<MailBindPageManager>.instance.CurrentCountTime > 0f)
			{
				MgrSingleton<MailBindPageManager>.instance.CurrentCountTime = 0f;
			}
				
			timeCounter.gameObject.SetActive (false);
		}

		private void onRule()
		{
			// Asks first in a general prompt, and onRuleCB is handed to that prompt as a callback.
			MgrSingleton<PageManager>.instance.PushGeneralPromptPage (PromptType.PROMPT_NO_TITLE, string.Empty, "@openWebWindowPrompt", 0, "@confirm", "@cancel", true, null, onRuleCB, null, null);
		}

		private void onRuleCB()
		{
			string content = LanguageController.GetString ("@termsOfUs");
			string title = LanguageController.GetString ("@termsOfUsTitle");
			// Builds server/channel/name.htm, with index 2 placed before index 1, e.g. server S,
			// channel 7 and localized name terms give S/7/terms.htm.
			string contentUrl = string.Format ("{0}/{2}/{1}.htm"
				, ResConfig.ContentServer
				, content
				, Const.ChannelID);

			WebPageViewer.OpenWebView (title, contentUrl);
		}

		private void RedeemSuccess()
		{
			// Without a first email binding, the success panel replaces the confirm panel and the
			// bag contents are requested again. Otherwise the resend-email panel is shown instead.
			if (isFirstBindEmail == false) 
			{
				common.setNodesVisible (this, new Dictionary<string,bool> {
					{ "RedeemConfirmContent", false },
					{ "RedeemSucceccContent", true }
				});
				redeemSucceccAni.DORestart (false);
				var redeemSuccessHint = LanguageController.GetString ("@BuyItemSuccessHint");
				// The hint format receives an empty first argument and the denomination as the
				// second.
				this.getVar<Text>("CollectSuccessHint").text = string.Format (redeemSuccessHint, string.Empty, MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Denomination);
				Singleton<BagMgr>.instance.RequestGetPackagePropsRequest(null);
			}
			else
			{
				common.setNodesVisible (this, new Dictionary<string,bool> {
					{ "RedeemConfirmContent", false }
				});
				ResendEmail ();
			}
		}

		private void GuideBindEmail ()
		{
			RedeemMailPage.ShowEmail (null);
		}

		private void DisplayMyRedeemTransaction()
		{
			// Opens the list and hides the light effects, which OnCloseMyRedeemList turns back on.
			getVarNode ("MyRedeemListContent").SetActive (true);
			ShowLightEffects (false);
			myRedeemListAni.DORestart (false);
			StartCoroutine (DelayShowRedeemRecord (0.3f));
		}

		private IEnumerator DelayShowRedeemRecord(float delayDuration)
		{
			// Clears and redraws the list at once and shows the no-data panel when there are no
			// obtained coupons. The data is pushed after the delay, 0.3 s once the open tween has
			// restarted.
			myRedeemSVController.clearData ();
			myRedeemSVController.refresh ();
			getVarNode ("panelHaveNoData").SetActive (MgrSingleton<MallManager>.instance.ObtainedCoupons.Count == 0);
			yield return new WaitForSeconds (delayDuration);
			myRedeemSVController.PushData (MgrSingleton<MallManager>.instance.ObtainedCoupons);
			myRedeemSVController.refresh ();
		}

		private void RefreshEmailBindingState()
		{
			// Runs the confirm display again, which reopens the confirm panel and replays its
			// tween.
			DisplayRedeemContent ();
		}

		private void ResendEmail()
		{
			getVarNode ("ResendEmailContent").SetActive (true);

			// The countdown resumes only when MailBindPageManager holds time left; otherwise the
			// resend button keeps whatever state it has.
			if (MgrSingleton<MailBindPageManager>.instance.CurrentCountTime > 0f)
			{
				StopAllCoroutines();
				StartCoroutine(TimeCountDown());
			}
				
			resendEmailAni.DORestart (false);
			// Both labels get the same localized prefix followed by the user's stored email.
			this.getVar<Text> ("RedeemSucceccEmail").text = LanguageController.GetString ("@checkMailboxLabel") + ": " + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email;
			this.getVar<Text> ("RedeemSucceccEmail2").text = LanguageController.GetString ("@checkMailboxLabel") + ": " + MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email;
		}

		private void SendEmailSuccess()
		{
			// A send that did not come from the resend button completes the pending redeem with
			// the chosen coupon, the same request OnRedeem sends.
			if (isReSendEmail == false) 
			{
				MgrSingleton<MallManager>.instance.RequestRedeemCoupon (MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.ID, 
					MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Jewel, 
					MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Denomination
					, MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.PropType);
			}
			
		}
	}
}
