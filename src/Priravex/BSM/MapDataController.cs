/*
 * Converts Map rows into MapData and fetches rows by key. MapManagerImpl loads the file found at
 * resourcePath. Every lookup returns null while gameDB is null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class MapDataController : DataController<MapData, ZalvaNex.Map> {
		public MapDataController() {
		}

		public override MapData Convert(ZalvaNex.Map dbData) {
			MapData data = null;
			if(dbData != null) {
				data = new MapData();
				data.id = dbData.Name;
				// This path is passed to Resources.Load as a TextAsset, so it is relative to a
				// Resources folder and has no extension.
				data.resourcePath = dbData.resourcePathVal;
			}
			return data;
		}

		public override ZalvaNex.Map GetById(string id) {
			ZalvaNex.Map row = null;
			if(gameDB != null) {
				gameDB.MapTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<MapData> GetValues() {
			return gameDB != null ? GetValues(gameDB.MapTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.MapTable.GetRows()) : null;
		}

		protected override void AddExtraData(MapData data) {
		}
	}
}
