/*
 * Converts reward rows from the game database into reward data objects. Convert resolves the
 * product and loot-table keys through the data manager singleton and stores clones, so editing a
 * reward never changes the shared product or loot table entries. AddExtraData sets productType
 * from the product reward table, keyed by the product id. Table reads return null when no database
 * is loaded.
 */
using System.Collections.Generic;

namespace Priravex.BSM {
	public class MetaRewardDataController : DataController<MetaRewardData, ZalvaNex.MetaReward> {
		public MetaRewardDataController() {
		
		}

		public override MetaRewardData Convert(ZalvaNex.MetaReward dbData) {
			MetaRewardData data					= null;
			if(dbData != null) {
				data							= new MetaRewardData();
				data.id							= dbData.Name;
				data.system						= dbData.systemVal;
				data.category					= dbData.categoryVal;
				data.type						= dbData.typeVal;

				// An empty key skips the lookup and leaves product null. A product that is found
				// is cloned before it is stored.
				ProductData productData			= !string.IsNullOrEmpty(dbData.productKeyVal) ? 
					Singleton<DataManagerImpl>.instance.GetProductData(dbData.productKeyVal) : null;
				data.product					= productData != null ? 
					(ProductData)productData.Clone() : null;
				data.productMinAmount			= dbData.productMinAmountVal;
				data.productMaxAmount			= dbData.productMaxAmountVal;

				MetaRewardLootTableData lootTable	= !string.IsNullOrEmpty(dbData.lootTableKeyVal) ? 
					Singleton<DataManagerImpl>.instance.GetMetaRewardLootTableData(dbData.lootTableKeyVal) : null;
				// The loot table follows the same rule: no lookup for an empty key, and a clone
				// when found.
				data.lootTable					= lootTable != null ? 
					(MetaRewardLootTableData)lootTable.Clone() : null;
				data.lootMinThrows				= dbData.lootMinThrowsVal;
				data.lootMaxThrows				= dbData.lootMaxThrowsVal;
			}
			return data;
		}

		public override ZalvaNex.MetaReward GetById(string id) {
			ZalvaNex.MetaReward data = null;

			if (gameDB != null)
				gameDB.MetaRewardTable.TryGetByKey( id, out data );

			return data;

		}

		public override List<MetaRewardData> GetValues() {
			return gameDB != null ? GetValues(gameDB.MetaRewardTable.GetRows()) : null;

		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.MetaRewardTable.GetRows()) : null;

		}

		protected override void AddExtraData(MetaRewardData data) {
			if(data != null && data.product != null && !string.IsNullOrEmpty(data.product.id)) {
				// When no product reward row exists for the id, productType keeps its Currency
				// default.
				ZalvaNex.ProductMetaReward productMetaReward		= gameDB.ProductMetaRewardTable.GetByKey(data.product.id);
				if(productMetaReward != null) {
					data.productType							= productMetaReward.typeVal;
				}
			}
		}
	}
}
