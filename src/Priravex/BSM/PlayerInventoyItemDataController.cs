/*
 * Maps PlayerInventory table rows to PlayerInventoryItemData and finds them by player and product.
 * Both lookups read every row through GetValues and filter in memory. Each returns null when
 * gameDB is not set.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerInventoyItemDataController : DataController<PlayerInventoryItemData, ZalvaNex.PlayerInventory> {
		public PlayerInventoyItemDataController() {
		}

		/// <summary>
		/// A null row yields null rather than an empty record.
		/// </summary>
		public override PlayerInventoryItemData Convert(ZalvaNex.PlayerInventory dbData) {
			PlayerInventoryItemData data = null;
			if(dbData != null) {
				data = new PlayerInventoryItemData();
				data.playerId = dbData.playerIdKeyVal;
				data.productId = dbData.productIdKeyVal;
				data.amount = dbData.amountVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerInventory GetById(string id) {
			ZalvaNex.PlayerInventory row = null;
			if(gameDB != null) {
				gameDB.PlayerInventoryTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerInventoryItemData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerInventoryTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerInventoryTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerInventoryItemData data) {
		}

		/// <summary>
		/// Null means no table; an empty list means the player holds nothing. Ids match by exact
		/// ordinal string equality.
		/// </summary>
		public List<PlayerInventoryItemData> GetPlayerInventoryItems(string playerId) {
			List<PlayerInventoryItemData> values = GetValues();
			return values != null ? values.FindAll(i => i.playerId == playerId) : null;
		}

		/// <summary>
		/// Returns only the first row when a player has several for one product, so amounts from
		/// later rows are not added in.
		/// </summary>
		public PlayerInventoryItemData GetPlayerInventoryItemData(string playerId, string productId) {
			List<PlayerInventoryItemData> values = GetPlayerInventoryItems(playerId);
			return values != null ? values.Find(i => i.productId == productId) : null;
		}
	}
}
