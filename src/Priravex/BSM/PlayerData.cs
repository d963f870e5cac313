/*
 * Holds one player's entire profile as a tree of records, one field per kind of progress. The
 * constructor gives each reference-type part except remoteUserId an empty object or list, so code
 * reading a new profile need not check most parts for null. Clone copies the whole tree, and
 * HasPlace searches the places list by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM
{
	/// <summary>
	/// One player's whole profile. Saved as JSON (JsonUtility to PlayerPrefs, Newtonsoft to the remote DB),
	/// so it holds public fields and lists only.
	/// </summary>
	[Serializable]
	public class PlayerData : ICloneable
	{
		/// <summary>
		/// Empty by default; PlayerDataController fills it from the Player row's Name.
		/// </summary>
		public string id;
		public string gameVersion;
		public string remoteUserId;
		public long updateTimestamp;
		public PlayerStateData state;
		public PlayerEconomyData economy;
		public PlayerProgressionData progression;
		public List<PlayerLevelData> levels;
		public List<PlayerBoosterData> boosters;
		public List<PlayerPowerUpData> powerUps;
		/// <summary>
		/// Power-up ids as plain strings, kept apart from the powerUps records.
		/// </summary>
		public List<string> activePowerUps;
		public List<PlayerPlaceData> places;
		public PlayerRecipesData recipes;
		public List<PlayerItemData> items;
		public List<PlayerInventoryItemData> inventoryItems;
		public List<PlayerPendingUnlockData> pendingUnlocks;
		public PlayerMissionsData missions;
		public List<PlayerMetaRewardData> metaRewards;
		public PlayerRewardData rewards;
		public PlayerDailyChallenge dailyChallenge;
		public List<PlayerDailyRewardData> dailyRewards;
		public List<PlayerVideoRewardData> videoRewards;
		public PlayerSpecialOfferData specialOffers;
		public List<PlayerEventData> events;
		public PlayerThreeStarsEventData threeStarEvent;
		public List<PlayerExtraMapLevelsData> extraMaps;
		public PlayerLeaderboardData leaderboard;
		public PlayerSettingsData settings;
		public PlayerABTestData abTest;
		/// <summary>
		/// A count, not a list: PlayerDataController sets it to the number of this player's
		/// completed FTUE rows.
		/// </summary>
		public int ftueSteps;

		/// <summary>
		/// Fields not set here stay at their defaults: remoteUserId null, updateTimestamp and
		/// ftueSteps 0.
		/// </summary>
		public PlayerData()
		{
			id = string.Empty;
			gameVersion = string.Empty;
			state = new PlayerStateData();
			economy = new PlayerEconomyData();
			progression = new PlayerProgressionData();
			levels = new List<PlayerLevelData>();
			boosters = new List<PlayerBoosterData>();
			powerUps = new List<PlayerPowerUpData>();
			activePowerUps = new List<string>();
			places = new List<PlayerPlaceData>();
			recipes = new PlayerRecipesData();
			items = new List<PlayerItemData>();
			inventoryItems = new List<PlayerInventoryItemData>();
			pendingUnlocks = new List<PlayerPendingUnlockData>();
			missions = new PlayerMissionsData();
			metaRewards = new List<PlayerMetaRewardData>();
			rewards = new PlayerRewardData();
			dailyChallenge = new PlayerDailyChallenge();
			dailyRewards = new List<PlayerDailyRewardData>();
			videoRewards = new List<PlayerVideoRewardData>();
			specialOffers = new PlayerSpecialOfferData();
			events = new List<PlayerEventData>();
			threeStarEvent = new PlayerThreeStarsEventData();
			extraMaps = new List<PlayerExtraMapLevelsData>();
			leaderboard = new PlayerLeaderboardData();
			settings = new PlayerSettingsData();
			abTest = new PlayerABTestData();
		}

		/// <summary>
		/// False when places is null; null entries are skipped, and ids match by exact ordinal
		/// string equality.
		/// </summary>
		public bool HasPlace(string placeId)
		{
			return places != null && places.Exists(p => p != null && p.id == placeId);
		}

		/// <summary>
		/// A deep copy made through the same JSON the profile is saved as.
		/// </summary>
		public object Clone()
		{
			// The JSON round trip builds new objects for every serialized part, so editing the
			// copy leaves this profile unchanged.
			return JsonUtility.FromJson<PlayerData>(JsonUtility.ToJson(this));
		}
	}
}
