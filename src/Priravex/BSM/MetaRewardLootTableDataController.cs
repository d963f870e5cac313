/*
 * Builds loot tables from the game database. Convert only creates the table with its id and an
 * empty item list. AddExtraData fills the items by scanning every loot item row and keeping those
 * whose table key equals the table id. For each kept row it resolves the item's product and its
 * reward type. Table reads return null when no database is loaded.
 */
using System.Collections.Generic;

namespace Priravex.BSM {
	public class MetaRewardLootTableDataController : DataController<MetaRewardLootTableData, ZalvaNex.MetaRewardLootTable> {
		public MetaRewardLootTableDataController() {
		
		}

		public override MetaRewardLootTableData Convert(ZalvaNex.MetaRewardLootTable dbData) {
			MetaRewardLootTableData data		= null;
			if(dbData != null) {
				data							= new MetaRewardLootTableData();
				data.id							= dbData.Name;
				data.items						= new List<MetaRewardLootTableItemData>();
			}
			return data;
		}

		public override ZalvaNex.MetaRewardLootTable GetById(string id) {
			ZalvaNex.MetaRewardLootTable data = null;

			if (gameDB != null)
				gameDB.MetaRewardLootTableTable.TryGetByKey( id, out data );

			return data;

		}

		public override List<MetaRewardLootTableData> GetValues() {
			return gameDB != null ? GetValues(gameDB.MetaRewardLootTableTable.GetRows()) : null;

		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.MetaRewardLootTableTable.GetRows()) : null;

		}

		protected override void AddExtraData(MetaRewardLootTableData data) {
			// Items are rebuilt from scratch on each call, so running it twice on the same object
			// does not duplicate entries. Each table costs one pass over all item rows.
			if(data != null && !string.IsNullOrEmpty(data.id)) {
				if(data.items != null) {
					data.items.Clear();
				}
				foreach(KeyValuePair<string, ZalvaNex.MetaRewardLootTableItem> keyValue in gameDB.MetaRewardLootTableItemTable.GetRows()) {
					if(keyValue.Value != null) {
						string tableKey							= keyValue.Value.lootTableKeyVal;
						// Matching uses exact, case-sensitive string Equals, and a row with an
						// empty table key belongs to no table.
						if(!string.IsNullOrEmpty(tableKey) && tableKey.Equals(data.id)) {
							if(data.items == null) {
								data.items						= new List<MetaRewardLootTableItemData>();
							}
							MetaRewardLootTableItemData itemData							= new MetaRewardLootTableItemData();
							string productKey						= keyValue.Value.productKeyVal;
							ProductData productData					= Singleton<DataManagerImpl>.instance.GetProductData(productKey);
							itemData.product						= productData != null ? (ProductData)productData.Clone() : null;
							// When the product is missing, the item is still added with a null
							// product and the Currency default type. A warning names the table id
							// and the product key.
							if(itemData.product != null && !string.IsNullOrEmpty(itemData.product.id)) {
								ZalvaNex.ProductMetaReward productMetaReward	= gameDB.ProductMetaRewardTable.GetByKey(itemData.product.id);
								if(productMetaReward != null) {
									itemData.productType						= productMetaReward.typeVal;
								}
							}else {
								Debug.LogWarning(
									"[" + 
									GetType().Name +
									"] Unable to get a product for this loot item: " + data.id +
									" -- " + productKey
								);
							}
							itemData.weight							= keyValue.Value.weightVal;
							itemData.minAmount						= keyValue.Value.minAmountVal;
							itemData.maxAmount						= keyValue.Value.maxAmountVal;
							data.items.Add(itemData);
						}
					}
				}
			}
		}

	}
}
