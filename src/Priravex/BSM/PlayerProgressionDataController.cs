/*
 * Maps PlayerProgression rows, looked up by row key, to PlayerProgressionData. Every query returns
 * null when no game database is set.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerProgressionDataController : DataController<PlayerProgressionData, ZalvaNex.PlayerProgression> {
		public PlayerProgressionDataController() {
		}

		public override PlayerProgressionData Convert(ZalvaNex.PlayerProgression dbData) {
			PlayerProgressionData data = null;
			if(dbData != null) {
				data = new PlayerProgressionData();
				data.experience = dbData.experienceVal;
				// The experience level is stored as text: "12" gives 12, while text that does not
				// parse, such as "x", leaves it at 0.
				int.TryParse(dbData.experienceLevelKeyVal, out data.experienceLevel);
			}
			return data;
		}

		public override ZalvaNex.PlayerProgression GetById(string id) {
			ZalvaNex.PlayerProgression row = null;
			if(gameDB != null) {
				gameDB.PlayerProgressionTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerProgressionData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerProgressionTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerProgressionTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerProgressionData data) {
		}

	}
}
