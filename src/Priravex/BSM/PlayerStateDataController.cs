/*
 * Maps PlayerState rows, looked up by key, one to one into PlayerStateData, copying lives, timers,
 * timestamps, mission points and flags. Every query returns null when no game database is set.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerStateDataController : DataController<PlayerStateData, ZalvaNex.PlayerState> {
		public PlayerStateDataController() {
		}

		/// <summary>
		/// A null row gives null; otherwise each copied field is assigned without any conversion.
		/// </summary>
		public override PlayerStateData Convert(ZalvaNex.PlayerState dbData) {
			PlayerStateData data = null;
			if(dbData != null) {
				data = new PlayerStateData();
				data.lives = dbData.livesVal;
				data.maxLives = dbData.maxLivesVal;
				data.extraLives = dbData.extraLivesVal;
				data.hasInfiniteLives = dbData.hasInfiniteLivesVal;
				// These timestamps arrive as numbers and are copied directly, unlike the text
				// timestamps that other controllers parse.
				data.infiniteLivesTimeStamp = dbData.infiniteLifesTimeStapVal;
				data.lastLostLiveTimeStamp = dbData.lastLostLiveTimeStampVal;
				data.timeBetweenLives = dbData.timeBetweenLivesVal;
				data.lastVideoRewardTimeStamp = dbData.lastVideoRewardTimestamoVal;
				data.lastCompleteDailyMissionTimeStamp = dbData.lastCompleteDailyMissionTimestampVal;
				data.lastCompleteMissionTimeStamp = dbData.lastCompleteMissionTimestamoVal;
				data.levelLoseCount = dbData.levelLoseCountVal;
				data.missionPoints = dbData.missionPointsVal;
				data.missionBigChest = dbData.missionBigChestVal;
				data.rateAppCancelled = dbData.rateAppCancelledVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerState GetById(string id) {
			ZalvaNex.PlayerState row = null;
			if(gameDB != null) {
				gameDB.PlayerStateTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerStateData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerStateTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerStateTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerStateData data) {
		}

	}
}
