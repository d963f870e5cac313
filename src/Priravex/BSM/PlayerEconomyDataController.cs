/*
 * Maps PlayerEconomy table rows to PlayerEconomyData coin balances. Each reader returns null when
 * gameDB is not set. AddExtraData adds nothing.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerEconomyDataController : DataController<PlayerEconomyData, ZalvaNex.PlayerEconomy> {
		public PlayerEconomyDataController() {
		}

		/// <summary>
		/// No id is copied into the record, so callers must keep track of the key they fetched it
		/// by.
		/// </summary>
		public override PlayerEconomyData Convert(ZalvaNex.PlayerEconomy dbData) {
			PlayerEconomyData data = null;
			if(dbData != null) {
				data = new PlayerEconomyData();
				data.softCoins = dbData.softCoinsVal;
				data.hardCoins = dbData.hardCoinsVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerEconomy GetById(string id) {
			ZalvaNex.PlayerEconomy row = null;
			if(gameDB != null) {
				gameDB.PlayerEconomyTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerEconomyData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerEconomyTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerEconomyTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerEconomyData data) {
		}

	}
}
