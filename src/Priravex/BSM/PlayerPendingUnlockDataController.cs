/*
 * Builds PlayerPendingUnlockData from PlayerPendingUnlock rows. For a single player, it also
 * merges in PlayerItemPendingUnlock rows as PlayerItemPendingUnlockData entries, so general and
 * item unlocks come back in one list.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerPendingUnlockDataController : DataController<PlayerPendingUnlockData, ZalvaNex.PlayerPendingUnlock> {
		public PlayerPendingUnlockDataController() {
		}

		public override PlayerPendingUnlockData Convert(ZalvaNex.PlayerPendingUnlock dbData) {
			PlayerPendingUnlockData data = null;
			if(dbData != null) {
				data = new PlayerPendingUnlockData();
				data.id = dbData.unlockIdVal;
				data.playerId = dbData.playerIdKeyVal;
				data.timeToUnlock = dbData.timeToUnlockVal;
				// An unparsable timestamp leaves timeStamp at 0, because TryParse writes 0 when it
				// fails.
				long.TryParse(dbData.timeStampVal, out data.timeStamp);
			}
			return data;
		}

		public override ZalvaNex.PlayerPendingUnlock GetById(string id) {
			ZalvaNex.PlayerPendingUnlock row = null;
			if(gameDB != null) {
				gameDB.PlayerPendingUnlockTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerPendingUnlockData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerPendingUnlockTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerPendingUnlockTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerPendingUnlockData data) {
		}

		/// <summary>
		/// The player's pending unlocks, item ones (PlayerItemPendingUnlock) included.
		/// </summary>
		public List<PlayerPendingUnlockData> GetPlayerPendingUnlocks(string playerId) {
			List<PlayerPendingUnlockData> values = GetValues();
			if(values == null) {
				return null;
			}
			// FindAll builds a new list, so the item entries added below do not alter the list
			// GetValues returned.
			values = values.FindAll(u => u.playerId == playerId);
			foreach(ZalvaNex.PlayerItemPendingUnlock row in gameDB.PlayerItemPendingUnlockTable.GetRows().Values) {
				if(row.playerIdKeyVal == playerId) {
					PlayerItemPendingUnlockData data = new PlayerItemPendingUnlockData();
					// Both id and itemId take the item id, so code that reads only id still gets
					// the item's id.
					data.id = row.itemIdKeyVal;
					data.itemId = row.itemIdKeyVal;
					data.playerId = playerId;
					data.skinId = row.skinIdKeyVal;
					data.tierId = row.tierIdKeyVal;
					data.timeToUnlock = row.timeToUnlockVal;
					// As above, a timestamp that fails to parse becomes 0.
					long.TryParse(row.timeStampVal, out data.timeStamp);
					values.Add(data);
				}
			}
			// General unlocks come first, followed by item unlocks in the order the table
			// enumerates them.
			return values;
		}
	}
}
