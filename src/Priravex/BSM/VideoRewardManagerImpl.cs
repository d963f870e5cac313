/*
 * Answers two kinds of request: lookups that pick a typed reward entry from DataManager's video
 * reward list, and show requests that pass an entry to Unity Ads. A show goes through
 * CanShowVideoReward, then Advertisement.Show with a callback. Every outcome, including a refusal
 * before any ad plays, ends in handleShowResult, which raises one of three static events keyed by
 * the reward id. Listeners subscribe to those events to grant rewards, so they must match the id
 * to know which video finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Priravex.Common;
using Priravex.Common.UI;

namespace Priravex.BSM
{
	/// <summary>
	/// Rewarded videos through Unity Ads. The rewards offered come from the VideoReward rows; one can
	/// be shown while the player's daily count allows it and the ad network has a video ready for its
	/// placement. A failed video shows the video error pop-up.
	/// </summary>
	public class VideoRewardManagerImpl : Manager
	{
		public static VideoRewardManagerImpl instance { get { return Singleton<VideoRewardManagerImpl>.instance; } }
		public static VideoRewardManagerImpl Instance { get { return instance; } }

		public static event Action<string> OnVideoRewardComplete;
		public static event Action<string> OnVideoRewardFailed;
		public static event Action<string> OnVideoRewardSkipped;

		#region Rewards

		protected T getVideoReward<T>(Predicate<T> match = null) where T : VideoRewardData
		{
			List<VideoRewardData> rewards = Singleton<DataManagerImpl>.instance.GetVideoRewardsData();
			// OfType keeps subclasses too, so getVideoReward<VideoRewardData> searches every
			// entry. The first match in list order is returned, or null when none matches or the
			// list is missing.
			return rewards != null ? rewards.OfType<T>().FirstOrDefault(r => match == null || match(r)) : null;
		}

		public StartLevelVideoRewardData GetStartLevelVideoRewardData() { return getVideoReward<StartLevelVideoRewardData>(); }
		public RetryVideoRewardData GetRetryVideoRewardData() { return getVideoReward<RetryVideoRewardData>(); }
		public ContinueVideoRewardData GetContinueVideoRewardData() { return getVideoReward<ContinueVideoRewardData>(); }
		public FillLivesVideoRewardData GetFillLivesVideoRewardData() { return getVideoReward<FillLivesVideoRewardData>(); }
		public MissionVideoRewardData GetMissionVideoRewardData() { return getVideoReward<MissionVideoRewardData>(); }

		public VideoRewardData GetInfiniteModeVideoRewardData()
		{
			return getVideoReward<VideoRewardData>(r => r.placementId == ZalvaNex.VideoRewardPlacementSchema.KeyinfiniteMode);
		}

		/// <summary>
		/// The video that brings a level to 1, 2 or 3 stars; a negative count asks for the main menu's.
		/// </summary>
		public AddStarsVideoRewardData GetAddStarVideoRewardData(int stars)
		{
			// For example, stars 2 maps to TwoStarsEarn and returns the first AddStars entry with
			// those requisites; stars 0 or 4 fall through to None and return null without
			// searching.
			AddStarsVideoRewardRequisites requisites = stars < 0 ? AddStarsVideoRewardRequisites.MainMenu
				: stars == 1 ? AddStarsVideoRewardRequisites.OneStarEarn
				: stars == 2 ? AddStarsVideoRewardRequisites.TwoStarsEarn
				: stars == 3 ? AddStarsVideoRewardRequisites.ThreeStarsEarn : AddStarsVideoRewardRequisites.None;
			return requisites != AddStarsVideoRewardRequisites.None ? getVideoReward<AddStarsVideoRewardData>(r => r.requisites == requisites) : null;
		}

		public DoubleVideoRewardData GetDoubleVideoRewardData(MetaRewardType type, MetaRewardSystem system)
		{
			return getVideoReward<DoubleVideoRewardData>(r => r.rewardType == type && r.rewardSystem == system);
		}

		#endregion

		#region Videos

		public bool CanShowVideoReward(VideoRewardData data)
		{
			// All three must hold: an entry, the player's allowance for that id, and an ad ready
			// for the entry's placement. A null entry stops before either call.
			return data != null && Singleton<PlayerManagerImpl>.instance.CanShowVideoReward(data.id) && Advertisement.IsReady(data.placementId);
		}

		public void ShowLevelInfoVideoReward(VideoRewardData data) { showVideoReward(data); }
		public void ShowAddStarsVideoReward(VideoRewardData data) { showVideoReward(data); }
		public void ShowDoubleVideoReward(VideoRewardData data) { showVideoReward(data); }
		public void ShowFillLivesVideoReward(VideoRewardData data) { showVideoReward(data); }
		public void ShowContinueVideoReward(VideoRewardData data) { showVideoReward(data); }
		public void ShowMissionVideoReward(VideoRewardData data) { showVideoReward(data); }
		public void ShowInfiniteVideoRewrd(VideoRewardData data) { showVideoReward(data); }

		protected void showVideoReward(VideoRewardData data)
		{
			// The id is captured before the check so the failure path can still report it; for a
			// null entry it reports a null id.
			string id = data != null ? data.id : null;
			if (CanShowVideoReward(data))
			{
				ShowOptions options = new ShowOptions();
				options.resultCallback = result => handleShowResult(id, result);
				Advertisement.Show(data.placementId, options);
			}
			else
			{
				// A refused show is handled at once as Failed, so listeners get
				// OnVideoRewardFailed and the video error pop-up opens without any ad being
				// requested.
				handleShowResult(id, ShowResult.Failed);
			}
		}

		protected void handleShowResult(string videoRewardId, ShowResult result)
		{
			if (result == ShowResult.Finished)
			{
				if (OnVideoRewardComplete != null)
				{
					OnVideoRewardComplete(videoRewardId);
				}
			}
			else if (result == ShowResult.Skipped)
			{
				if (OnVideoRewardSkipped != null)
				{
					OnVideoRewardSkipped(videoRewardId);
				}
			}
			else
			{
				Debug.Log("[" + GetType().Name + "] No video to show: " + videoRewardId);
				if (OnVideoRewardFailed != null)
				{
					OnVideoRewardFailed(videoRewardId);
				}
				// The pop-up is forced after the event is raised and receives the reward id as its
				// data.
				Singleton<PopUpManagerImpl>.instance.ShowForcedPopUp((int)PopUpType.VideoError, videoRewardId);
			}
		}

		#endregion

		#region Level counts

		public void LevelPlayed() { }
		public void LevelLoosed() { }

		#endregion
	}
}
