/*
 * Shows one recommended match mission as a UI row, built from the mission data passed to the
 * constructor. onEnter must run its steps in order: InitObject looks up the named widgets,
 * InitEvent wires the claim and go clicks, and InitData fills the buttons, progress, description
 * and reward, which needs the widgets found first. Claim sends the mission and promotion IDs to
 * the promotion manager. Go switches the match type to gift tournament and requests the tournament
 * list. onExit unregisters clicks before destroying the page.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class RecommendedMatchMission : BasePage
	{
		private PromotionMatchMission matchMission;
		
		private Text missionDescription;
		private Text buttonText;
		private Text rewardAmount;
		private Image progressBar;
		private Image rewardIcon;
		private GameObject goButton;
		private GameObject claimButton;
		private GameObject claimDisableButton;

		public RecommendedMatchMission(PromotionMatchMission mission)
		{
			matchMission = mission;
		}

		public override void onEnter()
		{
			InitObject();
			InitEvent();
			InitData();
		}

		private void InitObject()
		{
			goButton = getVarNode("onGO");
			claimButton = getVarNode("onClaim");
			claimDisableButton = getVarNode("claimDisable");
			missionDescription = getVar<Text>("missionDecription");
			// The label belongs to the disabled button, so it only shows text in the states that
			// display that button.
			buttonText = getVar<Text>("claimDisableText");
			rewardAmount = getVar<Text>("rewardAmount");
			progressBar = getVar<Image>("progressBar");
			rewardIcon = getVar<Image>("rewardIcon");
		}
		
		private void InitEvent()
		{
			RegClickEvent("onClaim", OnClaim, 2f);
			RegClickEvent("onGO", OnGO, 2f);
		}

		private void InitData()
		{
			var status = matchMission.Status;
			// Exactly one of the three buttons is shown per handled status; Performed leaves the
			// label unchanged because the disabled button is hidden, and any other status leaves
			// the buttons as they were.
			switch (status)
			{
				case PromotionMissionStatus.Promotion_MissionStatus_Claimed:
					claimButton.SetActive(false);
					claimDisableButton.SetActive(true);
					goButton.SetActive(false);
					buttonText.text = LanguageController.GetString("@collectedTxt");
					break;
				case PromotionMissionStatus.Promotion_MissionStatus_Disabled:
					claimButton.SetActive(false);
					claimDisableButton.SetActive(true);
					goButton.SetActive(false);
					buttonText.text = LanguageController.GetString("@claimUnavailable");
					break;
				case PromotionMissionStatus.Promotion_MissionStatus_UnPerformed:
					claimButton.SetActive(false);
					claimDisableButton.SetActive(false);
					goButton.SetActive(true);
					buttonText.text = LanguageController.GetString("@claimUnavailable");
					break;
				case PromotionMissionStatus.Promotion_MissionStatus_Performed:
					claimButton.SetActive(true);
					claimDisableButton.SetActive(false);
					goButton.SetActive(false);
					break;
			}
			
			//进度条
			getVar<Text>("progressText").text = matchMission.CurrentProgress + " / " + matchMission.MaxProgress;
			// Both sides are cast to float so the ratio is not truncated, e.g. 3 of 10 gives a
			// fill of 0.3 rather than 0.
			float ratio = (float)matchMission.CurrentProgress / (float)matchMission.MaxProgress;
			progressBar.fillAmount = ratio;
			
			//任务描述
			missionDescription.text = matchMission.Name;
			
			//奖励
			if (matchMission.Props.Count > 0)
			{
				// Only the first prop is shown; the icon path is the bag page prefix plus the
				// entry for that prop type, and with no props the icon and amount keep their
				// prefab values.
				rewardIcon.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[matchMission.Props[0].PropType]);
				// The format adds group separators and no decimals, e.g. 12345 becomes 12,345.
				rewardAmount.text = matchMission.Props[0].PropAmount.ToString("#,##0");
			}
		}

		private void OnClaim()
		{
			MgrSingleton<PromotionManager>.instance.ClaimRecommendedMatchMission(matchMission.MissionID, matchMission.PromotionID);
		}

		private void OnGO()
		{
			MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
			MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
		}
		
		public override void onExit()
		{
			UnRegClickAllEvent();
			onDestroy();
		}
	}
}
