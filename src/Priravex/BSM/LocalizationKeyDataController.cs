/*
 * Exposes LocalizationKey rows as LocalizationKeyData that hold only the row name.
 * LocalizationManagerImpl reads the per-language texts straight from the rows of the table.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class LocalizationKeyDataController : DataController<LocalizationKeyData, ZalvaNex.LocalizationKey> {
		public LocalizationKeyDataController() {
		}

		public override LocalizationKeyData Convert(ZalvaNex.LocalizationKey dbData) {
			LocalizationKeyData data = null;
			if(dbData != null) {
				data = new LocalizationKeyData();
				data.id = dbData.Name;
			}
			return data;
		}

		/// <summary>
		/// Returns null while gameDB is null or when the key is absent, because TryGetByKey leaves
		/// row null.
		/// </summary>
		public override ZalvaNex.LocalizationKey GetById(string id) {
			ZalvaNex.LocalizationKey row = null;
			if(gameDB != null) {
				gameDB.LocalizationKeyTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<LocalizationKeyData> GetValues() {
			return gameDB != null ? GetValues(gameDB.LocalizationKeyTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.LocalizationKeyTable.GetRows()) : null;
		}

		/// <summary>
		/// No extra data is added after conversion.
		/// </summary>
		protected override void AddExtraData(LocalizationKeyData data) {
		}
	}
}
