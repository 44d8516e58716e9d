/*
 * Shows one sign-in reward entry built from the item passed to the constructor. onEnter finds the
 * widgets, wires the claim click and then fills the name, up to three reward slots and the button
 * state, in that order, since filling uses the found widgets. Claiming sends the promotion and
 * sign-in item IDs to the promotion manager and plays a button sound. ExitPage tears the entry
 * down.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class SignInContent : BasePage
	{
		private PromotionSignInItem signInData;
		
		private Text itemName;
		private Text itemDescription;
		private GameObject claimButton;
		private GameObject claimDisableButton;
		private GameObject claimedButton;
		private List<GameObject> rewardObjects;
		private List<Image> rewardImages;
		private List<Text> rewardAmountsText;
		

		public SignInContent(PromotionSignInItem item)
		{
			signInData = item;
		}

		public override void onEnter()
		{
			InitObject();
			InitEvent();
			RefreshContent();
		}
		
		private void InitObject()
		{
			itemName = getVar<Text>("name");
			itemDescription = getVar<Text>("description");
			claimButton = getVarNode("onClaim");
			claimDisableButton = getVarNode("claimDisable");
			claimedButton = getVarNode("claimed");
			// The three lists are parallel: index i in each refers to the same reward slot.
			rewardObjects = new List<GameObject>
			{
				getVarNode("reward1"),
				getVarNode("reward2"),
				getVarNode("reward3")
			};
			rewardImages = new List<Image>
			{
				getVar<Image>("rewardIcon1"),
				getVar<Image>("rewardIcon2"),
				getVar<Image>("rewardIcon3")
			};
			rewardAmountsText = new List<Text>
			{
				getVar<Text>("rewardAmount1"),
				getVar<Text>("rewardAmount2"),
				getVar<Text>("rewardAmount3")
			};
		}

		private void InitEvent()
		{
			RegClickEvent("onClaim", OnClaim, 0f);
		}

		private void OnClaim()
		{
			MgrSingleton<PromotionManager>.instance.ClaimPromotions(signInData.PromotionID, signInData.SignInItemID);
			AudioController.Instance.SoundPlay("globalButton", 0.8f, false);
		}

		private void RefreshContent()
		{
			itemName.text = signInData.SignInItemDescription;
			itemDescription.text = string.Empty;
			
			// Every slot is hidden first so that slots beyond the prop count stay hidden, e.g. two
			// props show slots 0 and 1 and leave slot 2 off.
			for (var i = 0; i < rewardObjects.Count; i++)
			{
				rewardObjects[i].SetActive(false);
			}
			
			for (var i = 0; i < signInData.Props.Count; i++)
			{
				// Props after the third have no slot and are skipped.
				if (i < 3)
				{
					rewardObjects[i].SetActive(true);
					rewardAmountsText[i].text = signInData.Props[i].PropAmount.ToString("#,##0");
					rewardImages[i].sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[signInData.Props[i].PropType]);
				}
			}

			var status = signInData.Status;
			// Unreached and Expired share the disabled look; any other status leaves the buttons
			// as they were.
			switch (status)
			{
				case PromotionSignInItemStatus.Promotion_SignIn_ItemStatus_Claimable:
					claimButton.SetActive(true);
					claimDisableButton.SetActive(false);
					claimedButton.SetActive(false);
					break;
				case PromotionSignInItemStatus.Promotion_SignIn_ItemStatus_Claimed:
					claimButton.SetActive(false);
					claimDisableButton.SetActive(false);
					claimedButton.SetActive(true);
					break;
				case PromotionSignInItemStatus.Promotion_SignIn_ItemStatus_Unreached:
				case PromotionSignInItemStatus.Promotion_SignIn_ItemStatus_Expired:
					claimButton.SetActive(false);
					claimDisableButton.SetActive(true);
					claimedButton.SetActive(false);
					break;
			}
		}

		/// <summary>
		/// Click and page events are removed before onExit and onDestroy run, so no handler fires
		/// during teardown.
		/// </summary>
		public void ExitPage()
		{
			UnRegClickAllEvent();
			UnRegPageAllEvent();
			onExit();
			onDestroy();
		}
	}
}
