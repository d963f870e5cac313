/*
 * Decides whether the daily challenge can be played, which price tier applies, and which level ids
 * an infinite run draws next, reading configs loaded once from the data manager and the current
 * player's state. The three play checks each resolve the player's current config, test it with
 * isChallengeAvailable, then compare the price tier for the play count against one price type.
 * Levels come from a pool that filterLevels builds from the player's level list and
 * GetInfiniteLevelId drains at random. The pool is emptied when the player-manager event for a
 * free daily challenge fires, so the next request rebuilds it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Priravex.Common;
using GameDBLibrary;
using Priravex.Common.UI;
using TelleFen;

namespace Priravex.BSM
{
	using UnityEngine;
	using System;
	using System.Collections.Generic;
	using Priravex.Common;
	using GameDBLibrary;
	using Priravex.Common.UI;
	using TelleFen;
	using UnityEngine.EventSystems;
	using UnityEngine.SceneManagement;

	public class DailyChallengeManagerImpl : Priravex.Common.Manager
	{
	    public static DailyChallengeManagerImpl instance { get { return Singleton<DailyChallengeManagerImpl>.instance; } }
	    /// <summary>
	    /// Global switches read by every availability and price check; stays null if no config has
	    /// the id "default", and then the three Has*Play checks return false.
	    /// </summary>
	    protected DailyChallengeGameConfigData defaultConfig;
	    protected System.Collections.Generic.List<DailyChallengeConfigData> dailyChallengeConfigs;
	    /// <summary>
	    /// Pool of level ids still to hand out in the current run; ids are removed as they are
	    /// drawn, and a null or empty pool triggers a rebuild.
	    /// </summary>
	    protected List<string> playerLevels;

	    public DailyChallengeManagerImpl()
	    {
	    }

	    /// <summary>
	    /// Both fields must be filled before any availability or price query runs, since
	    /// getFilteredPrices reads defaultConfig with no null check.
	    /// </summary>
	    protected override void LoadData()
	    {
	        base.LoadData();
	        dailyChallengeConfigs = Singleton<DataManagerImpl>.instance.GetAllDailyChallengeConfigs();
			defaultConfig = Singleton<DataManagerImpl>.instance.GetDailyChallengeGameConfigData("default");
	    }

	    protected override void BindEvents()
	    {
	        base.BindEvents();

            PlayerManagerImpl.OnPlayerPlayFreeDailyChallenge += PlayerManagerImplOnOnPlayerPlayFreeDailyChallenge;
        }

		protected override void UnBindEvents()
        {
			base.UnBindEvents();

			PlayerManagerImpl.OnPlayerPlayFreeDailyChallenge -= PlayerManagerImplOnOnPlayerPlayFreeDailyChallenge;
        }
			
		/// <summary>
		/// CheckState runs first so a player with no current config id, but with a config
		/// available, is reset before the three checks read that id.
		/// </summary>
		public bool isDailyChallengeAvailable()
		{
			CheckState ();
			return HasFreePlay() || HasVideoPlay() || HasPayPlay();
		}

		/// <summary>
		/// True only when the global and free-play switches are on, the player's current config
		/// exists and passes isChallengeAvailable, and the tier for timesPlayed is Free.
		/// </summary>
		public bool HasFreePlay() 
		{
			if (defaultConfig != null && defaultConfig.enableDailyChallenge && defaultConfig.enableFreePlay)
			{
				PlayerData playerData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
				if (playerData != null && playerData.dailyChallenge != null)
				{
					DailyChallengeConfigData configData = GetDailyChallengeConfigDataById(playerData.dailyChallenge.currentDailyChallengeConfigId);
					if (configData != null && isChallengeAvailable(configData))
					{
						DailyChallengePriceConfigData priceConfigData = GetPriceConfigData(configData.id, playerData.dailyChallenge.timesPlayed);
						return (priceConfigData != null && priceConfigData.priceType == DailyChallengePriceType.Free);
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Like HasFreePlay, but it also needs the video reward data to exist and be showable, and
		/// the tier must be Video.
		/// </summary>
		public bool HasVideoPlay()
		{
			if (defaultConfig != null && defaultConfig.enableDailyChallenge && defaultConfig.enableVideoPlay)
			{
				PlayerData playerData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
				VideoRewardData dailyChallengeVideoData = Singleton<VideoRewardManagerImpl>.instance.GetInfiniteModeVideoRewardData();

				if (playerData != null && playerData.dailyChallenge != null && dailyChallengeVideoData != null && Singleton<VideoRewardManagerImpl>.instance.CanShowVideoReward(dailyChallengeVideoData))
				{
					DailyChallengeConfigData configData = GetDailyChallengeConfigDataById(playerData.dailyChallenge.currentDailyChallengeConfigId);
					if (configData != null && isChallengeAvailable(configData))
					{
						DailyChallengePriceConfigData priceConfigData = GetPriceConfigData(configData.id, playerData.dailyChallenge.timesPlayed);
						return (priceConfigData != null && priceConfigData.priceType == DailyChallengePriceType.Video);
					}
				}
			}

			return false;
		}

		/// <summary>
		/// When no tier matches, GetPriceConfigData returns a 100-coin SoftCoins fallback, so this
		/// can be true even with no configured tier.
		/// </summary>
		public bool HasPayPlay()
		{
			if (defaultConfig != null && defaultConfig.enableDailyChallenge && defaultConfig.enablePayPlay)
			{
				PlayerData playerData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
				if (playerData != null && playerData.dailyChallenge != null)
				{
					DailyChallengeConfigData configData = GetDailyChallengeConfigDataById(playerData.dailyChallenge.currentDailyChallengeConfigId);
					if (configData != null && isChallengeAvailable(configData))
					{
						DailyChallengePriceConfigData priceConfigData = GetPriceConfigData(configData.id, playerData.dailyChallenge.timesPlayed);
						return (priceConfigData != null && priceConfigData.priceType == DailyChallengePriceType.SoftCoins);
					}
				}
			}

			return false;
		}

	    /// <summary>
	    /// Returns the first config in load order that passes isChallengeAvailable, and only once
	    /// the current player's level index is at least 20; otherwise null.
	    /// </summary>
	    public DailyChallengeConfigData GetDailyChallengeConfigDataByLevel(int level)
	    {
	    	DailyChallengeConfigData result = null;
			int currentLevelIndex = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelIndex();
			if (currentLevelIndex >= 20 && dailyChallengeConfigs != null && dailyChallengeConfigs.Count > 0)
	        {

				foreach (DailyChallengeConfigData value in dailyChallengeConfigs)
	            {
	                if (isChallengeAvailable(value))
	                {
	                    result = value;
	                    break;
	                }
	            }
	        }

	        return result;
	    }

	    /// <summary>
	    /// Linear search by exact, case-sensitive id; a null or empty id, or no match, gives null,
	    /// and the first match wins if ids repeat.
	    /// </summary>
	    public DailyChallengeConfigData GetDailyChallengeConfigDataById(string id)
	    {
	    	DailyChallengeConfigData result = null;
	    	if (dailyChallengeConfigs != null && dailyChallengeConfigs.Count > 0)
	        {
	            foreach (DailyChallengeConfigData value in dailyChallengeConfigs)
	            {
					if (value != null && !string.IsNullOrEmpty(value.id) && !string.IsNullOrEmpty(id) && value.id.Equals(id))
	                {
	                    result = value;
	                    break;
	                }
	            }
	        }
	        return result;
	    }

		/// <summary>
		/// Finds the streak whose index equals streakIndex within the named config; null when the
		/// config, its streak list or the index is missing.
		/// </summary>
		public DailyChallengeStreakData GetStreakData(string configId, int streakIndex, bool includeEvents = false)
	    {
	    	DailyChallengeStreakData result = null;
	    	if (!string.IsNullOrEmpty(configId))
	        {
	            DailyChallengeConfigData configData = GetDailyChallengeConfigDataById(configId);
	            if (configData != null)
	            {
	                if (configData.streaks != null && configData.streaks.Count > 0)
	                {
	                    foreach (DailyChallengeStreakData value in configData.streaks)
	                    {
	                        if (value != null && value.index == streakIndex)
	                        {
	                            result = value;
	                            break;
	                        }
	                    }
	                }
	            }
	        }
	        return result;
	    }

		/// <summary>
		/// Scans the tiers left after filtering by enabled play types, in list order, and returns
		/// the first whose index equals timesPlayed or that loops and has an index below it.
		/// Example: tiers 0 Free, 1 Video, 2 SoftCoins with loop; timesPlayed 5 skips 0 and 1 and
		/// picks 2. A looping tier listed before an exact match wins.
		/// </summary>
		public DailyChallengePriceConfigData GetPriceConfigData(string configId, int timesPlayed)
		{
			DailyChallengePriceConfigData result = null;
			if (!string.IsNullOrEmpty(configId))
			{
				DailyChallengeConfigData configData = GetDailyChallengeConfigDataById(configId);
				if (configData != null)
				{
					if (configData.priceTiers != null && configData.priceTiers.Count > 0)
					{
						List<DailyChallengePriceConfigData> prices = getFilteredPrices(configData.priceTiers);
						foreach (DailyChallengePriceConfigData value in prices)
						{
							if ((value != null && value.index == timesPlayed) || (timesPlayed > value.index && value.loop))
							{
								result = value;
								break;
							}
						}
					}
				}

				// Any non-empty configId with no matching tier falls through to this 100-coin
				// SoftCoins tier, built anew on each call.
				if (result == null)
				{
					Debug.LogWarning("[" + GetType().Name + "] Unable to find a price for DailyChallenge: " + configId + ". Creating 100Coins priceConfig");
					result = new DailyChallengePriceConfigData();
					result.id = "100CoinsHandMade";
					result.loop = false;
					result.index = 0;
					result.amount = 100;
					result.priceType = DailyChallengePriceType.SoftCoins;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns null for a null or empty list. With all three play types on, the original tier
		/// objects are added; otherwise only tiers of enabled types are kept, each as a Clone.
		/// </summary>
		protected List<DailyChallengePriceConfigData> getFilteredPrices(List<DailyChallengePriceConfigData> allprices)
		{
			List<DailyChallengePriceConfigData> result = null;
			if (allprices != null && allprices.Count > 0)
			{
				result = new List<DailyChallengePriceConfigData>();
				if (defaultConfig.enablePayPlay && defaultConfig.enableFreePlay && defaultConfig.enableVideoPlay)
				{
					result.AddRange(allprices);
				}
				else
				{
					DailyChallengePriceConfigData value;
					for (int i = 0; i < allprices.Count; i++) {
						value = allprices [i];
						if ((value.priceType == DailyChallengePriceType.Free && defaultConfig.enableFreePlay)
							|| (value.priceType == DailyChallengePriceType.Video && defaultConfig.enableVideoPlay)
							|| (value.priceType == DailyChallengePriceType.SoftCoins && defaultConfig.enablePayPlay))
						{
							result.Add((DailyChallengePriceConfigData)value.Clone());
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Draws a random id from the pool and removes it, so ids are not repeated until the pool
		/// runs out. An empty pool is rebuilt with the checkCompleted filter, then without it; if
		/// still empty, any level of "MapDefault" is picked. The result stays empty only if that
		/// map has no levels.
		/// </summary>
		public string GetInfiniteLevelId(bool checkCompleted)
		{
			string result = string.Empty;
			if (playerLevels == null || playerLevels.Count <= 0)
				filterLevels(checkCompleted);

			if (playerLevels == null || playerLevels.Count <= 0)
				filterLevels(false);

			if (playerLevels != null && playerLevels.Count > 0)
			{
				int randomIndex = UnityEngine.Random.Range(0, playerLevels.Count);
				result = playerLevels [randomIndex];
				playerLevels.RemoveAt(randomIndex);
			}

			if (string.IsNullOrEmpty(result))
			{
				Debug.LogError("[" + GetType().Name + "] There are no levels availables to play. Using ALL");
				List<MapLevelData> allLevels = Singleton<MapManagerImpl>.instance.GetAllMapLevels("MapDefault");
				if (allLevels != null && allLevels.Count > 0)
				{
					result = allLevels[UnityEngine.Random.Range(0, allLevels.Count)].levelId;
				}
			}
			return result;
		}

		/// <summary>
		/// Rebuilds the pool from the player's levels between the current config's minLevelToAdd
		/// and maxLevelToAdd, the upper bound excluded and capped at the last index. Example: min
		/// 2, max 10, six levels gives maxIndex 5 and adds indexes 2, 3 and 4. With checkCompleted,
		/// ids already in this session's levelsPlayed are skipped.
		/// </summary>
		protected void filterLevels(bool checkCompleted)
		{
			playerLevels = new List<string>();
			PlayerData playerData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
			if (playerData != null && playerData.levels != null && playerData.levels.Count > 0 && playerData.dailyChallenge != null)
			{
				DailyChallengeConfigData configData = GetDailyChallengeConfigDataById(playerData.dailyChallenge.currentDailyChallengeConfigId);

				List<string> levelsPlayedInSession = Singleton<BlackboardImpl>.instance.transientData.infinite.levelsPlayed;
				// If the player's current config id matches no loaded config, the pool stays empty.
				if (configData == null)
					return;
				int minIndex = configData.minLevelToAdd;
				int maxIndex = configData.maxLevelToAdd > playerData.levels.Count - 1 ? playerData.levels.Count - 1 : configData.maxLevelToAdd;
	            if (playerData.levels != null && playerData.levels.Count > 0)
	            {
					for (int i = minIndex; i < maxIndex; i++)
	                {
						PlayerLevelData item = playerData.levels[i];
	                    if (item != null && !string.IsNullOrEmpty(item.levelId))
	                    {
							if ((checkCompleted && !levelsPlayedInSession.Contains(item.levelId)) || !checkCompleted)
							{
								playerLevels.Add(item.levelId);
							}
	                    }
	                }
	            }
			}
		}

		/// <summary>
		/// Resets the player's daily challenge only when the player has no current config id and
		/// some config is available at the current level.
		/// </summary>
		public void CheckState()
		{
			PlayerData playerData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
			DailyChallengeConfigData configData = GetDailyChallengeConfigDataByLevel(Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelIndex());
			if (playerData.dailyChallenge == null || string.IsNullOrEmpty(playerData.dailyChallenge.currentDailyChallengeConfigId))
			{
				if (configData != null)
					Singleton<PlayerManagerImpl>.instance.ResetPlayerDailyChallenge(Singleton<PlayerManagerImpl>.instance.currentPlayerId, true);
			} 
		}

		/// <summary>
		/// Event configs are never available, and end-game configs are available only after the
		/// last level is completed. A non-end-game config is available when the player already has
		/// a current config id, or when the level index is in [minLevelToShow, maxLevelToShow),
		/// with -1 meaning no upper bound. Example: min 20, max -1, level 35 gives true.
		/// </summary>
		protected bool isChallengeAvailable(DailyChallengeConfigData configData)
		{
			int currentPlayerLevelIndex = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelIndex();
			PlayerDailyChallenge playerDailyChallenge = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerDailyChallengeData();
			if (configData.isEvent)
				return false;

			if (Singleton<LevelManagerImpl>.instance.isLastLevelCompleted() && configData.isEndGame)
				return true;

			return ((playerDailyChallenge != null && !string.IsNullOrEmpty(playerDailyChallenge.currentDailyChallengeConfigId) && !configData.isEndGame && !configData.isEndGame) ||
                (configData != null && !configData.isEndGame && configData.minLevelToShow <= currentPlayerLevelIndex && (configData.maxLevelToShow > currentPlayerLevelIndex || configData.maxLevelToShow == -1)));
		}

		/// <summary>
		/// True when the player's current config has a streak at currentStreakIndex with a
		/// non-empty id.
		/// </summary>
		public bool thereAreMoreStreaks()
		{
			PlayerDailyChallenge playerDailyChallenge = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerDailyChallengeData();
			if (playerDailyChallenge != null && !string.IsNullOrEmpty(playerDailyChallenge.currentDailyChallengeConfigId))
			{
				DailyChallengeStreakData streakData = GetStreakData(playerDailyChallenge.currentDailyChallengeConfigId, playerDailyChallenge.currentStreakIndex);
				return streakData != null && !string.IsNullOrEmpty(streakData.id);
			}

			return false;
		}

		/// <summary>
		/// Empties the pool so the next GetInfiniteLevelId call rebuilds it from the current
		/// config.
		/// </summary>
		private void PlayerManagerImplOnOnPlayerPlayFreeDailyChallenge(PlayerData playerData, string configId)
		{
			if (playerLevels != null)
				playerLevels.Clear();
			playerLevels = new List<string>();
		}
	}
}
