/*
 * Maps PlayerExperienceLevel table rows to PlayerExperienceLevelData. These records are not per
 * player; each is keyed by the level id that Convert takes from the row's Name. Readers return
 * null when gameDB is not set.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerExperienceLevelDataController : DataController<PlayerExperienceLevelData, ZalvaNex.PlayerExperienceLevel> {
		public PlayerExperienceLevelDataController() {
		}

		/// <summary>
		/// A null row yields null; rewardId holds only the reward's key, not the reward itself.
		/// </summary>
		public override PlayerExperienceLevelData Convert(ZalvaNex.PlayerExperienceLevel dbData) {
			PlayerExperienceLevelData data = null;
			if(dbData != null) {
				data = new PlayerExperienceLevelData();
				data.id = dbData.Name;
				data.experienceToNextLevel = dbData.experienceToNextLevelVal;
				data.rewardId = dbData.rewardIdKeyVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerExperienceLevel GetById(string id) {
			ZalvaNex.PlayerExperienceLevel row = null;
			if(gameDB != null) {
				gameDB.PlayerExperienceLevelTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerExperienceLevelData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerExperienceLevelTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerExperienceLevelTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerExperienceLevelData data) {
		}

	}
}
