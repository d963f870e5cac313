/*
 * Builds VideoRewardData from gameDB's VideoReward rows, choosing the concrete subclass by probing
 * the seven child tables with the row's Name. The subclass type is the only marker of the kind,
 * since no kind field is set. GetValues and GetIds run over all VideoReward rows, and every lookup
 * returns null while gameDB is null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	/// <summary>
	/// Turns VideoReward rows into video reward data. The child table holding the same key tells the
	/// kind of video, and gives the subclass that is built.
	/// </summary>
	public class VideoRewardDataController : DataController<VideoRewardData, ZalvaNex.VideoReward> {
		public VideoRewardDataController() {
		}

		public override VideoRewardData Convert(ZalvaNex.VideoReward dbData) {
			VideoRewardData data = null;
			// A null gameDB yields null even for a valid row, because the child tables cannot be
			// checked.
			if(dbData != null && gameDB != null) {
				string key = dbData.Name;
				ZalvaNex.VideoRewardAddStars addStars;
				ZalvaNex.VideoRewardContinue continueReward;
				ZalvaNex.VideoRewardDouble doubleReward;
				ZalvaNex.VideoRewardFillLives fillLives;
				ZalvaNex.VideoRewardMission mission;
				ZalvaNex.VideoRewardRetry retry;
				ZalvaNex.VideoRewardStartLevel startLevel;
				// Tables are probed in a fixed order and the first hit wins. For example, a key
				// present in both the Continue and Retry tables becomes a ContinueVideoRewardData,
				// and the retry fields are never read.
				if(gameDB.VideoRewardAddStarsTable.TryGetByKey(key, out addStars)) {
					data = new AddStarsVideoRewardData { starsToAdd = addStars.starsAmountVal, requisites = addStars.requisitesVal };
				} else if(gameDB.VideoRewardContinueTable.TryGetByKey(key, out continueReward)) {
					data = new ContinueVideoRewardData { rewardId = continueReward.rewardKeyVal };
				} else if(gameDB.VideoRewardDoubleTable.TryGetByKey(key, out doubleReward)) {
					data = new DoubleVideoRewardData { requisites = doubleReward.requisitesVal, rewardSystem = doubleReward.rewardSystemVal, rewardType = doubleReward.rewardTypeVal };
				} else if(gameDB.VideoRewardFillLivesTable.TryGetByKey(key, out fillLives)) {
					data = new FillLivesVideoRewardData { livesAmount = fillLives.livesAmountVal, requisites = fillLives.requisitesVal };
				} else if(gameDB.VideoRewardMissionTable.TryGetByKey(key, out mission)) {
					data = new MissionVideoRewardData { missionPoints = mission.missionPointsVal };
				} else if(gameDB.VideoRewardRetryTable.TryGetByKey(key, out retry)) {
					data = new RetryVideoRewardData { boosters = retry.boostersKeyVal, powerUps = retry.powerUpsKeyVal, randomBooster = retry.randomBoosterVal,
						requirement = retry.requirementVal, timeBetweenShows = retry.timeBetweenShowsVal, timeCooldown = retry.timeCooldownVal, failsCooldown = retry.failsCooldownVal };
				} else if(gameDB.VideoRewardStartLevelTable.TryGetByKey(key, out startLevel)) {
					data = new StartLevelVideoRewardData { boosters = startLevel.boostersKeyVal, powerUps = startLevel.powerUpsKeyVal, randomBooster = startLevel.randomBoosterVal,
						requirement = startLevel.requirementVal, timeBetweenShows = startLevel.timeBetweenShowsVal, timeCooldown = startLevel.timeCooldownVal };
				} else {
					// A key found in no child table still produces a base VideoRewardData, so the
					// row is not dropped.
					data = new VideoRewardData();
				}
				// The shared fields are set after the branch, so every subclass and the fallback
				// get id, daily cap, minimum level and placement from the parent row.
				data.id = key;
				data.maxPerDay = dbData.maxPerDayVal;
				data.minLevelToShow = dbData.minLevelToShowVal;
				data.placementId = dbData.placementIdKeyVal;
			}
			return data;
		}

		public override ZalvaNex.VideoReward GetById(string id) {
			ZalvaNex.VideoReward row = null;
			if(gameDB != null) {
				gameDB.VideoRewardTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<VideoRewardData> GetValues() {
			return gameDB != null ? GetValues(gameDB.VideoRewardTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.VideoRewardTable.GetRows()) : null;
		}

		protected override void AddExtraData(VideoRewardData data) {
		}
	}
}
