// Stand-in for the rewarded-video ad service: no video can be shown, so every request ends in OnVideoRewardFailed.
using System;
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

		protected T getVideoReward<T>(string id) where T : VideoRewardData
		{
			return Singleton<DataManagerImpl>.instance.GetVideoRewardData(id) as T;
		}

		public StartLevelVideoRewardData GetStartLevelVideoRewardData() { return getVideoReward<StartLevelVideoRewardData>(ZalvaNex.VideoRewardSchema.KeyStartLevelFreeRandomBooster); }
		public RetryVideoRewardData GetRetryVideoRewardData() { return getVideoReward<RetryVideoRewardData>(ZalvaNex.VideoRewardSchema.KeyRetryLevelFreeRandomBooster); }
		public ContinueVideoRewardData GetContinueVideoRewardData() { return getVideoReward<ContinueVideoRewardData>(ZalvaNex.VideoRewardSchema.KeyContinueOncePerTry); }
		public FillLivesVideoRewardData GetFillLivesVideoRewardData() { return getVideoReward<FillLivesVideoRewardData>(ZalvaNex.VideoRewardSchema.KeyFillFullLives); }
		public MissionVideoRewardData GetMissionVideoRewardData() { return getVideoReward<MissionVideoRewardData>(ZalvaNex.VideoRewardSchema.KeyMission); }
		public VideoRewardData GetInfiniteModeVideoRewardData() { return getVideoReward<VideoRewardData>(ZalvaNex.VideoRewardSchema.KeyInfinite); }

		/// <summary>
		/// The video that brings a level to 1, 2 or 3 stars; a negative count asks for the main menu's.
		/// </summary>
		public AddStarsVideoRewardData GetAddStarVideoRewardData(int stars)
		{
			string id = stars < 0 ? ZalvaNex.VideoRewardSchema.KeyMainMenuStar
				: stars == 1 ? ZalvaNex.VideoRewardSchema.KeyOneStarEarn
				: stars == 2 ? ZalvaNex.VideoRewardSchema.KeyTwoStarsEarn
				: stars == 3 ? ZalvaNex.VideoRewardSchema.KeyThreeStarsEarn : null;
			return id != null ? getVideoReward<AddStarsVideoRewardData>(id) : null;
		}

		/// <summary>
		/// Only star chests can be doubled: DoubleChestStar01 for the first chest type, and on.
		/// </summary>
		public DoubleVideoRewardData GetDoubleVideoRewardData(MetaRewardType type, MetaRewardSystem system)
		{
			if (system != MetaRewardSystem.Star || type < 0)
			{
				return null;
			}
			return getVideoReward<DoubleVideoRewardData>("DoubleChestStar" + ((int)type + 1).ToString("00"));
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
