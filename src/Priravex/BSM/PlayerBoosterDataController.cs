/*
 * Maps PlayerBooster table rows to PlayerBoosterData and finds a player's boosters. Both lookups
 * read every row through GetValues and filter in memory. Each reader returns null when gameDB is
 * not set.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerBoosterDataController : DataController<PlayerBoosterData, ZalvaNex.PlayerBooster> {
		public PlayerBoosterDataController() {
		}

		/// <summary>
		/// A null row yields null rather than an empty record.
		/// </summary>
		public override PlayerBoosterData Convert(ZalvaNex.PlayerBooster dbData) {
			PlayerBoosterData data = null;
			if(dbData != null) {
				data = new PlayerBoosterData();
				data.playerId = dbData.playerIdKeyVal;
				data.boosterId = dbData.boosterIdKeyVal;
				data.amount = dbData.amountVal;
				data.isUnlocked = dbData.isUnlockedVal;
			}
			return data;
		}

		/// <summary>
		/// row stays null when gameDB is not set, so callers get null for a missing table as for an
		/// unknown key.
		/// </summary>
		public override ZalvaNex.PlayerBooster GetById(string id) {
			ZalvaNex.PlayerBooster row = null;
			if(gameDB != null) {
				gameDB.PlayerBoosterTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerBoosterData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerBoosterTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerBoosterTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerBoosterData data) {
		}

		/// <summary>
		/// Null means no table; an empty list means the player has no boosters. Ids match by exact
		/// ordinal string equality.
		/// </summary>
		public List<PlayerBoosterData> GetPlayerBoosters(string playerId) {
			List<PlayerBoosterData> values = GetValues();
			return values != null ? values.FindAll(b => b.playerId == playerId) : null;
		}

		/// <summary>
		/// If the table holds several rows for one player and booster, only the first is returned.
		/// </summary>
		public PlayerBoosterData GetPlayerBooster(string playerId, string boosterId) {
			List<PlayerBoosterData> values = GetPlayerBoosters(playerId);
			return values != null ? values.Find(b => b.boosterId == boosterId) : null;
		}
	}
}
