/*
 * Drives the daily challenge screen. The back button hides it and asks the current meta game mode
 * to show its challenge panel. Play resolves the level id and stores it on the blackboard. It then
 * opens one of two level info pop-ups, depending on whether a pre-level special offer and a
 * start-level video reward can both be shown.
 */
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM.UI
{
	public class DailyChallengeScreenUIController : UIScreenController
	{

		public void BackButton ()
		{
			Hide ();
			Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ActiveChallengePanel ();
		}

		public void Play ()
		{
			// An empty or null level id leaves Play doing nothing.
			string levelId = Singleton<DailyChallengeManagerImpl>.instance.GetInfiniteLevelId (false);
			if (!string.IsNullOrEmpty (levelId)) {
				// Where the level info reads the level when it is shown again without data, after
				// the fill-lives pop-up.
				Singleton<BlackboardImpl>.instance.transientData.infinite.currentLevel = levelId;
				bool hasSpecialOffer = Singleton<SpecialOfferManagerImpl>.instance.canShowSpecialOffersInPlacement (Placement.PreLevel);
				StartLevelVideoRewardData reward = Singleton<VideoRewardManagerImpl>.instance.GetStartLevelVideoRewardData ();
				// A reward counts only when it exists and the video reward manager allows it to be
				// shown.
				bool hasReward = reward != null && Singleton<VideoRewardManagerImpl>.instance.CanShowVideoReward (reward);
				// When there is no reward, the reward id is passed as an empty string rather than
				// null.
				DailyChallengeLevelInfoUIPopUpController.InifniteLevelInfoPopUpData data = new DailyChallengeLevelInfoUIPopUpController.InifniteLevelInfoPopUpData (levelId, null, hasSpecialOffer, hasReward, reward != null ? reward.id : string.Empty);
				// Both conditions must hold for pop-up 74. Any other mix, including only one of
				// them, opens pop-up 62.
				if (hasSpecialOffer && hasReward) {
					Singleton<PopUpManagerImpl>.instance.ShowPopUp (74, data, false, false, true);
				} else {
					Singleton<PopUpManagerImpl>.instance.ShowPopUp (62, data, false, false, true);
				}
			}
		}
	}
}
