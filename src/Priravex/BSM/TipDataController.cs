/*
 * Converts Tip rows of the game database into TipData, building the thumbnail with
 * ThumbnailData.CreateFromThumbnail. Every lookup returns null when no database is loaded.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class TipDataController : DataController<TipData, ZalvaNex.Tip> {
		public TipDataController() {
		}

		public override TipData Convert(ZalvaNex.Tip dbData) {
			TipData data = null;
			if(dbData != null) {
				data = new TipData();
				data.id = dbData.Name;
				data.text = dbData.textKeyVal;
				// Kept as the level key; TipData stores it as a string, not as a level number.
				data.minLevel = dbData.minLevelKeyVal;
				data.thumbnail = ThumbnailData.CreateFromThumbnail(dbData.thumbnailVal);
			}
			return data;
		}

		public override ZalvaNex.Tip GetById(string id) {
			ZalvaNex.Tip row = null;
			if(gameDB != null) {
				gameDB.TipTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<TipData> GetValues() {
			// Returns null without a database, which differs from an empty table.
			return gameDB != null ? GetValues(gameDB.TipTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.TipTable.GetRows()) : null;
		}

		protected override void AddExtraData(TipData data) {
		}
	}
}
