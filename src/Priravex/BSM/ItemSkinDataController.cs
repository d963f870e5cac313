/*
 * Converts ItemSkin rows of gameDB into ItemSkinData and looks rows up by key. Every lookup gives
 * null while gameDB is null, and an absent key leaves the row null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class ItemSkinDataController : DataController<ItemSkinData, ZalvaNex.ItemSkin> {
		public ItemSkinDataController() {
		}

		/// <summary>
		/// A null row gives null, so GetItemSkinData results used for tier skins can hold nulls.
		/// </summary>
		public override ItemSkinData Convert(ZalvaNex.ItemSkin dbData) {
			ItemSkinData data = null;
			if(dbData != null) {
				data = new ItemSkinData();
				data.id = dbData.Name;
				data.name = dbData.nameKeyVal;
				data.thumbnail = ThumbnailData.CreateFromThumbnail(dbData.thumbnailVal);
				data.resourcePath = dbData.resourcePathVal;
			}
			return data;
		}

		public override ZalvaNex.ItemSkin GetById(string id) {
			ZalvaNex.ItemSkin row = null;
			if(gameDB != null) {
				gameDB.ItemSkinTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<ItemSkinData> GetValues() {
			return gameDB != null ? GetValues(gameDB.ItemSkinTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.ItemSkinTable.GetRows()) : null;
		}

		/// <summary>
		/// Nothing is added after conversion.
		/// </summary>
		protected override void AddExtraData(ItemSkinData data) {
		}
	}
}
