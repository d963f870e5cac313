/*
 * Maps gameDB's WhatsNew rows to WhatsNewData, using the row Name as id. Convert returns null for
 * a null row, and every table lookup returns null while gameDB is null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class WhatsNewDataController : DataController<WhatsNewData, ZalvaNex.WhatsNew> {
		public WhatsNewDataController() {
		}

		public override WhatsNewData Convert(ZalvaNex.WhatsNew dbData) {
			WhatsNewData data = null;
			if(dbData != null) {
				data = new WhatsNewData();
				data.id = dbData.Name;
				data.descriptionText = dbData.descriptionTextKeyVal;
				data.contentResourcePath = dbData.contentResourcePathVal;
				// The minimum level arrives as a key string, not a number, and is stored
				// unchanged.
				data.minLevelToShow = dbData.minLevelToShowKeyVal;
			}
			return data;
		}

		public override ZalvaNex.WhatsNew GetById(string id) {
			ZalvaNex.WhatsNew row = null;
			if(gameDB != null) {
				gameDB.WhatsNewTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<WhatsNewData> GetValues() {
			return gameDB != null ? GetValues(gameDB.WhatsNewTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.WhatsNewTable.GetRows()) : null;
		}

		protected override void AddExtraData(WhatsNewData data) {
		}
	}
}
