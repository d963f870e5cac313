/*
 * Maps PlayerDailyReward table rows to PlayerDailyRewardData slots. Readers return null when
 * gameDB is not set. AddExtraData adds nothing, so each record holds only the copied row fields.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerDailyRewardDataController : DataController<PlayerDailyRewardData, ZalvaNex.PlayerDailyReward> {
		public PlayerDailyRewardDataController() {
		}

		/// <summary>
		/// The row's missionPointAmountVal fills missionPoint; a null row gives null.
		/// </summary>
		public override PlayerDailyRewardData Convert(ZalvaNex.PlayerDailyReward dbData) {
			PlayerDailyRewardData data = null;
			if(dbData != null) {
				data = new PlayerDailyRewardData();
				data.index = dbData.indexVal;
				data.isCompleted = dbData.isCompletedVal;
				data.activeTime = dbData.activeTimeVal;
				data.missionPoint = dbData.missionPointAmountVal;
			}
			return data;
		}

		/// <summary>
		/// row stays null when gameDB is not set, so a missing table and an unknown key look the
		/// same.
		/// </summary>
		public override ZalvaNex.PlayerDailyReward GetById(string id) {
			ZalvaNex.PlayerDailyReward row = null;
			if(gameDB != null) {
				gameDB.PlayerDailyRewardTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerDailyRewardData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerDailyRewardTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerDailyRewardTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerDailyRewardData data) {
		}

	}
}
