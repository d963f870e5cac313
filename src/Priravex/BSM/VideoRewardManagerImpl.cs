// Stand-in for the rewarded-video ad service: no video can be shown, so every request ends in OnVideoRewardFailed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Rewarded videos. The rewards offered come from the VideoReward rows; the ad service never has
	/// a video, so CanShowVideoReward is false and a Show* call fails at once.
	/// </summary>
	public class VideoRewardManagerImpl : Manager
	{
		public static VideoRewardManagerImpl instance { get { return Singleton<VideoRewardManagerImpl>.instance; } }
		public static VideoRewardManagerImpl Instance { get { return instance; } }

		public static event Action<string> OnVideoRewardComplete;
		public static event Action<string> OnVideoRewardFailed;
		public static event Action<string> OnVideoRewardSkipped;

		protected int levelsPlayed;
		protected int levelsLost;

		#region Rewards

		protected T getVideoReward<T>(Predicate<T> match = null) where T : VideoRewardData
		{
			List<VideoRewardData> rewards = Singleton<DataManagerImpl>.instance.GetVideoRewardsData();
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
			return false;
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
			string id = data != null ? data.id : null;
			Debug.Log("[" + GetType().Name + "] No video to show: " + id);
			if (OnVideoRewardFailed != null)
			{
				OnVideoRewardFailed(id);
			}
		}

		#endregion

		#region Level counts

		public void LevelPlayed()
		{
			levelsPlayed++;
		}

		public void LevelLoosed()
		{
			levelsLost++;
		}

		#endregion
	}
}
