/*
 * Maps PlayerVideoReward rows, looked up by key, one to one into PlayerVideoRewardData. Every
 * query returns null without a game database.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerVideoRewardDataController : DataController<PlayerVideoRewardData, ZalvaNex.PlayerVideoReward> {
		public PlayerVideoRewardDataController() {
		}

		public override PlayerVideoRewardData Convert(ZalvaNex.PlayerVideoReward dbData) {
			PlayerVideoRewardData data = null;
			if(dbData != null) {
				data = new PlayerVideoRewardData();
				// The player id comes from the row's Name, and timesPlayed from timesShowed.
				data.playerId = dbData.Name;
				data.videoRewardId = dbData.rewardIdVal;
				data.timesPlayed = dbData.timesShowedVal;
				// Timestamp text that does not parse leaves timeStamp at 0.
				long.TryParse(dbData.timeStampVal, out data.timeStamp);
			}
			return data;
		}

		public override ZalvaNex.PlayerVideoReward GetById(string id) {
			ZalvaNex.PlayerVideoReward row = null;
			if(gameDB != null) {
				gameDB.PlayerVideoRewardTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerVideoRewardData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerVideoRewardTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerVideoRewardTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerVideoRewardData data) {
		}

	}
}
