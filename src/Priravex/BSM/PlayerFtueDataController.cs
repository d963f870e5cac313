/*
 * Maps PlayerFtue table rows to PlayerFtueData records. PlayerDataController counts these rows
 * from gameDB directly, not through this controller. Readers return null when gameDB is not set.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerFtueDataController : DataController<PlayerFtueData, ZalvaNex.PlayerFtue> {
		public PlayerFtueDataController() {
		}

		/// <summary>
		/// A null row yields null rather than an empty record.
		/// </summary>
		public override PlayerFtueData Convert(ZalvaNex.PlayerFtue dbData) {
			PlayerFtueData data = null;
			if(dbData != null) {
				data = new PlayerFtueData();
				data.playerId = dbData.playerIdKeyVal;
				data.ftueId = dbData.ftueIdVal;
				data.isCompleted = dbData.isCompletedVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerFtue GetById(string id) {
			ZalvaNex.PlayerFtue row = null;
			if(gameDB != null) {
				gameDB.PlayerFtueTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerFtueData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerFtueTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerFtueTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerFtueData data) {
		}

	}
}
