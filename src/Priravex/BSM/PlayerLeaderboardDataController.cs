/*
 * Maps PlayerLeaderboard table rows to PlayerLeaderboardData. Readers return null when gameDB is
 * not set. AddExtraData adds nothing.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerLeaderboardDataController : DataController<PlayerLeaderboardData, ZalvaNex.PlayerLeaderboard> {
		public PlayerLeaderboardDataController() {
		}

		/// <summary>
		/// The row's Name becomes playerId and its pointsVal becomes stars, so a row with 120
		/// points reads as 120 stars.
		/// </summary>
		public override PlayerLeaderboardData Convert(ZalvaNex.PlayerLeaderboard dbData) {
			PlayerLeaderboardData data = null;
			if(dbData != null) {
				data = new PlayerLeaderboardData();
				data.playerId = dbData.Name;
				data.stars = dbData.pointsVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerLeaderboard GetById(string id) {
			ZalvaNex.PlayerLeaderboard row = null;
			if(gameDB != null) {
				gameDB.PlayerLeaderboardTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerLeaderboardData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerLeaderboardTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerLeaderboardTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerLeaderboardData data) {
		}

	}
}
