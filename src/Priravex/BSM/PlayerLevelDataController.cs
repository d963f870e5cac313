/*
 * Maps PlayerLevel database rows to PlayerLevelData records, one record per row, and adds lookups
 * by player and by player plus level. When no game database is set, every query returns null
 * rather than an empty list.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerLevelDataController : DataController<PlayerLevelData, ZalvaNex.PlayerLevel> {
		public PlayerLevelDataController() {
		}

		/// <summary>
		/// A null row gives null. Otherwise the six fields are copied one to one, with no derived
		/// values.
		/// </summary>
		public override PlayerLevelData Convert(ZalvaNex.PlayerLevel dbData) {
			PlayerLevelData data = null;
			if(dbData != null) {
				data = new PlayerLevelData();
				data.playerId = dbData.playerIdKeyVal;
				data.levelId = dbData.levelIdKeyVal;
				data.score = dbData.scoreVal;
				data.stars = dbData.starsVal;
				data.isCompleted = dbData.isCompletedVal;
				data.timesPlayed = dbData.timesPlayedVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerLevel GetById(string id) {
			ZalvaNex.PlayerLevel row = null;
			if(gameDB != null) {
				gameDB.PlayerLevelTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerLevelData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerLevelTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerLevelTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerLevelData data) {
		}

		/// <summary>
		/// Converts every row before filtering, so the cost grows with the whole table. An unknown
		/// player gives an empty list, not null.
		/// </summary>
		public List<PlayerLevelData> GetPlayerLevelsData(string playerId) {
			List<PlayerLevelData> values = GetValues();
			return values != null ? values.FindAll(l => l.playerId == playerId) : null;
		}

		/// <summary>
		/// Null when the player has no row for the level. If two rows match, Find keeps the first.
		/// </summary>
		public PlayerLevelData GetPlayerLevelData(string playerId, string levelId) {
			List<PlayerLevelData> values = GetPlayerLevelsData(playerId);
			return values != null ? values.Find(l => l.levelId == levelId) : null;
		}
	}
}
