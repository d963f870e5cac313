/*
 * Gathers every PlayerReward row of a player into one PlayerRewardData, resolving each reward id
 * through DataManagerImpl into ProductRewardData. GetIds lists the players and GetById returns a
 * player's first row. Convert uses only that row's player id to regather all of the player's rows.
 */
using System.Collections.Generic;
using System.Linq;
using TelleFen;

namespace Priravex.BSM {
	/// <summary>
	/// One record per player, gathered from every PlayerReward row of that player; the id is the player id.
	/// </summary>
	public class PlayerRewardDataController : DataController<PlayerRewardData, ZalvaNex.PlayerReward> {
		public PlayerRewardDataController() {
		}

		public override PlayerRewardData Convert(ZalvaNex.PlayerReward dbData) {
			PlayerRewardData data = null;
			if(dbData != null && gameDB != null) {
				data = new PlayerRewardData();
				List<ZalvaNex.PlayerReward> rows = GetPlayerRows(dbData.playerIdKeyVal);
				foreach(ZalvaNex.PlayerReward row in rows) {
					// Collected rows are skipped, and so are ids for which DataManagerImpl returns
					// no product data.
					ProductRewardData reward = row.isCollectedVal ? null : Singleton<DataManagerImpl>.instance.GetProductRewardData(row.rewardIdKeyVal);
					// Mission rewards go to starRewards; all others go to levelRewards.
					if(reward != null) {
						(reward.isMissionReward ? data.starRewards : data.levelRewards).Add(reward);
					}
				}
			}
			return data;
		}

		public override ZalvaNex.PlayerReward GetById(string id) {
			return gameDB != null ? GetPlayerRows(id).FirstOrDefault() : null;
		}

		public override List<PlayerRewardData> GetValues() {
			return gameDB != null ? GetIds().ConvertAll(GetData) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? gameDB.PlayerRewardTable.GetRows().Values.Select(r => r.playerIdKeyVal).Distinct().ToList() : null;
		}

		protected override void AddExtraData(PlayerRewardData data) {
		}

		protected List<ZalvaNex.PlayerReward> GetPlayerRows(string playerId) {
			return gameDB.PlayerRewardTable.GetRows().Values.Where(r => r.playerIdKeyVal == playerId).ToList();
		}
	}
}
