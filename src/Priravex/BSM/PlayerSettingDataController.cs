/*
 * Maps PlayerSetting rows, looked up by key, to PlayerSettingsData, copying the music, sound and
 * language settings. Every query returns null when no game database is set.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerSettingDataController : DataController<PlayerSettingsData, ZalvaNex.PlayerSetting> {
		public PlayerSettingDataController() {
		}

		public override PlayerSettingsData Convert(ZalvaNex.PlayerSetting dbData) {
			PlayerSettingsData data = null;
			// The true defaults of PlayerSettingsData do not survive here: the row overwrites both
			// flags, and a null row yields null instead of a default record.
			if(dbData != null) {
				data = new PlayerSettingsData();
				data.musicEnabled = dbData.musicEnabledVal;
				data.soundEnabled = dbData.soundEnabledVal;
				data.language = dbData.languageVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerSetting GetById(string id) {
			ZalvaNex.PlayerSetting row = null;
			if(gameDB != null) {
				gameDB.PlayerSettingTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerSettingsData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerSettingTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerSettingTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerSettingsData data) {
		}

	}
}
