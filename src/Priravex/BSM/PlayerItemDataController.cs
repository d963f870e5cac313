/*
 * Maps PlayerItem table rows to PlayerItemData and finds a player's items. Both lookups read every
 * row through GetValues and filter in memory. Each returns null when gameDB is not set.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerItemDataController : DataController<PlayerItemData, ZalvaNex.PlayerItem> {
		public PlayerItemDataController() {
		}

		/// <summary>
		/// A null row yields null; state is copied straight from the row's stateVal.
		/// </summary>
		public override PlayerItemData Convert(ZalvaNex.PlayerItem dbData) {
			PlayerItemData data = null;
			if(dbData != null) {
				data = new PlayerItemData();
				data.playerId = dbData.playerIdKeyVal;
				data.itemId = dbData.itemIdKeyVal;
				data.tierId = dbData.tierIdKeyVal;
				data.skinId = dbData.skinIdKeyVal;
				data.state = dbData.stateVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerItem GetById(string id) {
			ZalvaNex.PlayerItem row = null;
			if(gameDB != null) {
				gameDB.PlayerItemTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerItemData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerItemTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerItemTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerItemData data) {
		}

		/// <summary>
		/// Null means no table; an empty list means the player owns no items. Ids match by exact
		/// ordinal string equality.
		/// </summary>
		public List<PlayerItemData> GetPlayerItems(string playerId) {
			List<PlayerItemData> values = GetValues();
			return values != null ? values.FindAll(i => i.playerId == playerId) : null;
		}

		/// <summary>
		/// Matches on itemId only, so with several rows for one item the first wins whatever its
		/// tier or skin.
		/// </summary>
		public PlayerItemData GetPlayerItemData(string playerId, string itemId) {
			List<PlayerItemData> values = GetPlayerItems(playerId);
			return values != null ? values.Find(i => i.itemId == itemId) : null;
		}
	}
}
