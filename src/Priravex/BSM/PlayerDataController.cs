/*
 * Builds PlayerData profiles from the Player table. Convert makes a default profile named after
 * the row, and AddExtraData replaces each part with what DataManagerImpl returns for that id. A
 * part stays at its default when the getter returns null. The profile therefore depends on
 * DataManagerImpl and gameDB being ready.
 */
using System.Collections.Generic;
using System.Linq;
using TelleFen;

namespace Priravex.BSM {
	/// <summary>
	/// Builds a player's first profile: the Player row plus every Player* row of that player, read
	/// through the data manager's player getters.
	/// </summary>
	public class PlayerDataController : DataController<PlayerData, ZalvaNex.Player> {
		public PlayerDataController() {
		}

		/// <summary>
		/// Only the id comes from the row; every other part starts as PlayerData's empty default.
		/// </summary>
		public override PlayerData Convert(ZalvaNex.Player dbData) {
			PlayerData data = null;
			if(dbData != null) {
				data = new PlayerData();
				data.id = dbData.Name;
			}
			return data;
		}

		public override ZalvaNex.Player GetById(string id) {
			ZalvaNex.Player row = null;
			if(gameDB != null) {
				gameDB.PlayerTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerTable.GetRows()) : null;
		}

		/// <summary>
		/// A part the DB doesn't hold for this player keeps the empty default of PlayerData.
		/// </summary>
		protected override void AddExtraData(PlayerData data) {
			// Stops here when Convert got a null row.
			if(data == null) {
				return;
			}
			DataManagerImpl dataManager = Singleton<DataManagerImpl>.instance;
			string id = data.id;
			data.state = dataManager.GetPlayerStateData(id) ?? data.state;
			data.economy = dataManager.GetPlayerEconomyData(id) ?? data.economy;
			data.progression = dataManager.GetPlayerProgressionData(id) ?? data.progression;
			data.settings = dataManager.GetPlayerSettingsData(id) ?? data.settings;
			data.leaderboard = dataManager.GetPlayerLeaderboardData(id) ?? data.leaderboard;
			data.recipes = dataManager.GetPlayerRecipesData(id) ?? data.recipes;
			data.rewards = dataManager.GetPlayerRewardData(id) ?? data.rewards;
			data.specialOffers = dataManager.GetPlayerSpecialOffers(id) ?? data.specialOffers;
			data.levels = dataManager.GetPlayerLevelsData(id) ?? data.levels;
			data.boosters = dataManager.GetPlayerBoostersData(id) ?? data.boosters;
			data.powerUps = dataManager.GetPlayerPowerUpsData(id) ?? data.powerUps;
			data.places = dataManager.GetPlayerPlacesData(id) ?? data.places;
			data.items = dataManager.GetPlayerItemsData(id) ?? data.items;
			data.inventoryItems = dataManager.GetPlayerInventoryItemsData(id) ?? data.inventoryItems;
			data.pendingUnlocks = dataManager.GetPlayerPendingUnlocksData(id) ?? data.pendingUnlocks;
			// Only the meta missions list is replaced; the rest of the missions record, including
			// dailyQuestMissions, keeps its default.
			data.missions.metaMissions = dataManager.GetPlayerMetaMissionsData(id) ?? data.missions.metaMissions;
			// Read without a player id and with no ?? fallback: every player gets the same slot
			// list, and a null from the getter replaces the empty default.
			data.dailyRewards = dataManager.GetPlayersDailyRewardsData();
			// Filtered here by playerId, so FindAll needs a non-null list from the getter.
			data.videoRewards = dataManager.GetPlayerVideoRewardData().FindAll(v => v.playerId == id);
			// Counts completed FTUE rows for this id: rows (p1, done), (p1, not done) and (p2,
			// done) give 1 for p1. Unlike the readers, this reads gameDB with no null check.
			data.ftueSteps = gameDB.PlayerFtueTable.GetRows().Values.Count(f => f.playerIdKeyVal == id && f.isCompletedVal);
		}
	}
}
