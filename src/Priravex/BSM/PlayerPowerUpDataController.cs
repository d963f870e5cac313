/*
 * Maps PlayerPowerUp rows one to one into PlayerPowerUpData. It offers lookups by player and by
 * player plus power-up, each of which converts the whole table before filtering. Without a game
 * database, the queries return null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerPowerUpDataController : DataController<PlayerPowerUpData, ZalvaNex.PlayerPowerUp> {
		public PlayerPowerUpDataController() {
		}

		/// <summary>
		/// A null row gives null; the four fields are copied unchanged.
		/// </summary>
		public override PlayerPowerUpData Convert(ZalvaNex.PlayerPowerUp dbData) {
			PlayerPowerUpData data = null;
			if(dbData != null) {
				data = new PlayerPowerUpData();
				data.playerId = dbData.playerIdKeyVal;
				data.powerUpId = dbData.powerUpIdKeyVal;
				data.amount = dbData.amountVal;
				data.locked = dbData.lockedVal;
			}
			return data;
		}

		public override ZalvaNex.PlayerPowerUp GetById(string id) {
			ZalvaNex.PlayerPowerUp row = null;
			if(gameDB != null) {
				gameDB.PlayerPowerUpTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerPowerUpData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerPowerUpTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerPowerUpTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerPowerUpData data) {
		}

		/// <summary>
		/// An unknown player gives an empty list.
		/// </summary>
		public List<PlayerPowerUpData> GetPlayerPowerUps(string playerId) {
			List<PlayerPowerUpData> values = GetValues();
			return values != null ? values.FindAll(p => p.playerId == playerId) : null;
		}

		/// <summary>
		/// Null when the player has no such power-up; with duplicates, the first match is kept.
		/// </summary>
		public PlayerPowerUpData GetPlayerPowerUp(string playerId, string powerUpId) {
			List<PlayerPowerUpData> values = GetPlayerPowerUps(playerId);
			return values != null ? values.Find(p => p.powerUpId == powerUpId) : null;
		}
	}
}
