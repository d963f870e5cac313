/*
 * Builds one PlayerSpecialOfferData per player from all of the player's PlayerSpecialOffer rows,
 * looking up each offer's state in the PlayerSpecialOfferState table. The ids are distinct player
 * ids, and GetById returns the player's first row. Convert regathers every row of that player from
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using TelleFen;

namespace Priravex.BSM {
	/// <summary>
	/// One record per player, gathered from every PlayerSpecialOffer row of that player; the id is the player id.
	/// </summary>
	public class PlayerSpecialOfferDataController : DataController<PlayerSpecialOfferData, ZalvaNex.PlayerSpecialOffer> {
		public PlayerSpecialOfferDataController() {
		}

		public override PlayerSpecialOfferData Convert(ZalvaNex.PlayerSpecialOffer dbData) {
			PlayerSpecialOfferData data = null;
			if(dbData != null && gameDB != null) {
				data = new PlayerSpecialOfferData();
				List<ZalvaNex.PlayerSpecialOffer> rows = GetPlayerRows(dbData.playerIdKeyVal);
				// The counters come only from dbData, the row GetById returned, and not from the
				// player's other rows.
				data.levelLoseCycle = dbData.levelLoseCycleVal;
				data.levelsWin = dbData.levelsWinVal;
				data.levelsLose = dbData.levelsLoseVal;
				foreach(ZalvaNex.PlayerSpecialOffer row in rows) {
					PlayerSpecialOfferStateData offer = new PlayerSpecialOfferStateData();
					offer.specialOfferId = row.specialOfferIdKeyVal;
					// A timestamp that fails to parse becomes 0.
					long.TryParse(row.shownTimestampVal, out offer.shownTimestamp);
					long.TryParse(row.boughtTimestampVal, out offer.boughtTimestamp);
					// Linear scan of the state table for each offer; when no state row matches,
					// the offer is Default.
					ZalvaNex.PlayerSpecialOfferState state = gameDB.PlayerSpecialOfferStateTable.GetRows().Values
						.FirstOrDefault(s => s.playerIdKeyVal == row.playerIdKeyVal && s.specialOfferIdKeyVal == row.specialOfferIdKeyVal);
					offer.state = state != null ? state.stateVal : PlayerSpecialOfferState.Default;
					data.specialOffers.Add(offer);
				}
			}
			return data;
		}

		public override ZalvaNex.PlayerSpecialOffer GetById(string id) {
			return gameDB != null ? GetPlayerRows(id).FirstOrDefault() : null;
		}

		public override List<PlayerSpecialOfferData> GetValues() {
			return gameDB != null ? GetIds().ConvertAll(GetData) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? gameDB.PlayerSpecialOfferTable.GetRows().Values.Select(r => r.playerIdKeyVal).Distinct().ToList() : null;
		}

		protected override void AddExtraData(PlayerSpecialOfferData data) {
		}

		protected List<ZalvaNex.PlayerSpecialOffer> GetPlayerRows(string playerId) {
			return gameDB.PlayerSpecialOfferTable.GetRows().Values.Where(r => r.playerIdKeyVal == playerId).ToList();
		}
	}
}
