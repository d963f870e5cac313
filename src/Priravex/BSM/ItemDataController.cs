/*
 * Turns Item rows of gameDB into ItemData. Each tier key is resolved through the ItemTier table,
 * and each skin key through DataManagerImpl.GetItemSkinData. All lookups return null while gameDB
 * is null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class ItemDataController : DataController<ItemData, ZalvaNex.Item> {
		public ItemDataController() {
		}

		/// <summary>
		/// A null row gives null data.
		/// </summary>
		public override ItemData Convert(ZalvaNex.Item dbData) {
			ItemData data = null;
			if(dbData != null) {
				data = new ItemData();
				data.id = dbData.Name;
				data.name = dbData.nameKeyVal;
				data.thumbnail = ThumbnailData.CreateFromThumbnail(dbData.thumbnailVal);
				data.placeId = dbData.placeIdKeyVal;
				// Tiers are added in the order of the row's tier keys, and that is the order
				// ItemManagerImpl.GetNextItemTierData steps through.
				foreach(string tierKey in dbData.tiersKeyVal) {
					ZalvaNex.ItemTier tier = gameDB.ItemTierTable.GetByKey(tierKey);
					data.tiers.Add(new ItemTierData { id = tier.Name, itemId = tier.itemIdKeyVal, tierId = tier.tierIdKeyVal, skins = tier.skinsKeyVal.ConvertAll(Singleton<DataManagerImpl>.instance.GetItemSkinData) });
				}
			}
			return data;
		}

		public override ZalvaNex.Item GetById(string id) {
			ZalvaNex.Item row = null;
			if(gameDB != null) {
				// TryGetByKey leaves row null for an absent key, so the method returns null.
				gameDB.ItemTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<ItemData> GetValues() {
			return gameDB != null ? GetValues(gameDB.ItemTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.ItemTable.GetRows()) : null;
		}

		protected override void AddExtraData(ItemData data) {
		}
	}
}
