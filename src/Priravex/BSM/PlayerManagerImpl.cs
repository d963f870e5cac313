/*
 * Keeps every player's save record in an in-memory dictionary keyed by player id, and offers read
 * and change operations for levels, lives, currencies, power-ups, boosters, items, missions,
 * places, recipes, rewards, offers and events. InitActions picks the current player id, loads all
 * records from DataManagerImpl, then overlays the JSON stored in PlayerPrefs for the current or
 * remote player, and finally makes sure every place exists for that player. Nearly every operation
 * fetches the live record through GetPlayerData and changes it in place. When its saveOnFinish
 * flag is set, it serialises the record back to PlayerPrefs through SavePlayerData, which raises
 * OnPlayerDataChanged. Most operations come in pairs: one taking a player id and a wrapper bound
 * to currentPlayerId. Level completion and mission flow also read and write other singletons (map,
 * mission, blackboard, reward and event managers), and static events tell listeners about changes.
 */
using UnityEngine;
using System.Collections.Generic;
using Priravex.Common;
using Priravex.BSM;
using TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// Manager subclass that also attaches the player checker components to its own GameObject and
	/// drives their initialisation through the base class hooks.
	/// </summary>
	public class PlayerManagerImpl : Manager 
	{
		/// <summary>
		/// Both properties return the same Singleton&lt;PlayerManagerImpl&gt; instance; the
		/// lower-case one is also used from inside the class, for example in CompletePlayerRecipe.
		/// </summary>
		public static PlayerManagerImpl instance { get { return Singleton<PlayerManagerImpl>.instance; } }
		public static PlayerManagerImpl Instance { get { return instance; } }
		/// <summary>
		/// Default record id; InitActions falls back to it whenever testing mode is off or no id
		/// has been set.
		/// </summary>
		public const string LOCAL_PLAYER_ID = "PlayerLocal";
		/// <summary>
		/// Id for a record supplied under the remote PlayerPrefs key; LoadCurrentPlayerData
		/// switches currentPlayerId to it whenever that key holds data.
		/// </summary>
		public const string REMOTE_PLAYER_ID = "PlayerRemote";

		/// <summary>
		/// PlayerPrefs key pattern for a saved record: LOCAL_PLAYER_ID gives the key
		/// "PlayerLocal_data" and REMOTE_PLAYER_ID gives "PlayerRemote_data".
		/// </summary>
		protected const string LOCAL_PLAYER_DATA_FORMAT = "{0}_data";

		public const string PREF_NEED_TO_UPDATE_PLAYER = "pre_need_to_update_player";

		/// <summary>
		/// Records by player id. Getters hand out the stored objects themselves, so callers change
		/// the live record directly; changes reach PlayerPrefs only through SavePlayerData.
		/// </summary>
		protected Dictionary<string, PlayerData> players;

		/// <summary>
		/// Id that every current-player wrapper passes on. InitActions sets it, and
		/// LoadCurrentPlayerData may replace it with REMOTE_PLAYER_ID.
		/// </summary>
		public string currentPlayerId;

		/// <summary>
		/// Honoured only in the editor, because InitActions clears it elsewhere. Only while it is
		/// true can a preset currentPlayerId survive initialisation.
		/// </summary>
		public bool isTestingEnvironment;

		protected string _userId;

		/// <summary>
		/// Checker components that LoadControllers registers and InitControllers initialises and
		/// activates.
		/// </summary>
		protected List<PlayerCheckerController> _checkers; 
		
		/// <summary>
		/// Rebuilds the checker list on each call: it creates a list when none exists and otherwise
		/// clears the old one, so repeated loads never register a checker twice.
		/// </summary>
		protected override void LoadControllers()
		{
			base.LoadControllers();
               if (_checkers == null || _checkers.Count <= 0)
			{
				_checkers = new List<PlayerCheckerController>();
			}
			else
			{
				_checkers.Clear();
			}
			// Registers eight checkers, each with its timer on; InitControllers initialises them
			// in this order.
			AddChecker<PlayerLivesChecker>(true);
			AddChecker<PlayerDailyChallengeChecker>(true);
			AddChecker<PlayerDailyMissionChecker>(true);
			AddChecker<PlayerVideoRewardChecker>(true);
			AddChecker<PlayerSpecialOffersChecker>(true);
			AddChecker<PlayerDailyRewardChecker>(true);
			AddChecker<PlayerMissionVideoRewardChecker>(true);
			AddChecker<PlayerEventsChecker>(true);
		}
		
		/// <summary>
		/// Reuses a component of type T that is already on this GameObject. Only a newly added
		/// component gets UseTimer assigned, so an existing one keeps its current value.
		/// </summary>
		protected void AddChecker<T>(bool useTimer) where T : PlayerCheckerController
		{
               var checker = base.GetComponent<T>();
			if (checker == null)
			{
                    checker = base.gameObject.AddComponent<T>();
				checker.UseTimer = useTimer;
			}
			_checkers.Add(checker);
		}

		/// <summary>
		/// Runs Init(false) and then Activate on each registered checker, skipping null entries. It
		/// relies on LoadControllers having filled _checkers first.
		/// </summary>
		protected override void InitControllers()
		{
			base.InitControllers();

			if (_checkers != null && _checkers.Count > 0)
			{
				foreach (var checker in _checkers)
				{
					if (checker != null)
					{
						checker.Init(false);
						checker.Activate();
					}
				}
			}
		}
		
		/// <summary>
		/// Chooses the player id, then loads data in a fixed order. Database records come first,
		/// then the PlayerPrefs overlay, which needs the dictionary to exist, then place creation,
		/// which needs the current player's record.
		/// </summary>
		protected override void InitActions(bool forceInit)
		{
			base.InitActions(forceInit);
			// Outside the editor the flag is always cleared, so a built game always ends up with
			// currentPlayerId set to LOCAL_PLAYER_ID here, whatever was serialised.
			isTestingEnvironment = UnityEngine.Application.isEditor ? isTestingEnvironment : false;
			if (string.IsNullOrEmpty(currentPlayerId) || !isTestingEnvironment)
			{
				currentPlayerId = LOCAL_PLAYER_ID;
			}
               LoadPlayersData(forceInit);
			LoadCurrentPlayerData();
			SetAllPlacesAvailables();
		}

		/// <summary>
		/// Rebuilds the dictionary only when it is null or empty, or when forceInit is true;
		/// otherwise the existing in-memory records are kept, unsaved edits included. Each database
		/// record with a non-empty id is stored as a Clone, and a later record with the same id
		/// overwrites an earlier one.
		/// </summary>
		protected void LoadPlayersData(bool forceInit = false)
		{
               if (players == null || players.Count <= 0 || forceInit)
			{
				if (players != null)
				{
					players.Clear();
				}
				// A fresh dictionary is allocated even after Clear, so a reference to the old
				// dictionary held elsewhere no longer sees updates.
				players = new Dictionary<string, PlayerData>();
				List<PlayerData> dataList = Singleton<DataManagerImpl>.instance.GetPlayersData();
				if (dataList != null && dataList.Count > 0)
				{
					foreach (var data in dataList)
					{
						if (data != null && !string.IsNullOrEmpty(data.id))
						{
							// Sorting PlayerLevels
							if (data.levels != null && data.levels.Count > 0)
							{
								// Levels are put in level-index order before storing. Code that
								// walks levels from the end, such as
								// GetLastCurrentPlayerLevelCompletedId, depends on this order.
								data.levels.Sort(PlayerLevelData.CreateComparerByLevelIndex());
							}
							players[data.id] = (PlayerData)data.Clone();
						}
					}
				}
				else
				{
					Debug.LogWarning("[" + GetType().Name + "] There is no players data in the DB.");
				}
			}
		}

          /// <summary>
          /// Overlays saved JSON onto the dictionary. The remote key wins: when it holds data,
          /// currentPlayerId becomes REMOTE_PLAYER_ID and that JSON is used; otherwise the key for
          /// the current id is read. The parsed record replaces any database record under the same
          /// id, with its levels sorted again. When neither key has data, the database record stays
          /// in place.
          /// </summary>
          protected void LoadCurrentPlayerData()
          {
               var key = string.Format(LOCAL_PLAYER_DATA_FORMAT, PlayerManagerImpl.REMOTE_PLAYER_ID);

               var json = PlayerPrefs.GetString(key, string.Empty);

               if (string.IsNullOrEmpty(json))
               {
                    var keyA = string.Format(LOCAL_PLAYER_DATA_FORMAT, currentPlayerId);
                    json = PlayerPrefs.GetString(keyA, string.Empty);
               }
               else
               {
                    currentPlayerId = PlayerManagerImpl.REMOTE_PLAYER_ID;
               }

               if (!string.IsNullOrEmpty(json))
               {
                    var playerData = JsonUtility.FromJson<PlayerData>(json);
                    // When the dictionary is null, the parsed record is dropped.
                    if (players != null)
                    {
                         if (playerData != null && playerData.levels != null && playerData.levels.Count > 0)
                         {
                              playerData.levels.Sort(PlayerLevelData.CreateComparerByLevelIndex());
                         }

                         players[currentPlayerId] = playerData;
                    }
               }
          }


          /// <summary>
          /// Reads straight from DataManagerImpl, bypassing the in-memory dictionary and therefore
          /// any unsaved or PlayerPrefs-loaded changes.
          /// </summary>
          public PlayerData GetPlayerDBData(string playerId)
          {
               return Singleton<DataManagerImpl>.instance.GetPlayerData(playerId);
          }

          public PlayerData GetCurrentPlayerDBData()
          {
               return !string.IsNullOrEmpty(currentPlayerId) ? Singleton<DataManagerImpl>.instance.GetPlayerData(currentPlayerId) : null;
          }

		/// <summary>
		/// The lookup behind nearly every other method. An empty id, an empty dictionary or an
		/// unknown key logs a warning and returns null, so most callers quietly do nothing for an
		/// unknown player.
		/// </summary>
		public PlayerData GetPlayerData(string playerId)
		{
			PlayerData playerData = null;
               if (!string.IsNullOrEmpty(playerId) && players != null && players.Count > 0 && players.ContainsKey(playerId))
			{
                    playerData = players[playerId];
               }
               else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to get player data. Null players or invalid id: " + playerId);
			}
			return playerData;
		}

		public PlayerData GetCurrentPlayerData()
		{
			return GetPlayerData(currentPlayerId);
		}

          /// <summary>
          /// Replaces the whole record under playerId, sorting its levels first. It refuses with a
          /// warning while the dictionary is empty, so it cannot create the first record; it
          /// neither saves nor raises events.
          /// </summary>
          public void SetPlayerData(string playerId, PlayerData newPlayerData)
		{
               if (!string.IsNullOrEmpty(playerId) && players != null && players.Count > 0)
			{
                    if (newPlayerData != null && newPlayerData.levels != null && newPlayerData.levels.Count > 0)
                    {
                         newPlayerData.levels.Sort(PlayerLevelData.CreateComparerByLevelIndex());
                    }
                    players[playerId] = newPlayerData;
               }
               else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to set player data. Null players or invalid id: " + playerId);
			}
		}

		public void SetCurrentPlayerData(PlayerData newPlayerData)
		{
			SetPlayerData(currentPlayerId, newPlayerData);
		}

		/// <summary>
		/// Drops the remote record from memory and deletes its PlayerPrefs key, so the next
		/// LoadCurrentPlayerData falls back to the current id's own key. currentPlayerId is left
		/// unchanged here.
		/// </summary>
		public void RemoveRemotePlayerData()
		{
               if (!string.IsNullOrEmpty(REMOTE_PLAYER_ID) && players.ContainsKey(REMOTE_PLAYER_ID))
			{
                    players.Remove(REMOTE_PLAYER_ID);

                    var e = string.Format(LOCAL_PLAYER_DATA_FORMAT, REMOTE_PLAYER_ID);

                    if (PlayerPrefs.HasKey(e))
                    {
                         PlayerPrefs.DeleteKey(e);
                    }
               }
		}

          /// <summary>
          /// Serialises the in-memory record with JsonUtility under "{playerId}_data" and then
          /// raises OnPlayerDataChanged, passing syncRemote on. PlayerPrefs.Save is not called
          /// here; Unity writes PlayerPrefs to disk on application quit.
          /// </summary>
          public void SavePlayerData(string playerId, bool syncRemote = true)
          {
               var player = GetPlayerData(playerId);
               if (player != null)
			{
                    var key = string.Format(LOCAL_PLAYER_DATA_FORMAT, playerId);
                    var json = JsonUtility.ToJson(player);
                    PlayerPrefs.SetString(key, json);
                    NotifyPlayerDataChanged(player, syncRemote);	
               }
               else
			{
                    Debug.LogError("[" + GetType().Name + "] Unable to save player. Null data or invalid id: " + playerId);
               }
          }

		public void SaveCurrentPlayerData(bool syncRemote = true)
		{
			SavePlayerData(currentPlayerId, syncRemote);
		}
		
		public string GetUserID()
		{
			// The user id lives under its own PlayerPrefs key, separate from the player record;
			// GetString returns the null default when the key is absent.
			return PlayerPrefs.GetString("pref_user_id", null);
		}

		public void SetUserID(string userId)
		{
			PlayerPrefs.SetString("pref_user_id", userId);
		}

		public System.Version GetCurrentPlayerVersion()
		{
			return GetPlayerVersion(currentPlayerId);
		}

		/// <summary>
		/// Parses gameVersion with System.Version; "1.4.2" gives Major 1, Minor 4 and Build 2. Null
		/// data or an empty string returns null, while a malformed string makes the constructor
		/// throw.
		/// </summary>
		public System.Version GetPlayerVersion(string playerId)
		{
			System.Version version = null;

			PlayerData data = GetPlayerData(playerId);
			if (data != null && !string.IsNullOrEmpty(data.gameVersion))
			{
				version = new System.Version(data.gameVersion);
			}

			return version;
		}

		public string GetCurrentPlayerVersionString()
		{
			return GetPlayerVersionString(currentPlayerId);
		}

		public string GetPlayerVersionString(string playerId)
		{
			string version = null;

			PlayerData data = GetPlayerData(playerId);
			if (data != null && !string.IsNullOrEmpty(data.gameVersion))
			{
				version = data.gameVersion;
			}

			return version;
		}

		public void SetCurrentPlayerVersion(System.Version newVersion, bool saveOnFinish = false)
		{
			SetPlayerVersion(currentPlayerId, newVersion, saveOnFinish);
		}

		public void SetPlayerVersion(string playerId, System.Version newVersion, bool saveOnFinish = false)
		{
			// Writes newVersion.ToString() into the record. The save is still attempted when the
			// player is missing, and SavePlayerData then only logs an error.
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				player.gameVersion = newVersion.ToString();
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

		/// <summary>
		/// The only place OnPlayerDataChanged is raised; SavePlayerData calls it after every write,
		/// forwarding whether listeners should sync remotely.
		/// </summary>
		protected void NotifyPlayerDataChanged(PlayerData playerData, bool syncRemote)
		{
			if (OnPlayerDataChanged != null)
			{
				OnPlayerDataChanged(playerData, syncRemote);
			}
		}

		// ======== PLAYER A/B TEST ======== //

		public PlayerABTestData GetPlayerABTestData(string playerId)
		{
			// Returns the live abTest object, or null for an unknown player.
			var player = GetPlayerData(playerId);
			return player != null ? player.abTest : null;
		}

		public PlayerABTestData GetCurrentPlayerABTestData()
		{
			return GetPlayerABTestData(currentPlayerId);
		}


		// ============ //

		// ======== PLAYER POWER UPS ======== //

		public List<string> GetPlayerActivePowerUps(string playerId)
		{
			var player = GetPlayerData(playerId);
			// Returns the stored list itself, so adding to it changes the player directly;
			// AddActivePowerUp and RemoveActivePowerUp are the checked paths.
			return player != null ? player.activePowerUps : null;
		}

		public List<string> GetCurrentPlayerActivePowerUps()
		{
			return GetPlayerActivePowerUps(currentPlayerId);
		}

		public List<PlayerPowerUpData> GetPlayerPoweUps(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null ? player.powerUps : null;
		}

		public List<PlayerPowerUpData> GetCurrentPlayerPowerUps()
		{
			return GetPlayerPoweUps(currentPlayerId);
		}

		/// <summary>
		/// Linear search in which the first entry with an equal powerUpId wins. Returns null when
		/// the player or list is missing or nothing matches.
		/// </summary>
		public PlayerPowerUpData GetPlayerPowerUp(string playerId, string powerUpId)
		{
			PlayerPowerUpData powerUpData = null;
			var powerUps = GetPlayerPoweUps(playerId);
			if (powerUps != null && powerUps.Count > 0)
			{
				foreach (var item in powerUps)
				{
					if (item != null && item.powerUpId.Equals(powerUpId))
					{
						powerUpData = item;
                              break;
					}
				}
			}
			return powerUpData;
		}

		public void AddActivePowerUpToCurrentPlayer(string powerUpId, bool saveOnFinish = false)
		{
			AddActivePowerUp(currentPlayerId, powerUpId, saveOnFinish);
		}

		/// <summary>
		/// Adds the id only when it is non-empty, the list exists and the id is not yet present, so
		/// the list never gains a duplicate. The save happens only after an actual addition with
		/// saveOnFinish set.
		/// </summary>
		public void AddActivePowerUp(string playerId, string powerUpId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (!string.IsNullOrEmpty(powerUpId) && player != null && player.activePowerUps != null && !player.activePowerUps.Contains(powerUpId))
			{
				player.activePowerUps.Add(powerUpId);
				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
		}

		public void RemoveActivePowerUpFromCurrentPlayer(string powerUpId, bool saveOnFinish = false)
		{
			RemoveActivePowerUp(currentPlayerId, powerUpId, saveOnFinish);
		}

		/// <summary>
		/// Mirror of AddActivePowerUp: removes the id only when present, and saves only after an
		/// actual removal.
		/// </summary>
		public void RemoveActivePowerUp(string playerId, string powerUpId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (!string.IsNullOrEmpty(powerUpId) && player != null && player.activePowerUps != null && player.activePowerUps.Contains(powerUpId))
			{
				player.activePowerUps.Remove(powerUpId);
				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
		}

		public void AddPowerUpToCurrentPlayer(string powerUpId, int amount, bool saveOnFinish = false)
		{
			AddPowerUp(currentPlayerId, powerUpId, amount, saveOnFinish);
		}

		/// <summary>
		/// Adds amount to the matching entry or creates one, then clamps the total at zero.
		/// Negative amounts are allowed: an entry holding 2 given -5 ends at 0.
		/// OnPowerUpDataChanged fires for both updated and newly created entries.
		/// </summary>
		public void AddPowerUp(string playerId, string powerUpId, int amount, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.powerUps == null)
				{
					player.powerUps = new List<PlayerPowerUpData>();
				}
				PlayerPowerUpData powerUpData = null;
				if (player.powerUps != null && player.powerUps.Count > 0)
				{
					// This loop has no break, so when several entries share the id, the last one
					// is the one updated.
					foreach (var item in player.powerUps)
					{
						if (item != null && !string.IsNullOrEmpty(item.powerUpId) && item.powerUpId.Equals(powerUpId))
						{
							powerUpData = item;
						}
					}
				}

				if (powerUpData != null)
				{
					powerUpData.amount = powerUpData.amount + amount;
					powerUpData = checkPowerUpAmount(powerUpData);
				}

				// A new entry starts from its default amount plus amount and is clamped, so
				// passing a negative amount for an unknown power-up still creates an entry that is
				// never negative.
				if (powerUpData == null)
				{
					powerUpData = new PlayerPowerUpData();
					powerUpData.playerId = playerId;
					powerUpData.powerUpId = powerUpId;
					powerUpData.amount = powerUpData.amount + amount;
					powerUpData = checkPowerUpAmount(powerUpData);
					player.powerUps.Add(powerUpData);
				}

				if (OnPowerUpDataChanged != null)
				{
					OnPowerUpDataChanged(powerUpData);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add power ups to player. id: " + playerId);
			}
		}

		public void RemovePowerUpToCurrentPlayer(string powerUpId, int amount, bool saveOnFinish = false)
		{
			RemovePowerUp(currentPlayerId, powerUpId, amount, saveOnFinish);
		}

		/// <summary>
		/// Subtracts from the first matching entry and clamps at zero, so 3 minus 5 leaves 0. When
		/// nothing matches, no entry is created, but OnPowerUpDataChanged still fires with null and
		/// OnPowerUpUsed fires regardless. This overload saves by default, while its current-player
		/// wrapper passes false.
		/// </summary>
		public void RemovePowerUp(string playerId, string powerUpId, int amount, bool saveOnFinish = true)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.powerUps == null)
				{
					player.powerUps = new List<PlayerPowerUpData>();
				}
				PlayerPowerUpData powerUpData = null;
				foreach (var item in player.powerUps)
				{
					if (item != null && !string.IsNullOrEmpty(item.powerUpId) && item.powerUpId.Equals(powerUpId))
					{
						powerUpData = item;
						break;
					}
				}

				if (powerUpData != null)
				{
					powerUpData.amount = powerUpData.amount - amount;
					powerUpData = checkPowerUpAmount(powerUpData);
				}

				if (OnPowerUpDataChanged != null)
				{
					OnPowerUpDataChanged(powerUpData);
				}

                    if (OnPowerUpUsed != null)
                    {
                         OnPowerUpUsed();
                    }

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to remove poweruo to player. id: " + playerId);
			}
		}

		public void UnlockCurrentPlayerPowerUp(string powerUpId, bool saveOnFinish = true)
		{
			UnlockPowerUp(currentPlayerId, powerUpId, saveOnFinish);
		}

		/// <summary>
		/// Clears locked on the first matching entry. An unknown power-up is not created, and
		/// OnPowerUpDataChanged is then raised with null. Saves by default.
		/// </summary>
		public void UnlockPowerUp(string playerId, string powerUpId, bool saveOnFinish = true)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.powerUps == null)
				{
					player.powerUps = new List<PlayerPowerUpData>();
				}
				PlayerPowerUpData powerUpData = null;
				foreach (var item in player.powerUps)
				{
					if (item != null && !string.IsNullOrEmpty(item.powerUpId) && item.powerUpId.Equals(powerUpId))
					{
						powerUpData = item;
						break;
					}
				}

				if (powerUpData != null && powerUpData.locked)
				{
					powerUpData.locked = false;
				}

				if (OnPowerUpDataChanged != null)
				{
					OnPowerUpDataChanged(powerUpData);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to unlock powerup to player. id: " + playerId);
			}
		}

		/// <summary>
		/// Clamps a negative amount to zero and returns the same object, so callers may ignore the
		/// return value.
		/// </summary>
		protected PlayerPowerUpData checkPowerUpAmount(PlayerPowerUpData powerupData)
		{
			if (powerupData.amount < 0)
			{
				powerupData.amount = 0;
			}
			return powerupData;
		}

		/// <summary>
		/// Unlocks, without saving, every power-up id listed in the given level's config.
		/// AddLevelCompleted calls it for the next level. Only entries already in the player's list
		/// can change, because UnlockPowerUp never creates one.
		/// </summary>
		protected void checkPowerUpsUnlockedByLevel(string levelId)
		{
			if (!string.IsNullOrEmpty(levelId))
			{
				var levelJson = Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelJson(levelId);
				if (levelJson != null && levelJson.levelConfig.powerUps != null && levelJson.levelConfig.powerUps.Count > 0)
				{
					foreach (var powerUp in levelJson.levelConfig.powerUps)
					{
						if (!string.IsNullOrEmpty(powerUp))
						{
							UnlockCurrentPlayerPowerUp(powerUp, false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Hands the lock check to the updater's control updater when one exists.
		/// </summary>
		public void checkPoweUpsLocked(bool saveOnFinish = false)
		{
			var controlUpdater = Singleton<UpdaterManagerImpl>.instance.getControlUpdater();
			if (controlUpdater != null)
			{
				controlUpdater.CheckUnlockedPowerUps(true);
			}	
		}

		// ============ //

		// ======== PLAYER BOOSTERS ======== //

		public List<PlayerBoosterData> GetPlayerBoosters(string playerId)
		{
			var player = GetPlayerData(playerId);
			// Returns the stored list, or null for an unknown player.
			return player != null ? player.boosters : null;
		}

		public List<PlayerBoosterData> GetCurrentPlayerBoosters()
		{
			return GetPlayerBoosters(currentPlayerId);
		}

		/// <summary>
		/// Linear search returning the first booster with an equal id, or null.
		/// </summary>
		public PlayerBoosterData GetPlayerBooster(string playerId, string boosterId)
		{
			PlayerBoosterData boosterData = null;
			var boosters = GetPlayerBoosters(playerId);
			if (boosters != null && boosters.Count > 0)
			{
				foreach (var item in boosters)
				{
					if (item != null && item.boosterId.Equals(boosterId))
					{
						boosterData = item;
						break;
					}
				}
			}
			return boosterData;
		}

		public void UnclockCurrentPlayerBooster(string boosterId, bool saveOnFinish = false)
		{
			UnlockBooster(currentPlayerId, boosterId, saveOnFinish);
		}

		/// <summary>
		/// Makes sure the booster exists and is unlocked. An unknown booster is created already
		/// unlocked with an amount of 3 and reported once. An existing locked booster is unlocked
		/// and reported, and an existing unlocked one raises no event. The requested save happens
		/// in all three cases.
		/// </summary>
		public void UnlockBooster(string playerId, string boosterId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.boosters == null)
				{
					player.boosters = new List<PlayerBoosterData>();
				}
				PlayerBoosterData boosterData = null;
				if (player.boosters != null && player.boosters.Count > 0)
				{
					foreach (var item in player.boosters)
					{
						if (item != null && !string.IsNullOrEmpty(item.boosterId) && item.boosterId.Equals(boosterId))
						{
							boosterData = item;
							break;
						}
					}
				}

				if (boosterData == null)
				{
					boosterData = new PlayerBoosterData();
					boosterData.playerId = playerId;
					boosterData.boosterId = boosterId;
					// Starting stock for a booster created by unlocking; AddBooster instead
					// creates entries from the default amount.
					boosterData.amount = 3;
					boosterData.isUnlocked = true;
					player.boosters.Add(boosterData);
					if (OnBoosterDataChanged != null)
					{
						OnBoosterDataChanged(boosterData);
					}
				}

				// A booster created just above already has isUnlocked true, so this branch only
				// runs for existing locked entries and the event is never raised twice.
				if (boosterData != null && !boosterData.isUnlocked)
				{
					boosterData.isUnlocked = true;
					if (OnBoosterDataChanged != null)
					{
						OnBoosterDataChanged(boosterData);
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to unlock booster to player. id: " + playerId);
			}
		}

		public void AddBoosterToCurrentPlayer(string boosterId, int amount, bool saveOnFinish = false)
		{
			AddBooster(currentPlayerId, boosterId, amount, saveOnFinish);
		}

		/// <summary>
		/// Same create-or-increment and clamp-at-zero flow as AddPowerUp. Here the event is
		/// OnBoostersAdded, which carries no data, and a created entry's isUnlocked keeps its
		/// default. Saves by default.
		/// </summary>
		public void AddBooster(string playerId, string boosterId, int amount, bool saveOnFinish = true)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.boosters == null)
				{
					player.boosters = new List<PlayerBoosterData>();
				}
				PlayerBoosterData boosterData = null;
				if (player.boosters != null && player.boosters.Count > 0)
				{
					foreach (var item in player.boosters)
					{
						if (item != null && !string.IsNullOrEmpty(item.boosterId) && item.boosterId.Equals(boosterId))
						{
							boosterData = item;
							break;
						}
					}
				}

				if (boosterData != null)
				{
					boosterData.amount = boosterData.amount + amount;
					boosterData = checkBoosterAmount(boosterData);
				}

				if (boosterData == null)
				{
					boosterData = new PlayerBoosterData();
					boosterData.boosterId = boosterId;
					boosterData.playerId = playerId;
					boosterData.amount = boosterData.amount + amount;
					boosterData = checkBoosterAmount(boosterData);
					player.boosters.Add(boosterData);
				}

				if (OnBoostersAdded != null)
				{
					OnBoostersAdded();
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add boosters to player. id: " + playerId);
			}
		}

		public void RemoveBoosterFromCurrentPlayer(string boosterId, int amount, bool saveOnFinish = false)
		{
			RemoveBooster(currentPlayerId, boosterId, amount, saveOnFinish);
		}

		/// <summary>
		/// Subtracts from the first matching booster with a floor of zero. An unknown id changes
		/// nothing, yet OnBoosterUsed is still raised and the record still saved when asked.
		/// </summary>
		public void RemoveBooster(string playerId, string boosterId, int amount, bool saveOnFinish = true)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.boosters == null)
				{
					player.boosters = new List<PlayerBoosterData>();
				}
				PlayerBoosterData boosterData = null;
				foreach (var item in player.boosters)
				{
					if (item != null && !string.IsNullOrEmpty(item.boosterId) && item.boosterId.Equals(boosterId))
					{
						boosterData = item;
						break;
					}
				}

				if (boosterData != null)
				{
					boosterData.amount = boosterData.amount - amount;
					boosterData = checkBoosterAmount(boosterData);
				}

                    if (OnBoosterUsed != null)
                    {
                         OnBoosterUsed();
                    }

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to remove boosters to player. id: " + playerId);
			}
		}

		/// <summary>
		/// Clamps the amount at zero and returns the same instance.
		/// </summary>
		protected PlayerBoosterData checkBoosterAmount(PlayerBoosterData boosterData)
		{
			if (boosterData.amount < 0)
			{
				boosterData.amount = 0;
			}
			return boosterData;
		}

		/// <summary>
		/// Booster counterpart of checkPowerUpsUnlockedByLevel. Every non-empty booster id in the
		/// level config is unlocked on the current player without saving, and it is created with
		/// the starting stock when needed.
		/// </summary>
		protected void checkBoostersUnlocked(string levelId)
		{
			if (!string.IsNullOrEmpty(levelId))
			{
				var levelJson = Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelJson(levelId);
				if (levelJson != null && levelJson.levelConfig.boosters != null && levelJson.levelConfig.boosters.Count > 0)
				{
					foreach (var booster in levelJson.levelConfig.boosters)
					{
						if (!string.IsNullOrEmpty(booster))
						{
							UnclockCurrentPlayerBooster(booster, false);
						}
					}
				}
			}
		}
		// ============ //

		// ======== PLAYER REWARDS ======== //

		public PlayerRewardData GetPlayerRewards(string playerId)
		{
			// Returns the live rewards object, or null for an unknown player.
			var player = GetPlayerData(playerId);
			return player != null && player.rewards != null ? player.rewards : null;
		}

		public PlayerRewardData GetCurrentPlayerRewards()
		{
			return GetPlayerRewards(currentPlayerId);
		}

		/// <summary>
		/// Keeps a single pending reward of each kind. Mission rewards go to slot 0 of starRewards
		/// and others to slot 0 of levelRewards, replacing whatever was there; Add is used only
		/// when the list is empty.
		/// </summary>
		public void AddRewardToPlayer(string playerId, ProductRewardData reward, bool saveOnFinish = false)
		{
			var playerRewards = GetPlayerRewards(playerId);
			if (playerRewards != null && reward != null)
			{
				if (reward.isMissionReward)
				{
					if (playerRewards.starRewards != null && playerRewards.starRewards.Count > 0)
					{
						playerRewards.starRewards[0] = reward;
					}
					else
					{
						playerRewards.starRewards.Add(reward);
					}
				}
				else
				{
					if (playerRewards.levelRewards != null && playerRewards.levelRewards.Count > 0)
					{
						playerRewards.levelRewards[0] = reward;
					}
					else
					{
						playerRewards.levelRewards.Add(reward);
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
		}

		public void AddRewardToCurrentPlayer(ProductRewardData reward, bool saveOnFinish = false)
		{
			AddRewardToPlayer(currentPlayerId, reward, saveOnFinish);
		}

		/// <summary>
		/// Removes the first reward with the same id from the list chosen by isMissionReward. The
		/// save request is honoured even when nothing was removed or the player was unknown.
		/// </summary>
		public void RemoveRewardFromPlayer(string playerId, ProductRewardData reward, bool saveOnFinish = false)
		{
			var playerRewards = GetPlayerRewards(playerId);
			if (playerRewards != null && reward != null)
			{
				if (reward.isMissionReward)
				{
					if (playerRewards.starRewards != null && playerRewards.starRewards.Count > 0)
					{
						for (int i = 0; i < playerRewards.starRewards.Count; i++)
						{
							if (playerRewards.starRewards[i] != null && playerRewards.starRewards[i].id.Equals(reward.id))
							{
								playerRewards.starRewards.RemoveAt(i);
								break;
							}
						}
					}
				}
				else
				{
					if (playerRewards.levelRewards != null && playerRewards.levelRewards.Count > 0)
					{
						for (int i = 0; i < playerRewards.levelRewards.Count; i++)
						{
							if (playerRewards.levelRewards[i] != null && playerRewards.levelRewards[i].id.Equals(reward.id))
							{
								playerRewards.levelRewards.RemoveAt(i);
								break;
							}
						}
					}
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

		public void RemoveRewardFromCurrentPlayer(ProductRewardData reward, bool saveOnFinish = false)
		{
			RemoveRewardFromPlayer(currentPlayerId, reward, saveOnFinish);
		}

		public void SetFacebookRewardToCurrentPlayer(bool saveOnFinish = false)
		{
			// Sets a reward flag on the current player's rewards object; an unknown player is
			// ignored.
			PlayerData data = GetPlayerData(currentPlayerId);
			if (data != null)
			{
				data.rewards.facebookRewarded = true;

				if (saveOnFinish)
				{
					SavePlayerData(currentPlayerId);
				}
			}
		}
		// ============ //

		// ======== PLAYER ECONOMY ======== //

		public PlayerEconomyData GetPlayerEconomy(string playerId)
		{
			// Returns the live economy object; AddMoney and RemoveMoney create it when it is
			// missing.
			var player = GetPlayerData(playerId);
			return player != null ? player.economy : null;
		}

		public PlayerEconomyData GetCurrentPlayerEconomy()
		{
			return GetPlayerEconomy(currentPlayerId);
		}

		public void AddMoneyToCurrentPlayer(float softCurrencyAmount, float hardCurrencyAmount = 0, bool saveOnFinish = false)
		{
			AddMoney(currentPlayerId, softCurrencyAmount, hardCurrencyAmount, saveOnFinish);
		}

		/// <summary>
		/// Adds both currencies after truncating the float amounts toward zero, so 12.9 adds 12 and
		/// -0.5 adds 0. Each currency's event fires only when its total actually changed and
		/// reports the truncated delta. checkEconomy clamps negatives afterwards, so a listener can
		/// see a delta larger than the final change.
		/// </summary>
		public void AddMoney(string playerId, float softCurrencyAmount, float hardCurrencyAmount, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.economy == null)
				{
					player.economy = new PlayerEconomyData();
				}

				var oldSoft = player.economy.softCoins;
				var oldHard = player.economy.hardCoins;

				player.economy.softCoins = player.economy.softCoins + (int)softCurrencyAmount;
				player.economy.hardCoins = player.economy.hardCoins + (int)hardCurrencyAmount;

				if (oldHard != player.economy.hardCoins)
				{
					if (OnHardCoinsEconomyChanged != null)
					{
						OnHardCoinsEconomyChanged((int)hardCurrencyAmount);
					}
				}

				if (oldSoft != player.economy.softCoins)
				{
					if (OnSoftCoinsEconomyChanged != null)
					{
						OnSoftCoinsEconomyChanged((int)softCurrencyAmount);
					}
				}

				checkEconomy(player);

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}	
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add money to player. id: " + playerId);
			}
		}

		public void RemoveMoneyFromCurrentPlayer(float softCurrencyAmount, float hardCurrencyAmount = 0, bool saveOnFinish = false)
		{
			RemoveMoney(currentPlayerId, softCurrencyAmount, hardCurrencyAmount, saveOnFinish);
		}

		/// <summary>
		/// Subtracts the truncated amounts and then clamps each balance at zero, so removing 50
		/// from 30 leaves 0. Unlike AddMoney, it raises no events.
		/// </summary>
		public void RemoveMoney(string playerId, float softCurrencyAmount, float hardCurrencyAmount, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.economy == null)
				{
					player.economy = new PlayerEconomyData();
				}
				player.economy.softCoins = player.economy.softCoins - (int)softCurrencyAmount;
				player.economy.hardCoins = player.economy.hardCoins - (int)hardCurrencyAmount;

				checkEconomy(player);

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}	
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to remove money to player. id: " + playerId);
			}
		}

		/// <summary>
		/// Floors both balances at zero; a null player or economy is ignored.
		/// </summary>
		protected void checkEconomy(PlayerData player)
		{
			if (player != null && player.economy != null)
			{
				if (player.economy.softCoins < 0)
					player.economy.softCoins = 0;
				if (player.economy.hardCoins < 0)
					player.economy.hardCoins = 0;
			}
		}
		// ============ //

		public List<PlayerInventoryItemData> GetCurrentPlayerInventoryItems()
		{
			return GetPlayerInventoryItems(currentPlayerId);
		}
		
		public List<PlayerInventoryItemData> GetPlayerInventoryItems(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null ? player.inventoryItems : null;
		}

		/// <summary>
		/// Finds an inventory entry whose productId equals the store item id. A null or empty id,
		/// or an empty list, gives null.
		/// </summary>
		public PlayerInventoryItemData GetPlayerInventoryItem(string playerId, string storeItemId)
		{
			PlayerInventoryItemData inventoryItemData = null;
			var items = GetPlayerInventoryItems(playerId);
			if (items != null && items.Count > 0 && !string.IsNullOrEmpty(storeItemId))
			{
				foreach (var item in items)
				{
					if (item != null && !string.IsNullOrEmpty(item.productId) && item.productId.Equals(storeItemId))
					{
						inventoryItemData = item;
						break;
					}
				}
			}
			return inventoryItemData;
		}

		public List<PlayerItemData> GetPlayerItems(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null ? player.items : null;
		}
		
		public List<PlayerItemData> GetCurrentPlayerItems()
		{
			return GetPlayerItems(currentPlayerId);
		}

		/// <summary>
		/// Finds an owned item by itemId; the first match wins.
		/// </summary>
		public PlayerItemData GetPlayerItem(string playerId, string itemId)
		{
			PlayerItemData itemData = null;
			var items = GetPlayerItems(playerId);
			if (items != null && items.Count > 0 && !string.IsNullOrEmpty(itemId))
			{
				foreach (var item in items)
				{
					if (item != null && !string.IsNullOrEmpty(item.itemId) && item.itemId.Equals(itemId))
					{
						itemData = item;
						break;
					}
				}
			}
			return itemData;
		}

		public void AddItemToCurrentPlayer(string itemId, string tierId, string skinId, bool saveOnFinish = false)
		{
			AddItem(currentPlayerId, itemId, tierId, skinId, saveOnFinish);
		}

		/// <summary>
		/// Adds an item only when the player does not already own it, as an Unlocked entry with the
		/// given tier and skin. An existing item is left untouched, so changing tier, skin or state
		/// goes through UpdateItem.
		/// </summary>
		public void AddItem(string playerId, string itemId, string tierId, string skinId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.items == null)
				{
					player.items = new List<PlayerItemData>();
				}
				PlayerItemData itemData = GetPlayerItem(playerId, itemId);
				if (itemData == null)
				{
					itemData = new PlayerItemData();
					itemData.itemId = itemId;
					itemData.playerId = playerId;
					itemData.skinId = skinId;
					itemData.tierId = tierId;
					itemData.state = PlayerItemState.Unlocked;
					player.items.Add(itemData);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  item to player. id: " + playerId);
			}
		}

		public void RemoveItemFromCurrentPlayer(string itemId, bool saveOnFinish = false)
		{
			RemoveItem(currentPlayerId, itemId, saveOnFinish);
		}

		/// <summary>
		/// Removes one entry with a matching itemId. The loop has no break, so the last match is
		/// the one removed.
		/// </summary>
		public void RemoveItem(string playerId, string itemId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.items != null)
				{
					PlayerItemData itemData = null;
					foreach (var item in player.items)
					{
						if (item.itemId == itemId)
						{
							itemData = item;
						}
					}
					if (itemData != null)
					{
						player.items.Remove(itemData);
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  item to player. id: " + playerId);
			}
		}

		public void UpdateItemFromCurrentPlayer(string itemId, string tierId, string skinId, PlayerItemState state, bool saveOnFinish = false)
		{
			UpdateItem(currentPlayerId, itemId, tierId, skinId, state, saveOnFinish);
		}

		/// <summary>
		/// Overwrites tier, skin and state on the first matching item; nothing is created when no
		/// item matches.
		/// </summary>
		public void UpdateItem(string playerId, string itemId, string tierId, string skinId, PlayerItemState state, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.items != null)
				{
					foreach (var item in player.items)
					{
						if (item.itemId == itemId)
						{
							item.skinId = skinId;
							item.tierId = tierId;
							item.state = state;
							break;
						}
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  item to player. id: " + playerId);
			}
		}
		
		public void AddItemToCurrentPlayerInventory(string storeItemId, int amount, bool saveOnFinish = false)
		{
			AddItemToInventory(currentPlayerId, storeItemId, amount, saveOnFinish);
		}

		/// <summary>
		/// Creates the inventory entry on first use, then adds amount with a floor of zero, so 4
		/// plus -6 gives 0.
		/// </summary>
		public void AddItemToInventory(string playerId, string storeItemId, int amount, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.inventoryItems == null)
				{
					player.inventoryItems = new List<PlayerInventoryItemData>();
				}
				PlayerInventoryItemData inventoryItemData = GetPlayerInventoryItem(playerId, storeItemId);
				if (inventoryItemData == null)
				{
					inventoryItemData = new PlayerInventoryItemData();
					inventoryItemData.playerId = playerId;
					inventoryItemData.productId = storeItemId;
					player.inventoryItems.Add(inventoryItemData);
				}
				inventoryItemData.amount = inventoryItemData.amount + amount;
				inventoryItemData = checkInventoryItemAmount(inventoryItemData);

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add inventory item to player. id: " + playerId);
			}
		}

		public void RemoveItemFromCurrentPlayerInventory(string storeItemId, int amount, bool saveOnFinish = false)
		{
			RemoveItemFromInventory(currentPlayerId, storeItemId, amount, saveOnFinish);
		}

		/// <summary>
		/// Subtracts amount with a floor of zero. A missing product gets an entry created first, so
		/// removing from an unknown product leaves an entry with amount zero in the list.
		/// </summary>
		public void RemoveItemFromInventory(string playerId, string storeItemId, int amount, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.inventoryItems == null)
				{
					player.inventoryItems = new List<PlayerInventoryItemData>();
				}
				PlayerInventoryItemData inventoryItemData = GetPlayerInventoryItem(playerId, storeItemId);
				if (inventoryItemData == null)
				{
					inventoryItemData = new PlayerInventoryItemData();
					inventoryItemData.playerId = playerId;
					inventoryItemData.productId = storeItemId;
					player.inventoryItems.Add(inventoryItemData);
				}
				inventoryItemData.amount = inventoryItemData.amount - amount;
				inventoryItemData = checkInventoryItemAmount(inventoryItemData);

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add inventory item to player. id: " + playerId);
			}
		}

		public List<PlayerPendingUnlockData> GetPlayerPendingUnlocks(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null ? player.pendingUnlocks : null;
		}

		public List<PlayerPendingUnlockData> GetCurrentPlayerPendingUnlocks()
		{
			return GetPlayerPendingUnlocks(currentPlayerId);
		}

          public List<PlayerItemPendingUnlockData> GetCurrentPlayerPlayerItemPendingUnlocks()
          {
               return GetPlayerItemPendingUnlocks(currentPlayerId);
          }

		/// <summary>
		/// Filters pending unlocks down to item-type entries. Returns null rather than an empty
		/// list when nothing matches.
		/// </summary>
		public List<PlayerItemPendingUnlockData> GetPlayerItemPendingUnlocks(string playerId)
		{
               List<PlayerItemPendingUnlockData> playeritemPendingUnlocks = null;
               var pendingUnlocks = GetPlayerPendingUnlocks(playerId);
			if (pendingUnlocks != null && pendingUnlocks.Count > 0)
			{
				foreach (var item in pendingUnlocks)
				{
					if (item != null && item is PlayerItemPendingUnlockData)
					{
						var itemPendingUnlock = (PlayerItemPendingUnlockData)item;
						if (playeritemPendingUnlocks == null)
						{
							playeritemPendingUnlocks = new List<PlayerItemPendingUnlockData>();
						}
						playeritemPendingUnlocks.Add(itemPendingUnlock);
					}
				}
			}
               return playeritemPendingUnlocks;
		}

		/// <summary>
		/// Matches on the item-specific itemId and skips pending unlocks of other types, unlike
		/// GetPlayerPendingUnlock, which matches on the base id.
		/// </summary>
		public PlayerPendingUnlockData GetPlayerItemPendingUnlock(string playerId, string itemId)
		{
			PlayerPendingUnlockData unlockData = null;
			var pendingUnlocks = GetPlayerPendingUnlocks(playerId);
			if (pendingUnlocks != null && pendingUnlocks.Count > 0)
			{
				foreach (var item in pendingUnlocks)
				{
					if (item != null && item is PlayerItemPendingUnlockData)
					{
						var itemPendingUnlock = (PlayerItemPendingUnlockData)item;
                              if (!string.IsNullOrEmpty(itemPendingUnlock.itemId) && itemPendingUnlock.itemId.Equals(itemId))
						{
							unlockData = item;
							break;
						}
					}
				}
			}
			return unlockData;
		}

		/// <summary>
		/// Matches on the base id. AddPendingItemUnlock stores the item id there as well, so both
		/// lookups find item entries.
		/// </summary>
		public PlayerPendingUnlockData GetPlayerPendingUnlock(string playerId, string itemId)
		{
			PlayerPendingUnlockData unlockData = null;
			var pendingUnlocks = GetPlayerPendingUnlocks(playerId);
			if (pendingUnlocks != null && pendingUnlocks.Count > 0)
			{
				foreach (var item in pendingUnlocks)
				{
					if (item != null && !string.IsNullOrEmpty(item.id) && item.id.Equals(itemId))
					{
						unlockData = item;
						break;
					}
				}
			}
			return unlockData;
		}

		public void AddPendingItemUnlockToCurrentPlayer(string itemId, float timeToUnlock, string skinId, string tierId, long timeStamp, bool saveOnFinish = false)
		{
			AddPendingItemUnlock(currentPlayerId, itemId, timeToUnlock, skinId, tierId, timeStamp, saveOnFinish);
		}

		/// <summary>
		/// Always appends a new pending unlock whose id and itemId are both itemId. It does not
		/// look for an existing entry, so calling it twice stores two. timeToUnlock and timeStamp
		/// are stored exactly as given.
		/// </summary>
		public void AddPendingItemUnlock(string playerId, string itemId, float timeToUnlock, string skinId, string tierId, long timeStamp, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.pendingUnlocks == null)
				{
					player.pendingUnlocks = new List<PlayerPendingUnlockData>();
				}
				PlayerItemPendingUnlockData playerItemPendingUnlock = new PlayerItemPendingUnlockData();
				playerItemPendingUnlock.id = itemId;
				playerItemPendingUnlock.itemId = itemId;
				playerItemPendingUnlock.playerId = playerId;
				playerItemPendingUnlock.timeToUnlock = timeToUnlock;
				playerItemPendingUnlock.skinId = skinId;
				playerItemPendingUnlock.tierId = tierId;
				playerItemPendingUnlock.timeStamp = timeStamp;
				player.pendingUnlocks.Add(playerItemPendingUnlock);

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add pending item unlock to player. id: " + playerId);
			}
		}

		public void RemovePendingItemUnlockFromCurrentPlayer(string itemId, bool saveOnFinish = false)
		{
			RemovePendingItemUnlock(currentPlayerId, itemId, saveOnFinish);
		}

		/// <summary>
		/// Removes the first pending unlock whose base id equals itemId.
		/// </summary>
		public void RemovePendingItemUnlock(string playerId, string itemId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.pendingUnlocks != null && player.pendingUnlocks.Count > 0)
				{
					var pendingItemToUnlock = GetPlayerPendingUnlock(playerId, itemId);
					if (pendingItemToUnlock != null)
					{
						player.pendingUnlocks.Remove(pendingItemToUnlock);
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add pending item unlock to player. id: " + playerId);
			}
		}
		
		/// <summary>
		/// Floors amount at zero and tolerates a null entry.
		/// </summary>
		protected PlayerInventoryItemData checkInventoryItemAmount(PlayerInventoryItemData inventoryItemData)
		{
			if (inventoryItemData != null && inventoryItemData.amount < 0)
			{
				inventoryItemData.amount = 0;
			}
			return inventoryItemData;
		}

		// ======== PLAYER LEVEL MISSIONS ======== //

		public List<PlayerLevelMissionData> GetPlayerLevelMissions(string playerId)
		{
			var player = GetPlayerData(playerId);
			// Returns the live levelMissions list, or null when the player or missions object is
			// missing.
			return player != null && player.missions != null ? player.missions.levelMissions : null;
		}

		public PlayerLevelMissionData GetPlayerLevelMission(string playerId, string missionId)
		{
			PlayerLevelMissionData missionData = null;
			var missions = GetPlayerLevelMissions(playerId);
			if (missions != null && missions.Count > 0 && !string.IsNullOrEmpty(missionId))
			{
				foreach (var item in missions)
				{
					if (item != null && !string.IsNullOrEmpty(item.missionId) && item.missionId.Equals(missionId))
					{
						missionData = item;
						break;
					}
				}
			}
			return missionData;
		}

		/// <summary>
		/// Resolves the current level mission from progression. When none is set, the first mission
		/// from MissionManagerImpl is registered on the current player, made current and saved
		/// without remote sync before the lookup, so a fresh player gets a mission on first access.
		/// </summary>
		public PlayerLevelMissionData GetPlayerCurrentLevelMission(string playerId)
		{
			PlayerLevelMissionData missionData = null;
			var progression = GetPlayerProgression(playerId);
			if (progression != null)
			{
				var currentLevelMissionId = progression.currentLevelMission;
				if (string.IsNullOrEmpty(currentLevelMissionId))
				{
					var firstMission = Singleton<MissionManagerImpl>.instance.GetFirstLevelMissionData();
					if (firstMission != null)
					{
						currentLevelMissionId = firstMission.id;
						AddPlayerLevelMission(currentLevelMissionId, currentPlayerId, true, true);
					}
				}
				missionData = GetPlayerLevelMission(playerId, currentLevelMissionId);
			}
			return missionData;
		}

		public PlayerLevelMissionData GetPlayerLastLevelMissionComplete(string playerId)
		{
			PlayerLevelMissionData missionData = null;
			var player = GetPlayerData(playerId);
			missionData = player != null && player.missions != null ? player.missions.lastLevelMissionComplete : null;
			return missionData;
		}

		/// <summary>
		/// Creates the mission entry only when it is missing. isCurrent applies only to a newly
		/// created entry, so passing true for an existing one leaves the pointer alone. Saves
		/// without remote sync.
		/// </summary>
		public void AddPlayerLevelMission(string missionId, string playerId, bool isCurrent, bool saveOnFinish)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.missions.levelMissions == null)
				{
					player.missions.levelMissions = new List<PlayerLevelMissionData>();
				}
				PlayerLevelMissionData missionData = GetPlayerLevelMission(playerId, missionId);
				if (missionData == null)
				{
					missionData = new PlayerLevelMissionData();
					missionData.missionId = missionId;
					missionData.playerId = playerId;
					missionData.isCompleted = false;
					player.missions.levelMissions.Add(missionData);
					if (isCurrent)
					{
						var prog = GetPlayerProgression(playerId);
						prog.currentLevelMission = missionId;
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId, false);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  item to player. id: " + playerId);
			}
		}

		/// <summary>
		/// Stores the given mission object itself as the last completed one.
		/// </summary>
		public void AddPlayerLastCompleteLevelMission(string playerId, PlayerLevelMissionData mission, bool saveOnFinish)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.missions != null)
			{
				player.missions.lastLevelMissionComplete = mission;

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
		}

		/// <summary>
		/// Advances the level-mission chain when the played level id equals the current mission's
		/// id. It unlocks the mission's recipe, noting it in the blackboard, registering the level
		/// on the recipe's extra map and making the first place that lists the recipe available. It
		/// then records the last completed mission and points progression at the next mission by
		/// index, or at an empty string when none is left. The save is requested whenever the
		/// current mission was found, completed or not.
		/// </summary>
		public void CheckCurrentPlayerLevelMissionProgression(string levelId, bool saveOnFinish = true)
		{
			PlayerLevelMissionData currentMission = GetPlayerCurrentLevelMission(currentPlayerId);

			var levelMissions = GetPlayerLevelMissions(currentPlayerId);
			if (currentMission != null && levelMissions != null && levelMissions.Count > 0)
			{
				foreach (var item in levelMissions)
				{
					if (item.missionId.Equals(currentMission.missionId))
					{
						TelleFen.MissionLevelData missionData = Singleton<MissionManagerImpl>.instance.GetLevelMissionData(item.missionId);
						if (item.missionId.Equals(levelId))
						{
							item.isCompleted = true;

                                   if (!string.IsNullOrEmpty(missionData.unlockedRecipeId))
							{
								AddPlayerUnlockedRecipe(currentPlayerId, missionData.unlockedRecipeId, false);
                                        Singleton<BlackboardImpl>.instance.transientData.meta.recipeUnlockedId = missionData.unlockedRecipeId;
                                        var recipeData = Singleton<DataManagerImpl>.instance.GetRecipeData(missionData.unlockedRecipeId);
								if (recipeData != null)
								{
									// Registers levelId on the recipe's extra map with isCompleted
									// and playedLevel both false, so no life is taken; that call
									// still counts a play and raises OnSagaLevelFailed.
									AddExtraMapLevelToPlayer(currentPlayerId, recipeData.mapId, levelId, false, false);
								}
								var placesData = Singleton<DataManagerImpl>.instance.GetPlaceMetasData();
								if (placesData != null && placesData.Count > 0)
								{
									foreach (var place in placesData)
									{
										if (place != null && place.recipes.Contains(missionData.unlockedRecipeId))
										{
											SetCurrentPlayerPlaceMetaAvailable(place.id, true);
											break;
										}
									}
								}
							}

							AddPlayerLastCompleteLevelMission(currentPlayerId, item, false);

							// The next mission is found by index, so a mission at index 4 leads to
							// index 5.
							var nextMission = Singleton<MissionManagerImpl>.instance.GetLevelMissionData(missionData.index + 1);
							if (nextMission != null)
							{
								// Added with isCurrent false, and the pointer is set directly
								// below, so progression moves even when the next mission already
								// existed.
								AddPlayerLevelMission(nextMission.id, currentPlayerId, false, false);
								var prog = GetPlayerData(currentPlayerId).progression;
								prog.currentLevelMission = nextMission.id;
							}
							else
							{
								var prog = GetPlayerData(currentPlayerId).progression;
								prog.currentLevelMission = string.Empty;
							}
						}

						if (saveOnFinish)
						{
							SavePlayerData(currentPlayerId, false);
						}
						break;
					}
				}
			}
		}
		// ============ //

		// ======== PLAYER STAR MISSIONS ======== //

		public List<PlayerStarMissionData> GetPlayerStarMissions(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null && player.missions != null ? player.missions.starMissions : null;
		}

		public PlayerStarMissionData GetPlayerStarMission(string playerId, string missionId)
		{
			PlayerStarMissionData missionData = null;
			var missions = GetPlayerStarMissions(playerId);
			if (missions != null && missions.Count > 0 && !string.IsNullOrEmpty(missionId))
			{
				foreach (var item in missions)
				{
					if (item != null && !string.IsNullOrEmpty(item.missionId) && item.missionId.Equals(missionId))
					{
						missionData = item;
						break;
					}
				}
			}
			return missionData;
		}

		/// <summary>
		/// Star counterpart of GetPlayerCurrentLevelMission. A fresh player gets the first star
		/// mission created with progression 0, made current and saved.
		/// </summary>
		public PlayerStarMissionData GetPlayerCurrentStarMission(string playerId)
		{
			PlayerStarMissionData missionData = null;
			var progression = GetPlayerProgression(playerId);
			if (progression != null)
			{
				var currentStarMissionId = progression.currentStarMission;
				if (string.IsNullOrEmpty(currentStarMissionId))
				{
					var firstMission = Singleton<MissionManagerImpl>.instance.GetFirstStarMissionData();
					if (firstMission != null)
					{
						currentStarMissionId = firstMission.id;
						AddPlayerStarMission(currentStarMissionId, currentPlayerId, 0, true, true);
					}
				}
				missionData = GetPlayerStarMission(playerId, currentStarMissionId);
			}
			return missionData;
		}
        
        public PlayerStarMissionData GetPlayerLastStarMissionComplete(string playerId)
        {
            PlayerStarMissionData missionData = null;
            var player = GetPlayerData(playerId);
            missionData = player != null && player.missions != null ? player.missions.lastStarMissionComplete : null;
            return missionData;
        }

		/// <summary>
		/// Creates the entry when it is missing and makes it current only then. In every case it
		/// sets progression to initialProgression and increments timesPlayed, so calling it for an
		/// existing mission replaces its progress.
		/// </summary>
		public void AddPlayerStarMission(string missionId, string playerId, int initialProgression, bool isCurrent, bool saveOnFinish)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.missions.starMissions == null)
				{
					player.missions.starMissions = new List<PlayerStarMissionData>();
				}
				PlayerStarMissionData missionData = GetPlayerStarMission(playerId, missionId);
				if (missionData == null)
				{
					missionData = new PlayerStarMissionData();
					missionData.missionId = missionId;
					missionData.playerId = playerId;
					missionData.isCompleted = false;
					player.missions.starMissions.Add(missionData);
					if (isCurrent)
					{
						var prog = GetPlayerProgression(playerId);
						prog.currentStarMission = missionId;
					}
				}
				missionData.progression = initialProgression;
				missionData.timesPlayed++;

				if (saveOnFinish)
				{
					SavePlayerData(playerId, false);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  item to player. id: " + playerId);
			}
		}

		public void AddPlayerLastCompleteStarMission(string playerId, PlayerStarMissionData mission, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.missions != null)
			{
				player.missions.lastStarMissionComplete = mission;

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
		}

		/// <summary>
		/// Adds progression to the current star mission. On first reaching the mission amount, the
		/// mission is marked complete and recorded as last completed, a Star meta reward is
		/// granted, and the next mission by index is made current carrying the overflow: amount 10
		/// and progression 13 start the next at 3. Only one completion happens per call, even when
		/// the overflow covers the next amount.
		/// </summary>
		public void AddCurrentPlayerStarMissionProgression(int progression, bool saveOnFinish = true)
		{
			PlayerStarMissionData currentMission = GetPlayerCurrentStarMission(currentPlayerId);

			var starMissions = GetPlayerStarMissions(currentPlayerId);
			if (starMissions != null && starMissions.Count > 0)
			{
				foreach (var item in starMissions)
				{
					if (item.missionId.Equals(currentMission.missionId))
					{
						item.progression += progression;

						TelleFen.MissionStarData missionData = Singleton<MissionManagerImpl>.instance.GetStarMissionData(item.missionId);
						if (!item.isCompleted && item.progression >= missionData.amount)
						{
							item.isCompleted = true;
							AddPlayerLastCompleteStarMission(currentPlayerId, item, false);

							Singleton<MetaRewardManagerImpl>.instance.AddMetaRewardToCurrentPlayer(MetaRewardSystem.Star);

							var nextMission = Singleton<MissionManagerImpl>.instance.GetStarMissionData(missionData.index + 1);
							if (nextMission != null)
							{
								AddPlayerStarMission(nextMission.id, currentPlayerId, item.progression - missionData.amount, true, false);
							}
						}
						if (saveOnFinish)
						{
							SavePlayerData(currentPlayerId);
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Keeps at most three meta missions by removing from the front, so the last entries
		/// survive; with five, the entries at 0 and 1 go. Saves only when something was removed.
		/// </summary>
		public void RepairMissions()
		{
			var player = GetCurrentPlayerData();
			if (player == null || player.missions == null || player.missions.metaMissions == null || player.missions.metaMissions.Count <= 3)
			{
				return;
			}

			while (player.missions.metaMissions.Count > 3)
			{
				player.missions.metaMissions.RemoveAt(0);
			}

			SavePlayerData(currentPlayerId);
		}

		// ============ //
		public List<PlayerLevelData> GetPlayerLevels(string playerId)
		{
			var player = GetPlayerData(playerId);
			// Returns the live levels list, kept in level-index order on load.
			return player != null ? player.levels : null;
		}

		public List<PlayerLevelData> GetCurrentPlayerLevels()
		{
			return GetPlayerLevels(currentPlayerId);
		}

		public int GetCurrentPlayerCurrentLevelIndex()
		{
			return GetPlayerCurrentLevelIndex(currentPlayerId);
		}

		/// <summary>
		/// One plus the number of completed level entries, so five entries with three completed
		/// give 4. It counts completions, not positions, so list order does not matter.
		/// </summary>
		public int GetPlayerCurrentLevelIndex(string playerId)
		{
			int levelIndex = 1;
			var levels = GetPlayerLevels(playerId);
			if (levels != null && levels.Count > 0)
			{
				foreach (var level in levels)
				{
					if (level.isCompleted)
					{
						levelIndex++;
					}
				}
			}
			return levelIndex;
		}

		/// <summary>
		/// Same count as the id overload, for a record that need not be in the dictionary.
		/// </summary>
		public int GetPlayerCurrentLevelIndex(PlayerData playerData)
		{
			int levelIndex = 1;
			var levels = playerData != null ? playerData.levels : null;
			if (levels != null && levels.Count > 0)
			{
				foreach (var level in levels)
				{
					if (level.isCompleted)
					{
						levelIndex++;
					}
				}
			}
               return levelIndex;
		}
			
		/// <summary>
		/// Walks levels from the end and returns the id of the first completed one it meets,
		/// relying on the level-index order; an empty string when none is completed.
		/// </summary>
		public string GetLastCurrentPlayerLevelCompletedId()
		{
			string levelId = string.Empty;

			var levels = GetCurrentPlayerLevels();
			if (levels != null && levels.Count > 0)
			{
				for (int i = levels.Count - 1; i >= 0; i--)
				{
					var level = levels[i];
					if (level != null && level.isCompleted)
					{
						levelId = level.levelId;
						break;
					}
				}
			}
			return levelId;
		}

		/// <summary>
		/// Like GetLastCurrentPlayerLevelCompletedId, but it also requires a positive score and at
		/// least one play.
		/// </summary>
		public PlayerLevelData GetLastCurrentPlayerLevelDataCompleted()
		{
			PlayerLevelData levelData = null;

			var levels = GetCurrentPlayerLevels();
			if (levels != null && levels.Count > 0)
			{
				var index = levels.Count - 1;
				for (int i = index; i >= 0; i--)
				{
					var level = levels[i];
					if (level != null && level.score > 0 && level.timesPlayed > 0 && level.isCompleted)
					{
						levelData = level;
						break;
					}
				}
			}
			return levelData;
		}

		public PlayerLevelData GetCurrentPlayerLevelData(string levelId)
		{
			return GetPlayerLevelData(currentPlayerId, levelId);
		}

		/// <summary>
		/// Finds a level entry by levelId, and warns when the player has no levels at all.
		/// </summary>
		public PlayerLevelData GetPlayerLevelData(string playerId, string levelId)
		{
			PlayerLevelData levelData = null;
			var levels = GetPlayerLevels(playerId);
			if (levels != null && levels.Count > 0)
			{
				foreach (var level in levels)
				{
					if (level != null && level.levelId.Equals(levelId))
					{
						levelData = level;
						break;
					}
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to get player levels. Id: " + playerId);
			}
			return levelData;
		} 

		public List<PlayerPlaceData> GetPlayerPlaces(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null ? player.places : null;
		}

		public List<PlayerPlaceData> GetCurrentPlayerPlaces()
		{
			return GetPlayerPlaces(currentPlayerId);
		}


		/// <summary>
		/// Sends a level that was already completed to AddReplayLevel and anything else, including
		/// a level only failed before, to AddLevelCompleted. The levels list is created first
		/// because AddLevelCompleted adds to it without checking.
		/// </summary>
		public void AddLevelCompletedToCurrentPlayer(string levelId, float score, int stars, bool saveOnFinish = false)
		{
			var player = GetPlayerData(currentPlayerId);
			if (player != null)
			{
				if (player.levels == null)
				{
					player.levels = new List<PlayerLevelData>();
				}
				PlayerLevelData levelData = GetPlayerLevelData(currentPlayerId, levelId);
				if (levelData != null && levelData.isCompleted)
				{
					AddReplayLevel(currentPlayerId, levelId, score, stars, saveOnFinish);
				}
				else
				{
					AddLevelCompleted(currentPlayerId, levelId, score, stars, saveOnFinish);
				}


			}
		}

		/// <summary>
		/// First-time completion flow. It keeps the best score and stars, marks the level complete
		/// and counts the play, updates the special-offer counters and resets handicap. It then
		/// records the last completed level, recounts leaderboard stars, raises events and advances
		/// star and level missions. Finally it moves progression to the next level on the map,
		/// checks place, booster and power-up unlocks for that level, and restores sagas.
		/// </summary>
		public void AddLevelCompleted(string playerId, string levelId, float score, int stars, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				PlayerLevelData levelData = GetPlayerLevelData(playerId, levelId);
				if (levelData == null)
				{
					levelData = new PlayerLevelData();
					levelData.playerId = playerId;
					levelData.levelId = levelId;
					player.levels.Add(levelData);
				}
				// The blackboard flag is raised only when the entry was not yet complete, that is,
				// for a genuine first win.
				if (!levelData.isCompleted)
				{
					Singleton<BlackboardImpl>.instance.transientData.gameplay.isLevelCompleted = true;
				}
				// Keeps the best result: a stored 800 with a new 650 stays 800, and a stored 2
				// stars with a new 3 becomes 3.
				levelData.score = levelData.score < score ? score : levelData.score;
				levelData.stars = levelData.stars < stars ? stars : levelData.stars;
				levelData.isCompleted = true;
				levelData.timesPlayed++;

				// winAfterLose is true only for the first win right after a loss: a loss then a
				// win sets it, and a second win clears it.
				player.specialOffers.levelsWin++;
				if (player.specialOffers.winAfterLose)
				{
					player.specialOffers.winAfterLose = false;
				}
				if (player.specialOffers.lastLevelLose)
				{
					player.specialOffers.winAfterLose = true;
					player.specialOffers.lastLevelLose = false;
				}

                    // Handicap counts failures since the last first-time completion;
                    // AddLevelFailed raises it by one and this resets it.
                    UpdatePlayerHandicap(playerId, 0);
                    SetCurrentPlayerLastCompleteLevel(levelData, false);

                    if (player.leaderboard == null)
				{
					player.leaderboard = new PlayerLeaderboardData();
					player.leaderboard.playerId = playerId;
				}
				// Leaderboard stars are recomputed from all level entries rather than incremented.
				player.leaderboard.stars = GetPlayerStarsCount(playerId);
                    if (OnStarsAdded != null)
                    {
                         OnStarsAdded(stars);
                    }

                    if (OnLevelAdded != null)
                    {
                         OnLevelAdded(1, levelData.levelId, levelData.score);
                    }

                    // Star missions advance by the stars earned in this run, whereas
                    // AddReplayLevel adds only the increase over the stored stars.
                    AddCurrentPlayerStarMissionProgression(stars, false);

				CheckCurrentPlayerLevelMissionProgression(levelId, false);

				Singleton<VideoRewardManagerImpl>.instance.LevelPlayed();

				// Falls back to the map manager's current map when progression has no map yet.
				string mapId = string.IsNullOrEmpty(player.progression.currentMapId) ?
					Singleton<MapManagerImpl>.instance.GetCurrentMapId() : player.progression.currentMapId;
				var nextLevel = Singleton<MapManagerImpl>.instance.GetDefaultMapNextLevel(mapId, levelId);
				var playerNextLevel = nextLevel != null ? GetPlayerLevelData(playerId, nextLevel.levelId) : null;

				if (nextLevel != null)
				{
					// Runs before currentLevelId is moved below, so it compares the place of the
					// pre-completion current level with the next level's place.
					CheckPlaceUnlocked(levelId, nextLevel);
					checkBoostersUnlocked(nextLevel.levelId);
					checkPowerUpsUnlockedByLevel(nextLevel.levelId);
					// The next level has never been played, so it becomes the current level.
					if (playerNextLevel == null)
					{
						player.progression.currentLevelId = nextLevel.levelId;
					}
					else
					{
						// The next level was already played, as when an older level is completed:
						// look up the level after the last entry in the player's levels instead.
						// If that one is unplayed it becomes current; otherwise the existing
						// pointer is advanced or falls back to the completed level.
						string lastIndex = player.levels != null && player.levels.Count > 0 ? player.levels[player.levels.Count - 1].levelId : (string)null;
						nextLevel = Singleton<MapManagerImpl>.instance.GetDefaultMapNextLevel(player.progression.currentMapId, lastIndex);
						playerNextLevel = nextLevel != null ? GetPlayerLevelData(playerId, nextLevel.levelId) : null;
						if (nextLevel != null && playerNextLevel == null)
						{
							player.progression.currentLevelId = nextLevel.levelId;
						}
						else
						{
							PlayerLevelData currentLevel = GetPlayerLevelData(playerId, player.progression.currentLevelId);
							if (currentLevel != null && currentLevel.isCompleted && nextLevel != null)
							{
								player.progression.currentLevelId = nextLevel.levelId;
							}
							else
							{
								player.progression.currentLevelId = levelId;
								Debug.LogWarning("[" + GetType().Name + "] There are no more levels to PLAY! (2)");
							}
						}
					}
				}
				else
				{
					Debug.LogWarning("[" + GetType().Name + "] There are no more levels to PLAY!");
				}

				UpdaterManagerImpl updaterManager = Singleton<UpdaterManagerImpl>.instance;
				updaterManager.restoreSagas(player, false);

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add completed level. id: " + playerId + " -- " + levelId);
			}
		}

		/// <summary>
		/// Replay flow for an already completed level. Score and stars only move upward, and star
		/// missions advance by the star gain, so an old 1 and a new 3 add 2. A score improvement is
		/// also recorded in the three-stars event. When the level was already complete and the
		/// blackboard marks a star-event level, a star-event completion flag is set.
		/// </summary>
		public void AddReplayLevel(string playerId, string levelId, float score, int stars, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				PlayerLevelData levelData = GetPlayerLevelData(playerId, levelId);
				if (!levelData.isCompleted)
				{
					levelData.isCompleted = true;
					levelData.timesPlayed++;
				}

				else if (Singleton<BlackboardImpl>.instance.transientData.meta.isStarEventLevel)
				{
					Singleton<BlackboardImpl>.instance.transientData.gameplay.isStarEventLevelCompleted = true;
				}
                    
                    var oldStars = levelData.stars;
                    var oldScore = levelData.score;

                    if (oldScore < score)
                    {
                         // The three-stars event only receives the run when it beats the stored
                         // score.
                         CompleteThreeStarsEventLevel(playerId, levelId, score, stars);
                         levelData.score = score;
                    }
                    
				if (oldStars < stars)
				{
					AddCurrentPlayerStarMissionProgression(stars - oldStars, false);
					levelData.stars = stars;
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add completed level. id: " + playerId + " -- " + levelId);
			}
		}

		/// <summary>
		/// Writes the next level's place id to the blackboard when it differs from the current
		/// place, signalling that a new place was reached; otherwise the value becomes empty. The
		/// current place is derived from progression at call time, and that lookup also saves the
		/// record.
		/// </summary>
		private void CheckPlaceUnlocked(string currentLevelId, MapLevelData nextLevel)
		{
			if (!string.IsNullOrEmpty(currentLevelId) && nextLevel != null)
			{
				// check if we have just completed level of a place
				string currentPlaceId = GetCurrentPlayerCurrenPlaceId();
				MapPlaceData mapLevelPlace = Singleton<MapManagerImpl>.instance.GetMapLevelPlace(nextLevel.mapId, nextLevel.levelId);
				if (mapLevelPlace != null)
				{
					string nextPlaceId = mapLevelPlace.placeId;
					if (!string.IsNullOrEmpty(currentPlaceId) && !string.IsNullOrEmpty(nextPlaceId) && !currentPlaceId.Equals(nextPlaceId))
					{
						Singleton<BlackboardImpl>.instance.transientData.meta.placeUnlockedId = nextPlaceId;
					}
					else
					{
						Singleton<BlackboardImpl>.instance.transientData.meta.placeUnlockedId = string.Empty;
					}
				}
				else
				{
					Singleton<BlackboardImpl>.instance.transientData.meta.placeUnlockedId = string.Empty;
				}
			}
		}

		public void AddLevelFailedToCurrentPlayer(string levelId, float score, int stars, bool loseLife, bool saveOnFinish = false)
		{
			AddLevelFailed(currentPlayerId, levelId, score, stars, loseLife, saveOnFinish);
		}

		/// <summary>
		/// Records a loss. A first loss creates the entry, counts a lose-video opportunity and
		/// notifies the video reward manager. Later losses notify it only when timesPlayed is odd
		/// and above one, so at 3 and 5 but not at 2. It then updates the special-offer loss
		/// counters, counts the play, raises handicap by one, keeps the best score and stars only
		/// for levels already completed, and optionally takes a life without saving.
		/// </summary>
		public void AddLevelFailed(string playerId, string levelId, float score, int stars, bool loseLife, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.levels == null)
				{
					player.levels = new List<PlayerLevelData>();
				}
				PlayerLevelData levelData = GetPlayerLevelData(playerId, levelId);
				if (levelData == null)
				{
					levelData = new PlayerLevelData();
					levelData.playerId = playerId;
					levelData.levelId = levelId;
					levelData.isCompleted = false;
					player.levels.Add(levelData);
					player.state.levelLoseVideoReward++;
					Singleton<VideoRewardManagerImpl>.instance.LevelLoosed();
				}
                    else
                    {
                         // Checked before timesPlayed is incremented below.
                         if (levelData.timesPlayed > 1 && levelData.timesPlayed % 2 != 0)
                         {
                              Singleton<VideoRewardManagerImpl>.instance.LevelLoosed();
                         }
                    }

				player.specialOffers.levelsLose++;
				player.specialOffers.levelLoseCycle++;
				player.specialOffers.lastLevelLose = true;
				player.specialOffers.winAfterLose = false;
				levelData.timesPlayed++;
                    
                    Singleton<VideoRewardManagerImpl>.instance.LevelPlayed();

                    UpdatePlayerHandicap(playerId, player.progression.handicap + 1);

				if (levelData.isCompleted)
				{
					levelData.score = score > 0 && levelData.score < score ? score : levelData.score;
					levelData.stars = stars > 0 && levelData.stars < stars ? stars : levelData.stars;
				}

				if (loseLife)
				{
					RemoveLives(playerId, 1, false, 0);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add failed level. id: " + playerId + " -- " + levelId);
			}
		}

		public int GetCurrentPlayerStarsCount()
		{
			return GetPlayerStarsCount(currentPlayerId);
		}

          public int GetPlayerStarsCount(string playerId)
          {
               return GetPlayerStarsCount(GetPlayerData(playerId));
          }

          /// <summary>
          /// Sums the positive stars of all levels, so entries with 3, 0 and 2 give 5. Warns and
          /// returns 0 when there are no levels, and logs an error for null data.
          /// </summary>
          public int GetPlayerStarsCount(PlayerData playerData)
		{
			int stars = 0;
			if (playerData != null)
			{
                    var levels = playerData != null ? playerData.levels : null;
                    if (levels != null && levels.Count > 0)
				{
					foreach (var level in levels)
					{
						if (level != null && level.stars > 0)
						{
							stars += level.stars;
						}
					}
				}
				else
				{
					Debug.LogWarning("[" + GetType().Name + "] Unable to get stars count: This player data has no levels. " + playerData.id);
				}
			}
			else
			{
				Debug.LogError("[" + GetType().Name + "] Unable to get stars count: null player data.");
			}
			return stars;
		}

          public PlayerProgressionData GetPlayerProgression(string playerId)
          {
               PlayerData player = GetPlayerData(playerId);
               return player != null ? player.progression : null;
          }

          public PlayerProgressionData GetCurrentPlayerProgression()
          {
               return GetPlayerProgression(currentPlayerId);
          }

		/// <summary>
		/// Stores the level entry object as lastCompleteLevel, saving without remote sync when
		/// asked.
		/// </summary>
		public void SetPlayerLastCompleteLevel(string playerId, PlayerLevelData playerLevelData, bool saveOnFinish = false)
		{
			var prog = GetPlayerProgression(playerId);
			if (prog != null)
			{
				prog.lastCompleteLevel = playerLevelData;
				if (saveOnFinish)
				{
					SavePlayerData(playerId, false);

				}
			}
		}

		public void AddCurrentPlayerLastCompletedLevelStars(int starsToAdd, bool saveOnFinish = true)
		{
			AddLastCompletedLevelStars(currentPlayerId, starsToAdd, saveOnFinish);
		}

		/// <summary>
		/// Adds stars to the last completed level with a cap of 3, so 2 plus 2 gives 3, then copies
		/// the result onto the matching entry in levels. Expects a last completed level to exist.
		/// </summary>
		public void AddLastCompletedLevelStars(string playerId, int starsToAdd, bool saveOnFinish = true)
		{
			var lastCompleted = GetLastPlayerLevelComplete(playerId);
			lastCompleted.stars = lastCompleted.stars + starsToAdd;
			if (lastCompleted.stars > 3)
			{
				lastCompleted.stars = 3;
			}
			var levelPlayer = GetPlayerLevelData(playerId, lastCompleted.levelId);
			levelPlayer.stars = lastCompleted.stars;

			if (saveOnFinish)
			{
				SavePlayerData(playerId, false);
			}
		}

		public void SetCurrentPlayerLastCompleteLevel(PlayerLevelData playerLevelData, bool saveOnFinish = false)
		{
			SetPlayerLastCompleteLevel(currentPlayerId, playerLevelData, saveOnFinish);
		}

		public string GetCurrentPlayerCurrentLevelId()
		{
			return GetPlayerCurrentLevelId(currentPlayerId);
		}

		/// <summary>
		/// Returns the current level id. For a fresh player it defaults the map to "MapDefault" and
		/// the level to that map's first level. Every call saves the record without remote sync,
		/// even when nothing changed.
		/// </summary>
		public string GetPlayerCurrentLevelId(string playerId)
		{
			string currentLevelId = string.Empty;
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.progression == null)
				{
					player.progression = new PlayerProgressionData();
				}
				if (string.IsNullOrEmpty(player.progression.currentLevelId))
				{
					if (string.IsNullOrEmpty(player.progression.currentMapId))
					{
						player.progression.currentMapId = "MapDefault";
					}
					player.progression.currentLevelId = Singleton<MapManagerImpl>.instance.GetFirstLevel(player.progression.currentMapId).levelId;
				}
				currentLevelId = player.progression.currentLevelId;

				SavePlayerData(playerId, false);
			}
			return currentLevelId;
		}

		public PlayerLevelData GetLastCurrenPlayerLevelComplete()
		{
			return GetLastPlayerLevelComplete(currentPlayerId);
		}

		public PlayerLevelData GetLastPlayerLevelComplete(string playerId)
		{
			PlayerLevelData playerData = null;
			var prog = GetPlayerProgression(playerId);
			playerData = prog != null ? prog.lastCompleteLevel : null;
			return playerData;
		}

		public string GetCurrentPlayerCurrentMapId()
		{
			return GetPlayerCurrentMapId(currentPlayerId);
		}

		/// <summary>
		/// Defaults the map to "MapDefault" and saves only when the map was empty.
		/// </summary>
		public string GetPlayerCurrentMapId(string playerId)
		{
			string currentMapId = string.Empty;
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.progression == null)
				{
					player.progression = new PlayerProgressionData();
				}
				if (string.IsNullOrEmpty(player.progression.currentMapId))
				{
					player.progression.currentMapId = "MapDefault";
					SavePlayerData(playerId);
				}
				currentMapId = player.progression.currentMapId;
			}
			return currentMapId;
		}

		public string GetCurrentPlayerCurrenPlaceId()
		{
			return GetPlayerCurrentPlaceId(currentPlayerId);
		}

		/// <summary>
		/// Maps the current map and level to the place that contains the level, or an empty string
		/// when the map manager has none. Because it goes through GetPlayerCurrentLevelId, it also
		/// saves the record.
		/// </summary>
		public string GetPlayerCurrentPlaceId(string playerId)
		{
			string placeId = string.Empty;
			var mapId = GetPlayerCurrentMapId(playerId);
			var levelId = GetPlayerCurrentLevelId(playerId);
			var mapPlace = Singleton<MapManagerImpl>.instance.GetMapLevelPlace(mapId, levelId);
			if (mapPlace != null)
			{
				placeId = mapPlace.placeId;
			}
			return placeId;
		} 

		public void AddProgressionToCurrentPlayer(float progressionAmount, bool saveOnFinish = false)
		{
			AddProgression(currentPlayerId, progressionAmount, saveOnFinish);
		}

		/// <summary>
		/// Adds experience and levels up at most once per call, so a gain that covers two levels
		/// leaves the second for a later call.
		/// </summary>
		public void AddProgression(string playerId, float progressionAmount, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.progression == null)
				{
					player.progression = new PlayerProgressionData();
				}

				player.progression.experience += progressionAmount;
                    if (canLevelUp(player))
                    {
                         LevelUp(player.id);
                    }

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}	
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add progression to player. id: " + playerId);
			}
		}

		public void RemoveProgressionFromCurrentPlayer(float progressionAmount, bool saveOnFinish = false)
		{
			RemoveProgression(currentPlayerId, progressionAmount, saveOnFinish);
		}

		/// <summary>
		/// Subtracts experience with no floor applied, then runs the same single level-up check as
		/// AddProgression.
		/// </summary>
		public void RemoveProgression(string playerId, float progressionAmount, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.progression == null)
				{
					player.progression = new PlayerProgressionData();
				}

				player.progression.experience -= progressionAmount;
				if (canLevelUp(player))
				{
					LevelUp(player.id);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}	
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to remove progression to player. id: " + playerId);
			}
		}

		public void LevelUpCurrentPlayer(bool saveOnFinish = false)
		{
			LevelUp(currentPlayerId, saveOnFinish);
		}

		/// <summary>
		/// Subtracts the threshold when experience covers it and increments experienceLevel in
		/// every case. With a threshold of 100 and 130 experience, 30 is left at the next level;
		/// called directly with 60 experience, it still levels up and keeps 60.
		/// </summary>
		public void LevelUp(string playerId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.progression == null)
				{
					player.progression = new PlayerProgressionData();
				}

				PlayerExperienceLevelData currentExpLevel = GetPlayerExperienceLevelData(player.progression.experienceLevel);
				if (currentExpLevel != null && currentExpLevel.experienceToNextLevel > 0 && currentExpLevel.experienceToNextLevel <= player.progression.experience)
				{
					player.progression.experience = player.progression.experience - currentExpLevel.experienceToNextLevel;
				}
				player.progression.experienceLevel++;

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}	
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to level up player. id: " + playerId);
			}
		}
		
		/// <summary>
		/// True when the current level's data exists, its threshold is positive and experience has
		/// reached it; a threshold of 0 never allows a level up.
		/// </summary>
		protected bool canLevelUp(PlayerData player)
		{
			bool canLevelUp = false;
			if (player != null && player.progression != null)
			{
				PlayerExperienceLevelData currentExpLevel = GetPlayerExperienceLevelData(player.progression.experienceLevel);
				if (currentExpLevel != null && currentExpLevel.experienceToNextLevel > 0 && currentExpLevel.experienceToNextLevel <= player.progression.experience)
				{
					canLevelUp = true;
				}
			}
			return canLevelUp;
		}

		/// <summary>
		/// Experience level data is keyed by the level number as a string, so 3 looks up "3".
		/// </summary>
		public PlayerExperienceLevelData GetPlayerExperienceLevelData(int levelId)
		{
			return Singleton<DataManagerImpl>.instance.GetPlayerExperienceLevelData(levelId.ToString());
		}

          /// <summary>
          /// Overwrites handicap on the player's progression; an unknown player is ignored.
          /// </summary>
          public void UpdatePlayerHandicap(string playerId, int handicap)
          {
               var progression = GetPlayerProgression(playerId);
               if (progression != null)
               {
                    progression.handicap = handicap;
               }
          }

          public void UpdateCurrentPlayerHandicap(int handicap)
          {
               UpdatePlayerHandicap(currentPlayerId, handicap);
          }

          public PlayerSettingsData GetPlayerSettings(string playerId)
          {
               var player = GetPlayerData(playerId);
               return player != null ? player.settings : null;
          }

          public PlayerSettingsData GetCurrentPlayerSettings()
          {
               return GetPlayerSettings(currentPlayerId);
          }

		public PlayerStateData GetPlayerState(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null ? player.state : null;
		}

		public PlayerStateData GetCurrentPlayerState()
		{
			return GetPlayerState(currentPlayerId);
		}
		
		/// <summary>
		/// Clears the lose-video counter that AddLevelFailed raises on first losses, and saves even
		/// when the state is missing.
		/// </summary>
		public void ResetCurrentPlayerLevelLosePlayerState(bool saveOnFinish = false)
		{
			var state = GetCurrentPlayerState();
			if (state != null)
			{
				state.levelLoseVideoReward = 0;
			}

			if (saveOnFinish)
			{
				SavePlayerData(currentPlayerId);
			}	
		}

          /// <summary>
          /// Tops lives up to maxLives, so 2 of 5 adds 3. At or above the maximum it adds 0, which
          /// still goes through AddLives with its timer, clamping and event.
          /// </summary>
          public void RefillLivesToCurrentPlayer(bool saveOnFinish = false)
          {
               var player = GetPlayerData(currentPlayerId);
               int livesToAdd = 0;
               if (player.state.lives < player.state.maxLives)
               {
                    livesToAdd = player.state.maxLives - player.state.lives;
               }
               AddLives(currentPlayerId, livesToAdd, false, saveOnFinish);
          }

          public void AddLivesToCurrentPlayer(int amount, bool useExtraLives = false, bool saveOnFinish = false)
		{
			AddLives(currentPlayerId, amount, useExtraLives, saveOnFinish);
		}

		/// <summary>
		/// Adds lives, then adjusts the regeneration clock. While below the maximum, the lost-life
		/// file-time timestamp moves forward by timeBetweenLives times amount seconds, so granted
		/// lives count as regenerated ones. At or above the maximum, the timer is stopped with -1.
		/// checkLives then caps and floors lives, and OnLivesChanged reports the final count.
		/// </summary>
		public void AddLives(string playerId, int amount, bool useExtraLives, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.state == null)
				{
					player.state = new PlayerStateData();
				}

				player.state.lives = player.state.lives + amount;

                    if (player.state.lives < player.state.maxLives)
                    {
                         var time = System.DateTime.FromFileTimeUtc(player.state.lastLostLiveTimeStamp);
                         time = time.AddSeconds(player.state.timeBetweenLives * amount);
                         player.state.lastLostLiveTimeStamp = time.ToFileTimeUtc();
                    }
                    else
                    {
                         player.state.lastLostLiveTimeStamp = -1; //-1 = does not count to the next life
                    }

				checkLives(player, useExtraLives);

				if (OnLivesChanged != null)
				{
					OnLivesChanged(player, player.state.lives);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}	
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add lives to player. id: " + playerId);
			}
		}

		/// <summary>
		/// Marks the rate-app prompt as dismissed, creating the state object when it is missing.
		/// </summary>
		public void SetCurrentPlayerAskedForRate(bool saveOnFinish = false)
		{
			var player = GetPlayerData(currentPlayerId);
			if (player != null)
			{
				if (player.state == null)
				{
					player.state = new PlayerStateData();
				}

				player.state.rateAppCancelled = true;

				if (saveOnFinish)
				{
					SavePlayerData(currentPlayerId);
				}	
			}
		}

		/// <summary>
		/// Fills lives, stops the regeneration timer, and starts or extends infinite lives. A new
		/// period ends time seconds from now. An active one is extended from its stored end, so
		/// adding 3600 to a period ending at 12:00 moves it to 13:00. Both timestamps are file
		/// times.
		/// </summary>
		public void AddInfiniteLivestoCurrentPlayer(float time, bool saveOnFinish = false)
		{
			var player = GetPlayerData(currentPlayerId);
			if (player != null)
			{
				if (player.state == null)
				{
					player.state = new PlayerStateData();
				}

				player.state.lives = player.state.maxLives;
				player.state.lastLostLiveTimeStamp = -1;

				if (!player.state.hasInfiniteLives)
				{
					player.state.hasInfiniteLives = true;
					player.state.infiniteLivesTimeStamp = System.DateTime.UtcNow.AddSeconds(time).ToFileTimeUtc();
				}
				else
				{
					var infinityTimeStamp = System.DateTime.FromFileTimeUtc(player.state.infiniteLivesTimeStamp);
					player.state.infiniteLivesTimeStamp = infinityTimeStamp.AddSeconds(time).ToFileTimeUtc();
				}

				if (saveOnFinish)
				{
					SavePlayerData(currentPlayerId);
				}	

			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add lives to player. id: " + currentPlayerId);
			}
		}

		/// <summary>
		/// Ends infinite lives and fills lives, clearing both timestamps to -1.
		/// </summary>
		public void EndInfiniteLivestoCurrentPlayer(bool saveOnFinish = false)
		{
			var player = GetPlayerData(currentPlayerId);
			if (player != null)
			{
				if (player.state == null)
				{
					player.state = new PlayerStateData();
				}

				player.state.lives = player.state.maxLives;
				player.state.lastLostLiveTimeStamp = -1;
				player.state.hasInfiniteLives = false;
				player.state.infiniteLivesTimeStamp = -1;

				if (saveOnFinish)
				{
					SavePlayerData(currentPlayerId);
				}	

			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add lives to player. id: " + currentPlayerId);
			}
		}

          public void RemoveLivesFromCurrentPlayer(int amount, bool saveOnFinish = false, long fixedLostLiveTimeStamp = 0)
          {
               RemoveLives(currentPlayerId, amount, saveOnFinish, fixedLostLiveTimeStamp);
          }

          /// <summary>
          /// Leaves lives untouched while infinite lives are active. Otherwise extra lives are
          /// spent first, the whole amount coming out of them, and lives drop only when no extra
          /// lives remain. The regeneration timer starts when it was not running, at
          /// fixedLostLiveTimeStamp when given and at now otherwise; a given fixed timestamp
          /// earlier than the stored one pulls it back. checkLives then floors lives at zero.
          /// </summary>
          public void RemoveLives(string playerId, int amount, bool saveOnFinish = false, long fixedLostLiveTimeStamp = 0)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.state == null)
				{
					player.state = new PlayerStateData();
				}

				if (!player.state.hasInfiniteLives)
				{
					if (player.state.extraLives > 0)
					{
						player.state.extraLives -= amount;
					}
					else
					{
						player.state.lives = player.state.lives - amount;
								    if (player.state.lastLostLiveTimeStamp <= 0)
								    {
                                             // get as fixed lost live timer becouse player is no longer paying attention on this
                                             if (fixedLostLiveTimeStamp != 0)
                                             {
                                                  player.state.lastLostLiveTimeStamp = fixedLostLiveTimeStamp;
                                             }
                                             else
                                             {
                                                  var d = System.DateTime.UtcNow;
                                                  var t = d.ToFileTimeUtc();
                                                  player.state.lastLostLiveTimeStamp = t;
                                             }
                                        }
                                        else if (fixedLostLiveTimeStamp != 0 && fixedLostLiveTimeStamp < player.state.lastLostLiveTimeStamp)
                                        {
                                            player.state.lastLostLiveTimeStamp = fixedLostLiveTimeStamp;
                                        }
                              }
				}

				checkLives(player, true);

              
				if (OnLivesChanged != null)
				{
					OnLivesChanged(player, player.state.lives);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to remove lives from player. id: " + playerId);
			}
		}

		public void FillCurrentPlayerLives(bool saveOnFinish = false)
		{
			FillLives(currentPlayerId, saveOnFinish);
		}

		/// <summary>
		/// Sets lives to maxLives without touching the regeneration timestamp or raising
		/// OnLivesChanged.
		/// </summary>
		public void FillLives(string playerId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.state == null)
				{
					player.state = new PlayerStateData();
				}

				player.state.lives = player.state.maxLives;

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}	
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to fill player lives. id: " + playerId);
			}
		}

		/// <summary>
		/// When lives exceed maxLives, it caps them, sets extra lives to zero and stops the
		/// regeneration timer; negative lives are floored at zero.
		/// </summary>
		protected void checkLives(PlayerData player, bool useExtraLives)
		{
			if (player != null && player.state != null)
			{
				if (player.state.lives > player.state.maxLives)
				{
					useExtraLives = false;
					player.state.extraLives = 0;
					if (useExtraLives)
					{
						player.state.extraLives += player.state.lives - player.state.maxLives;
					}
					player.state.lives = player.state.maxLives;
					player.state.lastLostLiveTimeStamp = -1; // do not count on next life!
				}
				else if (player.state.lives < 0)
				{
					player.state.lives = 0;
				}
			}
		}

		public int GetPlayerFtueSteps(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player.ftueSteps;
		}

		public void AddPlayerFtueSteps(string playerId, bool saveOnFinish)
		{
			var player = GetPlayerData(playerId);
			// Increments ftueSteps by one; the player record must exist.
			player.ftueSteps = player.ftueSteps + 1;
			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

          /// <summary>
          /// Counts one view of a video reward for the current player and always saves without
          /// remote sync. An existing entry increments timesPlayed, and once it reaches a positive
          /// maxPerDay its timestamp becomes today's file time, which CanShowVideoReward treats as
          /// blocked. A new entry starts at 1 play and is blocked at once when maxPerDay is 1 or
          /// lower.
          /// </summary>
          public void AddVideoRewardToPlayer(string videoRewardId)
          {
               if (!string.IsNullOrEmpty(videoRewardId))
               {
                    var playerData = GetCurrentPlayerData();
                    var videoRewardData = Singleton<DataManagerImpl>.instance.GetVideoRewardData(videoRewardId);

                    if (playerData != null && videoRewardData != null)
                    {
                         var exist = false;

                         if (playerData.videoRewards == null)
                         {
                              playerData.videoRewards = new List<PlayerVideoRewardData>();
                         }

                         if (playerData.videoRewards.Count > 0)
                         {
                              foreach (var vr in playerData.videoRewards)
                              {
                                   if (vr != null && vr.videoRewardId.Equals(videoRewardData.id))
                                   {
                                        exist = true;
                                   
                                        vr.timesPlayed++;

                                        // Only an unblocked entry, whose timestamp is -1, is
                                        // checked again; a blocked one keeps its original
                                        // timestamp.
                                        if (vr.timeStamp < 0)
                                        {
                                             if (vr.timesPlayed >= videoRewardData.maxPerDay && videoRewardData.maxPerDay > 0)
                                             {
                                                  vr.timeStamp = System.DateTime.Today.ToFileTimeUtc();
                                             }
                                             else
                                             {
                                                  vr.timeStamp = -1;
                                             }
                                        }
                                        break;
                                   }
                              }
                         }
                    
                         if (!exist)
                         {
                              var pvrd = new PlayerVideoRewardData();
                              pvrd.playerId = playerData.id;
                              pvrd.videoRewardId = videoRewardData.id;
                              pvrd.timesPlayed = 1;
                              if (pvrd.timesPlayed >= videoRewardData.maxPerDay)
                              {
                                   pvrd.timeStamp = System.DateTime.Today.ToFileTimeUtc();
                              }
                              else
                              {
                                   pvrd.timeStamp = -1;
                              }
                              playerData.videoRewards.Add(pvrd);
                         }

                         SavePlayerData(playerData.id, false);
                    }
               }
          }

          /// <summary>
          /// Unblocks the reward by setting its plays to 0 and its timestamp to -1. The save always
          /// happens; the parameter is forwarded as SavePlayerData's syncRemote.
          /// </summary>
          public void RestorePlayerVideoReward(string videoRewardId, bool saveOnFinish = false)
          {
               var playerData = GetCurrentPlayerData();

               if (playerData != null && playerData.videoRewards != null && playerData.videoRewards.Count > 0)
               {
                    foreach (var vr in playerData.videoRewards)
                    {
                         if (vr != null && vr.videoRewardId.Equals(videoRewardId))
                         {
                              vr.timesPlayed = 0;
                              vr.timeStamp = -1;
                         }
                    }

                    SavePlayerData(playerData.id, saveOnFinish);
               }
          }

          /// <summary>
          /// True when the player has no video reward entries or no entry for this reward has a
          /// timestamp above -1. False when either the player or the reward definition is missing.
          /// </summary>
          public bool CanShowVideoReward(string videoRewardId)
		{
			var playerData = GetCurrentPlayerData();
			var videoRewardData = Singleton<DataManagerImpl>.instance.GetVideoRewardData(videoRewardId);

			if (playerData != null && videoRewardData != null)
			{
				if (playerData.videoRewards == null || playerData.videoRewards.Count == 0)
				{
					return true;
				}
				foreach (var item in playerData.videoRewards)
				{
					if (item != null && !string.IsNullOrEmpty(item.videoRewardId) && item.videoRewardId.Equals(videoRewardData.id) && item.timeStamp > -1)
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		// ======== PLAYER RECIPES ======== //

		public bool isRecipeUnlocked(string recipeId)
		{
			// True only when the recipe id is in the current player's unlocked recipe list.
			var player = GetPlayerData(currentPlayerId);
			return player != null && player.recipes != null && player.recipes.recipes != null && player.recipes.recipes.Count > 0 && player.recipes.recipes.Contains(recipeId);
		}

		/// <summary>
		/// Adds the recipe to the unlocked list once, then moves that recipe from Unlocked to
		/// Available in the place that contains it; recipes in any other state keep it.
		/// </summary>
		public void AddPlayerUnlockedRecipe(string playerId, string recipeId, bool saveOnFinish)
		{
			var player = GetPlayerData(playerId);

			if (player != null && player.recipes != null && player.recipes.recipes != null && !player.recipes.recipes.Contains(recipeId))
			{
				player.recipes.recipes.Add(recipeId);
				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}

			// Update available state
			var playerPlaceState = GetPlayerPlaceDataByRecipeId(playerId, recipeId);
			if (playerPlaceState != null)
			{
				foreach (var recipe in playerPlaceState.recipes)
				{
					if (recipe != null && recipe.id.Equals(recipeId) && recipe.state == ContentState.Unlocked)
					{
						recipe.state = ContentState.Available;
						break;
					}
				}
			}
		}

          /// <summary>
          /// Event variant of AddPlayerUnlockedRecipe: the list update is the same, but an Unlocked
          /// place recipe becomes CompletedSpecial.
          /// </summary>
          public void AddPlayerEventUnlockedRecipe(string playerId, string recipeId, bool saveOnFinish)
          {
               var player = GetPlayerData(playerId);

               if (player != null && player.recipes != null && player.recipes.recipes != null && !player.recipes.recipes.Contains(recipeId))
               {
                    player.recipes.recipes.Add(recipeId);
                    if (saveOnFinish)
                    {
                         SavePlayerData(playerId);
                    }
               }

               // Update available state
               var playerPlaceState = GetPlayerPlaceDataByRecipeId(playerId, recipeId);
               if (playerPlaceState != null)
               {
                    foreach (var recipe in playerPlaceState.recipes)
                    {
                         if (recipe != null && recipe.id.Equals(recipeId) && recipe.state == ContentState.Unlocked)
                         {
                              recipe.state = ContentState.CompletedSpecial;
                              break;
                         }
                    }
               }
          }

		public List<PlayerPlaceData> GetPlayerPlacesMeta(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null ? player.places : null;
		}

		public List<PlayerPlaceData> GetCurrentPlayerPlacesMeta()
		{
			return GetPlayerPlacesMeta(currentPlayerId);
		}
		
		/// <summary>
		/// Collects places whose state is Complete. Returns an empty list when none are complete
		/// and null for an unknown player.
		/// </summary>
		public List<PlayerPlaceData> GetCompletedPlacesMeta(string playerId)
		{
			List<PlayerPlaceData> completedPlacesMeta = null;
			var placesMeta = GetPlayerPlacesMeta(playerId);
               if (placesMeta != null)
			{
				completedPlacesMeta = new List<PlayerPlaceData>();
				foreach (var pm in placesMeta)
				{
					if (GetCurrenPlayerPlaceMetaState(pm.id) == ContentState.Complete)
					{
						completedPlacesMeta.Add(pm);
					}
				}
			}
			return completedPlacesMeta;
		}

		public List<PlayerRecipeData> GetCurrentPlayerCompletedRecipes()
		{
			return GetPlayerCompletedRecipes(currentPlayerId);
		}

		/// <summary>
		/// Flattens the recipes of every place and keeps those in Complete state.
		/// </summary>
		public List<PlayerRecipeData> GetPlayerCompletedRecipes(string playerId)
		{
			List<PlayerRecipeData> completedRecipesMeta = null;
			var placesMeta = GetPlayerPlacesMeta(playerId);
			if (placesMeta != null)
			{
				completedRecipesMeta = new List<PlayerRecipeData>();
				foreach (var pm in placesMeta)
				{
					foreach (var recipe in pm.recipes)
					{
						if (recipe.state == ContentState.Complete)
						{
							completedRecipesMeta.Add(recipe);
						}
					}
				}
			}
			return completedRecipesMeta;
		}

		/// <summary>
		/// Finds a place entry by id, and warns when the player has no places.
		/// </summary>
		public PlayerPlaceData GetPlayerPlaceMeta(string playerId, string placeId)
		{
			PlayerPlaceData playerPlaceMeta = null;
			var player = GetPlayerData(playerId);
			if (player != null && player.places != null && player.places.Count > 0)
			{
				foreach (var placeMeta in player.places)
				{
					if (placeMeta != null && !string.IsNullOrEmpty(placeMeta.id) && placeMeta.id.Equals(placeId))
					{
						playerPlaceMeta = placeMeta;
						break;
					}
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to get PlayerPlaceMeta. id: " + playerId);
			}
			return playerPlaceMeta;
		}

		public PlayerPlaceData GetCurrentPlayerPlaceMeta(string placeId)
		{
			return GetPlayerPlaceMeta(currentPlayerId, placeId);
		}

		/// <summary>
		/// Returns the first place whose recipe list contains the recipe id.
		/// </summary>
		public PlayerPlaceData GetPlayerPlaceDataByRecipeId(string playerId, string recipeId)
		{
			PlayerPlaceData playerPlaceMeta = null;
			var player = GetPlayerData(playerId);
			if (player != null && player.places != null && player.places.Count > 0)
			{
				foreach (var placeMeta in player.places)
				{
					if (placeMeta != null && placeMeta.recipes != null && placeMeta.recipes.Count > 0)
					{
						foreach (var recipe in placeMeta.recipes)
						{
							if (recipe != null && recipe.id.Equals(recipeId))
							{
								playerPlaceMeta = placeMeta;
								break;
							}
						}
						if (playerPlaceMeta != null)
						{
							break;
						}
					}
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to get PlayerPlaceMeta. id: " + playerId);
			}
			return playerPlaceMeta;
		}

		public PlayerPlaceData GetCurrentPlayerPlaceDataByRecipeId(string recipeId)
		{
			return GetPlayerPlaceDataByRecipeId(currentPlayerId, recipeId);
		}

		/// <summary>
		/// Returns None when the place is unknown.
		/// </summary>
		public ContentState GetPlaceMetaState(string playerId, string placeId)
		{
			var state = ContentState.None;
			var pm = GetPlayerPlaceMeta(playerId, placeId);
			if (pm != null)
			{
				state = pm.state;
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to get PlayerPlaceMeta. id: " + placeId);
			}
			return state;
		}

		public ContentState GetCurrenPlayerPlaceMetaState(string placeId)
		{
			return GetPlaceMetaState(currentPlayerId, placeId);
		}

		/// <summary>
		/// Creates the player's place entry in Available state, with one recipe entry per recipe in
		/// the place definition. Recipes the player already unlocked start Complete and the rest
		/// Locked. It raises OnPlayerPlaceMetaStateChange and writes the place id to the
		/// "sagaPlaceAvailable" PlayerPrefs key. An existing entry is never changed, only logged.
		/// </summary>
		public void SetPlaceMetaAvailable(string playerId, string placeId, bool saveOnFinish = false)
		{
			var pm = GetPlayerPlaceMeta(playerId, placeId);

			if (pm == null)
			{
				var player = GetPlayerData(playerId);
				if (player != null)
				{
					if (player.places == null)
					{
						player.places = new List<PlayerPlaceData>();
					}

					var placeMeta = Singleton<DataManagerImpl>.instance.GetPlaceMetaData(placeId);
					if (placeMeta != null)
					{
						pm = new PlayerPlaceData();
						pm.id = placeId;
						pm.state = ContentState.Available;
						pm.playerId = playerId;

						pm.recipes = new List<PlayerRecipeData>();

						if (placeMeta.recipes != null && placeMeta.recipes.Count > 0)
						{
							foreach (var recipeId in placeMeta.recipes)
							{
								var playerRecipeData = new PlayerRecipeData();
								playerRecipeData.id = recipeId;
								playerRecipeData.playerId = playerId;
								playerRecipeData.state = player.recipes != null && player.recipes.recipes != null && player.recipes.recipes.Count > 0 && player.recipes.recipes.Contains(recipeId) ? ContentState.Complete : ContentState.Locked;
								pm.recipes.Add(playerRecipeData);
							}
						}
						player.places.Add(pm);
						if (OnPlayerPlaceMetaStateChange != null)
						{
							OnPlayerPlaceMetaStateChange(placeId, pm.state);
						}
                              PlayerPrefs.SetString("sagaPlaceAvailable", placeId);
						if (saveOnFinish)
						{
							SavePlayerData(playerId);
						}
					}
				}
				else
				{
					Debug.LogWarning("[" + GetType().Name + "] Unable to get Unlock Meta Place. id: " + playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to Unlock metaplace: " + placeId + " -- Already unlocked.");
			}
		}

		public void SetCurrentPlayerPlaceMetaAvailable(string placeId, bool saveOnFinish = false)
		{
			SetPlaceMetaAvailable(currentPlayerId, placeId, saveOnFinish);
		}

		/// <summary>
		/// Creates every place from the definitions that the current player lacks, without saving
		/// each one, then saves once at the end when something was created. InitActions calls it
		/// last.
		/// </summary>
		public void SetAllPlacesAvailables()
		{
			var placesMeta = Singleton<DataManagerImpl>.instance.GetPlaceMetasData();
			if (placesMeta != null && placesMeta.Count > 0)
			{
				var needToSave = false;
				foreach (var pm in placesMeta)
				{
					if (pm != null && GetCurrentPlayerPlaceMeta(pm.id) == null)
					{
						needToSave = true;
						SetCurrentPlayerPlaceMetaAvailable(pm.id, false);
					}
				}

				if (needToSave)
				{
					SaveCurrentPlayerData();
				}
			}
		} 

		/// <summary>
		/// Marks the place Complete, raises the place-state and completion events and writes
		/// "sagaPlaceCompleted". It does not check the recipes itself; IsPlayerPlaceMetaCompleted
		/// does that.
		/// </summary>
		public void CompletePlayerPlaceMeta(string playerId, string placeId, bool saveOnFinish = false)
		{
			var pm = GetPlayerPlaceMeta(playerId, placeId);
			if (pm != null)
			{
                    pm.state = ContentState.Complete;

                    if (OnPlayerPlaceMetaStateChange != null)
				{
					OnPlayerPlaceMetaStateChange(placeId, pm.state);
				}
				if (OnCountryCompleted != null)
				{
					OnCountryCompleted();
				}
				PlayerPrefs.SetString("sagaPlaceCompleted", placeId);
				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to Complete Meta Place. id: " + playerId);
			}
		}

		public void CompleteCurrentPlayerPlaceMeta(string placeId, bool saveOnFinish = false)
		{
			CompletePlayerPlaceMeta(currentPlayerId, placeId, saveOnFinish);
		}

		/// <summary>
		/// True only for an Available place with at least one recipe whose non-null recipes are all
		/// Complete; a place already marked Complete returns false.
		/// </summary>
		public bool IsPlayerPlaceMetaCompleted(string playerId, string placeId)
		{
			bool completed = true;
			PlayerPlaceData pm = GetPlayerPlaceMeta(playerId, placeId);
			if (pm != null && pm.state == ContentState.Available && pm.recipes != null && pm.recipes.Count > 0)
			{
				// Place Unlocked! Other check is if it's Complete
				foreach (var recipe in pm.recipes)
				{
					if (recipe != null && recipe.state != ContentState.Complete)
					{
						completed = false;
						break;
					}
				}
			}
			else
			{
				completed = false;
			}
			return completed;
		} 

		public List<PlayerExtraMapLevelsData> GetCurrentPlayerExtraMapsLevelsData()
		{
			return GetPlayerExtraMapsLevelsData(currentPlayerId);
		}
		public List<PlayerExtraMapLevelsData> GetPlayerExtraMapsLevelsData(string playerId)
		{
			List<PlayerExtraMapLevelsData> playerMapsData = null;
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				playerMapsData = player.extraMaps;
			}
			return playerMapsData;
		}

		public PlayerExtraMapLevelsData GetCurrentPlayerExtraMapLevelsData(string mapId)
		{
			return GetPlayerExtraMapLevelsData(currentPlayerId, mapId);
		}

		/// <summary>
		/// Finds the extra-map record by mapId; an empty id gives null.
		/// </summary>
		public PlayerExtraMapLevelsData GetPlayerExtraMapLevelsData(string playerId, string mapId)
		{
			PlayerExtraMapLevelsData playerMapLevelsData = null;
			if (!string.IsNullOrEmpty(mapId))
			{
				var mapsData = GetPlayerExtraMapsLevelsData(playerId);
				if (mapsData != null && mapsData.Count > 0)
				{
					foreach (var map in mapsData)
					{
						if (map != null && !string.IsNullOrEmpty(map.mapId) && map.mapId.Equals(mapId))
						{
							playerMapLevelsData = map;
							break;
						}
					}
				}
			}
			return playerMapLevelsData;
		}

		public PlayerExtraMapLevelData GetCurrentPlayerExtraMapLevelData(string levelId, string mapId)
		{
			return GetPlayerExtraMapLevelData(currentPlayerId, levelId, mapId);
		}
		/// <summary>
		/// Finds a level inside an extra map; all three ids must be non-empty.
		/// </summary>
		public PlayerExtraMapLevelData GetPlayerExtraMapLevelData(string playerId, string levelId, string mapId)
		{
			PlayerExtraMapLevelData playerLevelData = null;
			if (!string.IsNullOrEmpty(playerId) && !string.IsNullOrEmpty(levelId) && !string.IsNullOrEmpty(mapId))
			{
				var mapData = GetPlayerExtraMapLevelsData(playerId, mapId);
				if (mapData != null && mapData.levels != null && mapData.levels.Count > 0)
				{
					foreach (var level in mapData.levels)
					{
						if (level != null && level.levelId.Equals(levelId))
						{
							playerLevelData = level;
							break;
						}
					}
				}
			}
			return playerLevelData;
		}

		public void AddExtraMapLevelToCurrentPlayer(string mapId, string levelId, bool isCompleted, bool saveOnFinish = false)
		{
			AddExtraMapLevelToPlayer(currentPlayerId, mapId, levelId, isCompleted, true, saveOnFinish);
		}

		/// <summary>
		/// Records a play of a level on an extra map, creating the map and level records as needed
		/// and incrementing the play count. A completed play marks the level complete, raises
		/// OnSagaLevelCompleted, notes the map in the blackboard, writes the completed and next
		/// level ids to PlayerPrefs, and completes the map's recipe once every map level is done. A
		/// failed play raises OnSagaLevelFailed and, when playedLevel is true and infinite lives
		/// are off, removes a life timed at now.
		/// </summary>
		public void AddExtraMapLevelToPlayer(string playerId, string mapId, string levelId, bool isCompleted, bool playedLevel, bool saveOnFinish = false)
		{
			var playerMapLevelsData = GetPlayerExtraMapLevelsData(playerId, mapId);
			var player = GetPlayerData(playerId);
			if (playerMapLevelsData == null)
			{
				if (player.extraMaps == null)
				{
					player.extraMaps = new List<PlayerExtraMapLevelsData>();
				}
				playerMapLevelsData = new PlayerExtraMapLevelsData();
				playerMapLevelsData.mapId = mapId;
				player.extraMaps.Add(playerMapLevelsData);
			}

			if (playerMapLevelsData != null)
			{
				if (playerMapLevelsData.levels == null)
				{
					playerMapLevelsData.levels = new List<PlayerExtraMapLevelData>();
				}
				PlayerExtraMapLevelData playerLevelData = null;
				if (playerMapLevelsData.levels != null && playerMapLevelsData.levels.Count > 0)
				{
					foreach (var level in playerMapLevelsData.levels)
					{
						if (level != null && level.levelId.Equals(levelId))
						{
							playerLevelData = level;
							break;
						}
					}
				}

				if (playerLevelData == null)
				{
					playerLevelData = new PlayerExtraMapLevelData();
					playerLevelData.levelId = levelId;
					playerMapLevelsData.levels.Add(playerLevelData);
				}

				playerLevelData.timesPlayed++;

				if (isCompleted)
				{
					playerLevelData.isCompleted = true;
				}
				else if (playedLevel && !player.state.hasInfiniteLives)
				{
					// The save is left to the end of this method, so RemoveLives is told not to
					// save.
					RemoveLives(playerId, 1, false, System.DateTime.UtcNow.ToFileTimeUtc());
				}

				if (isCompleted)
				{
					if (OnSagaLevelCompleted != null)
					{
						OnSagaLevelCompleted();
					}
					var nextMapLevelData = Singleton<MapManagerImpl>.instance.GetExtraMapNextLevel(mapId, playerLevelData.levelId);
					Singleton<BlackboardImpl>.instance.transientData.gameplay.sagaLevelCompletedMap = mapId;
                         PlayerPrefs.SetString("sagaLevelCompleted", playerLevelData.levelId);
                         PlayerPrefs.SetString("sagaLevelAvailable", nextMapLevelData != null ? nextMapLevelData.levelId : string.Empty);
                         

					string recipeId = IsExtraMapCompleted(playerId, playerMapLevelsData);
					if (!string.IsNullOrEmpty(recipeId))
					{
						CompletePlayerRecipe(playerId, recipeId);
					}
				}
				else
				{
					if (OnSagaLevelFailed != null)
					{
						OnSagaLevelFailed();
					}
				}
				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
		}

		/// <summary>
		/// Returns the recipe id tied to the map when the number of completed level records equals
		/// the map's level count, such as 6 of 6; otherwise an empty string.
		/// </summary>
		public string IsExtraMapCompleted(string playerId, PlayerExtraMapLevelsData extraMap)
		{
			var recipeId = string.Empty;

			if (extraMap != null)
			{
				var recipeData = GetPlayerRecipeDataByMapId(playerId, extraMap.mapId);
				var allLevels = Singleton<MapManagerImpl>.instance.GetAllMapLevels(extraMap.mapId);
				if (recipeData != null && extraMap.levels != null && extraMap.levels.Count > 0 && allLevels != null && allLevels.Count > 0)
				{
					int levelsCompleted = 0;
					foreach (var level in extraMap.levels)
					{
						if (!level.isCompleted)
						{
							recipeId = string.Empty;
						}
						else
						{
							levelsCompleted++;
						}
					}
					if (levelsCompleted == allLevels.Count)
					{
						recipeId = recipeData.id;
					}
				}
			}
			else
			{
				Debug.LogError("[" + GetType().Name + "] ExtraMap not created");
			}

			return recipeId;	
		}

		/// <summary>
		/// Searches the recipes of every place for the id. Only the inner loop breaks, so when the
		/// same id appears in several places, the entry from the last such place is returned.
		/// </summary>
		public PlayerRecipeData GetPlayerRecipeData(string playerId, string recipeId)
		{
			PlayerRecipeData recipeData = null;
			var player = GetPlayerData(playerId);
			if (player != null && player.places != null && player.places.Count > 0)
			{
				foreach (var placeMeta in player.places)
				{
					if (placeMeta != null && placeMeta.recipes != null && placeMeta.recipes.Count > 0)
					{
						foreach (var recipe in placeMeta.recipes)
						{
							if (recipe != null && !string.IsNullOrEmpty(recipe.id) && recipe.id.Equals(recipeId))
							{
								recipeData = recipe;
								break;
							}
						}
					}
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to get PlayerRecipe. id: " + playerId);
			}
			return recipeData;
		}

		public PlayerRecipeData GetCurrentPlayerRecipeData(string recipeId)
		{
			return GetPlayerRecipeData(currentPlayerId, recipeId);
		}

		/// <summary>
		/// Finds the recipe definition whose mapId matches and returns the player's entry for it,
		/// or null.
		/// </summary>
		public PlayerRecipeData GetPlayerRecipeDataByMapId(string playerId, string mapId)
		{
			PlayerRecipeData recipeData = null;
			var recipesData = Singleton<DataManagerImpl>.instance.GetRecipes();
			if (recipesData != null && recipesData.Count > 0)
			{
				foreach (var recipe in recipesData)
				{
					if (recipe != null && !string.IsNullOrEmpty(recipe.mapId) && recipe.mapId.Equals(mapId))
					{
						recipeData = GetPlayerRecipeData(playerId, recipe.id);
						break;
					}
				}
			}
			return recipeData;
		}

		public PlayerRecipeData GetCurretPlayerRecipeDataByMapId(string mapId)
		{
			return GetPlayerRecipeDataByMapId(currentPlayerId, mapId);
		}

		public ContentState GetPlayerRecipeState(string playerId, string recipeId)
		{
			ContentState state = ContentState.None;
			PlayerRecipeData recipeData = GetPlayerRecipeData(playerId, recipeId);
			if (recipeData != null)
			{
				state = recipeData.state;
			}
			return state;
		}

		public ContentState GetCurrentPlayerRecipeState(string recipeId)
		{
			return GetPlayerRecipeState(currentPlayerId, recipeId);
		}

		/// <summary>
		/// Sets the state and raises OnPlayerRecipeStateChange. Moving to Complete also completes
		/// the containing place once all its recipes are Complete; that completion is not saved on
		/// its own, so it relies on this method's save.
		/// </summary>
		public void SetPlayerRecipeState(string playerId, string recipeId, ContentState state, bool saveOnFinish = false)
		{
			var recipeData = GetPlayerRecipeData(playerId, recipeId);
			if (recipeData != null)
			{
				recipeData.state = state;
				if (OnPlayerRecipeStateChange != null)
				{
					OnPlayerRecipeStateChange(recipeData);
				}
				if (state == ContentState.Complete)
				{
					var pp = GetPlayerPlaceDataByRecipeId(playerId, recipeId);
					if (pp != null && IsPlayerPlaceMetaCompleted(playerId, pp.id))
					{
						CompletePlayerPlaceMeta(playerId, pp.id);
					}
				}
				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to Set Available recipe: " + recipeId);
			}
		}

		public void SetCurrentPlayerRecipeState(string recipeId, ContentState state, bool saveOnFinish = false)
		{
			SetPlayerRecipeState(currentPlayerId, recipeId, state, saveOnFinish);
		}

		public void SetPlayerRecipeAvailable(string playerId, string recipeId, bool saveOnFinish = false)
		{
			SetPlayerRecipeState(playerId, recipeId, ContentState.Available, saveOnFinish);
		}

		public void SetCurrentPlayerRecipeAvailable(string recipeId, bool saveOnFinish = false)
		{
			SetPlayerRecipeAvailable(currentPlayerId, recipeId, saveOnFinish);
		}

		/// <summary>
		/// Raises OnRecipeCompleted, stores the recipe id in PlayerPrefs and the blackboard, then
		/// sets its state to Complete, which may go on to complete the place.
		/// </summary>
		public void CompletePlayerRecipe(string playerId, string recipeId, bool saveOnFinish = false)
		{
               
			if (OnRecipeCompleted != null)
			{
				OnRecipeCompleted();
			}
		    PlayerPrefs.SetString("sagaRecipeCompleted", recipeId);
               
               Singleton<BlackboardImpl>.instance.transientData.saga.completedRecipeId = recipeId;
               if (!Singleton<PlayerManagerImpl>.instance.isLastRecipeFromPlace(recipeId))
               {
                   
               }

               SetPlayerRecipeState(playerId, recipeId, ContentState.Complete, saveOnFinish);
		}

		public void CompleteCurretPlayerRecipe(string recipeId, bool saveOnfinish = false)
		{
			CompletePlayerRecipe(currentPlayerId, recipeId, saveOnfinish);
		}

		/// <summary>
		/// Sets every recipe of an Available place to Available, whatever its previous state,
		/// Complete included, then raises OnPlayerAllPlaceMetaRecipesAvailable.
		/// </summary>
		public void SetAllPlayerPlaceMetaRecipesAvailables(string playerId, string placeId, bool saveOnFinish = false)
		{
			PlayerPlaceData pm = GetPlayerPlaceMeta(playerId, placeId);
			if (pm != null && pm.state == ContentState.Available && pm.recipes != null && pm.recipes.Count > 0)
			{
				// Place Unlocked! 
				foreach (var recipe in pm.recipes)
				{
					if (recipe != null && !string.IsNullOrEmpty(recipe.id))
					{
						recipe.state = ContentState.Available;
					}
				}

				if (OnPlayerAllPlaceMetaRecipesAvailable != null)
				{
					OnPlayerAllPlaceMetaRecipesAvailable(placeId);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to Set Available recipes from: " + placeId);
			}
		}

		public void SetCurrentPlayerAllPlaceMetaRecipesAvailables(string placeId, bool saveOnFinish = false)
		{
			SetAllPlayerPlaceMetaRecipesAvailables(currentPlayerId, placeId, saveOnFinish);
		}

		/// <summary>
		/// True when every non-null recipe in the place containing recipeId is Complete; also true
		/// when no such place is found.
		/// </summary>
		public bool isLastRecipeFromPlace(string recipeId)
		{
               bool flag = true;
			var playerPM = GetCurrentPlayerPlaceDataByRecipeId(recipeId);
			if (playerPM != null && playerPM.recipes != null && playerPM.recipes.Count > 0)
			{
				foreach (var pr in playerPM.recipes)
				{
					if (pr != null && pr.state != ContentState.Complete)
					{
                                   flag = false;
                                   break;
					}
				}
			}
               return flag;
		}

		// ======== PLAYER META MISSIONS ======== //

		public void AddPlayerDailyQuestMission(string missionId, string playerId, string tierId, bool saveOnFinish = false)
		{
			// Replaces the single daily quest slot with a new mission for the tier, whose pending
			// reward is the first tier's reward product. startedTimestamp is today's midnight in
			// Ticks. The added event fires after the optional save.
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				var metaMissionData = Singleton<MetaMissionManagerImpl>.instance.GetMetaMissionData(missionId, tierId);
				if (metaMissionData != null)
				{
					var playerMetaMission = new PlayerMetaMissionData();
					playerMetaMission.id = metaMissionData.id;
					playerMetaMission.tierId = tierId;
					playerMetaMission.startedTimestamp = System.DateTime.Today.Ticks;
					playerMetaMission.tokenProgression = 0f;
					playerMetaMission.pendingReward = new PlayerMetaMissionPendingRewardData();
					playerMetaMission.pendingReward.id = metaMissionData.missionTiers[0].missionReward.productId;
					player.missions.dailyQuestMissions = playerMetaMission;
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId, false);
				}
				if (OnPlayerDailyQuestMissionAdded != null)
				{
					OnPlayerDailyQuestMissionAdded(player, metaMissionData.id);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  meta mission to player. id: " + playerId);
			}
		}

		public void ResetCurrentPlayerDailyRewards(bool saveOnFinish = false)
		{
			ResetCurrentPlayerDailyRewards(currentPlayerId, saveOnFinish);
		}

          public void ResetCurrentPlayerMissionsSkipped(bool saveOnFinish = false)
          {
               // Zeroes the current player's skipped-missions counter.
               var player = GetPlayerData(currentPlayerId);
               if (player != null && player.state != null)
               {
                    player.state.missionsSkipped = 0;
               }

               if (saveOnFinish)
               {
                    SavePlayerData(currentPlayerId);
               }
          }

          /// <summary>
          /// Clears the completion of every daily reward and resets the daily completion timestamp
          /// to -1. A player with no daily rewards is left unchanged.
          /// </summary>
          public void ResetCurrentPlayerDailyRewards(string playerId, bool saveOnFinish = false)
          {
               var dailyRewards = GetPlayerDailyRewardData(playerId);
               if (dailyRewards != null && dailyRewards.Count > 0)
               {
                    foreach (var dr in dailyRewards)
                    {
                         dr.isCompleted = false;
                    }

                    var player = GetPlayerData(playerId);
                    player.state.lastCompleteDailyMissionTimeStamp = -1;

               }

               if (saveOnFinish)
               {
                    SavePlayerData(playerId);
               }
          }

		public PlayerMetaMissionData GetPlayerDailyMetaMissions(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null && player.missions != null && player.missions.dailyQuestMissions != null ? player.missions.dailyQuestMissions : null;
		}

		public void AddCurrentPlayerBigChest(MissionBigChestData bigChest, bool saveOnFinish = false)
		{
			AddBigChest(bigChest, currentPlayerId, saveOnFinish);
		}

		/// <summary>
		/// Switches the big chest. The points needed by the previously assigned chest are deducted
		/// first, so 120 points with a 100-point previous chest leave 20, and then the new chest id
		/// is stored.
		/// </summary>
		public void AddBigChest(MissionBigChestData bigChest, string playerId, bool saveOnFinish = false)
		{
               var player = GetPlayerData(playerId);
               if (player != null && player.state != null)
			{
				if (!string.IsNullOrEmpty(player.state.missionBigChest))
				{
					var playerFirstChest = Singleton<DataManagerImpl>.instance.GetMissionBigChestData(player.state.missionBigChest);
					if (playerFirstChest != null)
					{
						player.state.missionPoints = player.state.missionPoints - playerFirstChest.pointsToUnlock;
					}
				}
				player.state.missionBigChest = bigChest.id;
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		} 

		public List<PlayerMetaMissionData> GetCurrentPlayerAllActiveMetaMissions()
		{
			return GetAllActiveMetaMissions(currentPlayerId);
		}

		/// <summary>
		/// Builds a new list of the regular meta missions followed by the daily quest when its id
		/// is set. Adding to or removing from this list does not change the player's own list.
		/// </summary>
		public List<PlayerMetaMissionData> GetAllActiveMetaMissions(string playerId)
		{
			var allMetaMissions = new List<PlayerMetaMissionData>();
			var metaMissions = GetPlayerMetaMissions(playerId);
			var dailyMetaMission = GetPlayerDailyMetaMissions(playerId);
			if (metaMissions != null && metaMissions.Count > 0)
			{
				allMetaMissions.AddRange(metaMissions);
			}
			if (dailyMetaMission != null && !string.IsNullOrEmpty(dailyMetaMission.id))
			{
				allMetaMissions.Add(dailyMetaMission);
			}

			return allMetaMissions;
		}

		/// <summary>
		/// Counts the current player's completed daily rewards.
		/// </summary>
		public int GetDailyRewardsCompleted()
		{
               var counter = 0;
			var dailyRewards = GetCurrentPlayerDailyRewardData();
			if (dailyRewards != null && dailyRewards.Count > 0)
			{
				foreach (var dr in dailyRewards)
				{
					if (dr.isCompleted)
					{
						counter++;
					}
				}
			}
               return counter;
		}

		public void AddCurrentPlayerMissionsPoints(int amount, bool saveOnFinish = false)
		{
			AddMissionPoints(amount, currentPlayerId, saveOnFinish);
		}

		public void AddMissionPoints(int amount, string playerId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.state != null)
			{
				player.state.missionPoints = player.state.missionPoints + amount;
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		} 

		public void CompleteCurrentPlayerDailyReward(int index, bool saveOnFinish = false)
		{
			CompletePlayerDailyReward(currentPlayerId, index, saveOnFinish);
		}

		/// <summary>
		/// Marks every daily reward that has the given index as completed.
		/// </summary>
		public void CompletePlayerDailyReward(string playerId, int index, bool saveOnFinish = false)
		{
			var dailyRewards = GetPlayerDailyRewardData(playerId);
			if (dailyRewards != null && dailyRewards.Count > 0)
			{
				foreach (var dr in dailyRewards)
				{
					if (dr.index == index)
					{
						dr.isCompleted = true;
					}
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		} 

		/// <summary>
		/// Flags the first active meta mission with the id, the daily quest included, as collected.
		/// </summary>
		public void CollectMetaMission(string missionId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(currentPlayerId);
               if (player != null)
			{
				var playerMissions = GetCurrentPlayerAllActiveMetaMissions();
				foreach (var pm in playerMissions)
				{
					if (pm.id.Equals(missionId))
					{
						pm.isCollected = true;
                              break;
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(currentPlayerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  meta mission to player. id: " + currentPlayerId);
			}
		}

		public List<PlayerDailyRewardData> GetCurrentPlayerDailyRewardData()
		{
			return GetPlayerDailyRewardData(currentPlayerId);
		}

		public List<PlayerDailyRewardData> GetPlayerDailyRewardData(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null ? player.dailyRewards : null;
		}

		public void SetShowVideoRewardMissionTime(bool saveOnFinish = false)
		{
			var player = GetPlayerData(currentPlayerId);
			if (player != null)
			{
				// Stores today's midnight as Ticks; CanShowVideoRewardMission reads it back with
				// new DateTime(ticks).
				player.state.lastVideoRewardTimeStamp = System.DateTime.Today.Ticks;
			}

			if (saveOnFinish)
			{
				SavePlayerData(currentPlayerId);
			}
               
		}

		/// <summary>
		/// Allowed when no timestamp was recorded, or when more than a day has passed since the
		/// recorded day.
		/// </summary>
		public bool CanShowVideoRewardMission()
		{
			bool canShow = false;

			var player = GetPlayerData(currentPlayerId);
			if (player != null)
			{
				if (player.state.lastVideoRewardTimeStamp > 0)
				{
					System.DateTime currentTime = System.DateTime.UtcNow;
					if ((new System.DateTime(player.state.lastVideoRewardTimeStamp).AddDays(1) - currentTime).TotalSeconds < 0)
					{
						canShow = true;
					}
				}
				else
				{
					canShow = true;
				}
			}

			return canShow;
		}

		public List<PlayerMetaMissionData> GetPlayerMetaMissions(string playerId)
		{
			var player = GetPlayerData(playerId);
			return player != null && player.missions != null ? player.missions.metaMissions : null;
		}

		public void SetCurrentPlayerMetaMissionNotified(string missionId)
		{
			SetPlayerMetaMissionNotified(currentPlayerId, missionId);
		}

		public void SetPlayerMetaMissionNotified(string playerId, string missionId)
		{
			PlayerMetaMissionData missionData = GetPlayerMetaMission(playerId, missionId);
			if (missionData != null)
			{
				missionData.isNotified = true;
			}
		}

		/// <summary>
		/// Searches the combined list from GetAllActiveMetaMissions, so it can also return the
		/// daily quest.
		/// </summary>
		public PlayerMetaMissionData GetPlayerMetaMission(string playerId, string missionId)
		{
			PlayerMetaMissionData missionData = null;
			var missions = GetAllActiveMetaMissions(playerId);
			if (missions != null && missions.Count > 0 && !string.IsNullOrEmpty(missionId))
			{
				foreach (var item in missions)
				{
					if (item != null && !string.IsNullOrEmpty(item.id) && item.id.Equals(missionId))
					{
						missionData = item;
						break;
					}
				}
			}
			return missionData;
		}

		/// <summary>
		/// Creates a meta mission that starts now in UTC Ticks, with the first tier's reward
		/// pending. An index of -1 appends; any other index inserts, moving later missions back one
		/// place.
		/// </summary>
		public void AddPlayerMetaMission(string missionId, string playerId, string tierId, int index, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.missions.metaMissions == null)
				{
					player.missions.metaMissions = new List<PlayerMetaMissionData>();
				}

				var metaMissionData = Singleton<MetaMissionManagerImpl>.instance.GetMetaMissionData(missionId, tierId);
				if (metaMissionData != null)
				{
					var playerMetaMission = new PlayerMetaMissionData();
					playerMetaMission.id = metaMissionData.id;
					playerMetaMission.tierId = tierId;
					var startTime = System.DateTime.UtcNow.Ticks;
					playerMetaMission.startedTimestamp = startTime;
					playerMetaMission.tokenProgression = 0;
					playerMetaMission.pendingReward = new PlayerMetaMissionPendingRewardData();
					playerMetaMission.pendingReward.id = metaMissionData.missionTiers[0].missionReward.productId;
                         if (index != -1)
                         {
                              player.missions.metaMissions.Insert(index, playerMetaMission);
                         }
                         else
                         {
                              player.missions.metaMissions.Add(playerMetaMission);
                         }
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId, false);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  meta mission to player. id: " + playerId);
			}
		}

		/// <summary>
		/// Removes the first matching mission from metaMissions. A match on the daily quest is not
		/// in that list, so Remove finds nothing for it.
		/// </summary>
		public void RemovePlayerMetaMission(string playerId, string missionId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
               if (player != null)
			{
				var playerMissions = GetCurrentPlayerAllActiveMetaMissions();
				foreach (var pm in playerMissions)
				{
					if (pm.id.Equals(missionId))
					{
						player.missions.metaMissions.Remove(pm);
                              break;
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
			else
			{
				Debug.LogWarning("[" + GetType().Name + "] Unable to add  meta mission to player. id: " + playerId);
			}
		}

		/// <summary>
		/// Adds tokens to the matching active mission. Once the first token goal of the first tier
		/// is reached, the completion time is stamped, and it is stamped again on every later
		/// addition. With a goal of 5, progress of 4 plus 2 gives 6 and a timestamp.
		/// </summary>
		public void AddCurrentPlayerMetaMissionProgression(string missionId, float progressionAmount, bool saveOnFinish = false)
		{
			var playerMetaMissions = GetCurrentPlayerAllActiveMetaMissions();
			if (playerMetaMissions != null && playerMetaMissions.Count > 0)
			{
				foreach (var pmm in playerMetaMissions)
				{
					if (pmm.id.Equals(missionId))
					{
						pmm.tokenProgression = pmm.tokenProgression + progressionAmount;

						var metaMissionData = Singleton<MetaMissionManagerImpl>.instance.GetMetaMissionData(missionId);
						if (metaMissionData != null)
						{
							if (metaMissionData.missionTiers[0].missionTokens[0].amount <= pmm.tokenProgression)
							{
								pmm.completedTimestamp = System.DateTime.UtcNow.Ticks;
							}
						}
						break;
					}
				}

				if (saveOnFinish)
				{
					SavePlayerData(currentPlayerId, false);
				}
			}
		} 

		/// <summary>
		/// Empties the meta mission list and saves; the daily quest is left alone.
		/// </summary>
		public void RemoveAllMissions()
		{
			var player = GetCurrentPlayerData();
			if (player != null && player.missions != null && player.missions.metaMissions != null && player.missions.metaMissions.Count > 0)
			{
				while (player.missions.metaMissions.Count > 0)
				{
					player.missions.metaMissions.RemoveAt(0);
				}

				SavePlayerData(currentPlayerId);
			}
		}

		// ======== PLAYER META REWARDS ======== //

		public List<PlayerMetaRewardData> GetCurrentPlayerMetaRewards()
		{
			return GetPlayerMetaRewards(currentPlayerId);
		}

          public List<PlayerMetaRewardData> GetCurrentPlayerMetaRewards(MetaRewardSystem system)
          {
               return GetPlayerMetaRewards(currentPlayerId, system);
          }

		public List<PlayerMetaRewardData> GetPlayerMetaRewards(string playerId)
		{
			var player = GetPlayerData(playerId);
			// Returns the live list, or null when the player or list is missing.
			return player != null && player.metaRewards != null ? player.metaRewards : null;
		}

          /// <summary>
          /// Filters by reward system and always returns a list, empty when nothing matches.
          /// </summary>
          public List<PlayerMetaRewardData> GetPlayerMetaRewards(string playerId, MetaRewardSystem system)
          {
               List<PlayerMetaRewardData> list = new List<PlayerMetaRewardData>();
               var metaRewards = GetPlayerMetaRewards(playerId);
               if (metaRewards != null && metaRewards.Count > 0)
               {
                    foreach (var mr in metaRewards)
                    {
                         if (mr != null && mr.system == system)
                         {
                              list.Add(mr);
                         }
                    }
               }
               return list;
          }

          public void AddMetaRewardToCurrentPlayer(string id, bool saveOnFinish = false)
		{
			AddMetaRewardToPlayer(currentPlayerId, id, saveOnFinish);
		}

		/// <summary>
		/// Appends a new reward entry when MetaRewardManagerImpl knows the id; duplicates are
		/// allowed. The player's metaRewards list must already exist.
		/// </summary>
		public void AddMetaRewardToPlayer(string playerId, string id, bool saveOnFinish = false)
		{
			if (!string.IsNullOrEmpty(id))
			{
				var metaRewards = GetPlayerMetaRewards(playerId);
				if (metaRewards != null)
				{
					var metaRewardData = Singleton<MetaRewardManagerImpl>.instance.GetMetaRewardData(id);
					if (metaRewardData != null)
					{
						metaRewards.Add(new PlayerMetaRewardData(id, metaRewardData.system));
					}

					if (saveOnFinish)
					{
						SavePlayerData(playerId);
					}
				}
			}
		} 

		public void RemoveMetaRewardFromCurrentPlayer(string id, bool saveOnFinish = false)
		{
			RemoveMetaRewardFromPlayer(currentPlayerId, id, saveOnFinish);
		}

		/// <summary>
		/// Removes the first reward entry with the id.
		/// </summary>
		public void RemoveMetaRewardFromPlayer(string playerId, string id, bool saveOnFinish = false)
		{
			if (!string.IsNullOrEmpty(id))
			{
				var metaRewards = GetPlayerMetaRewards(playerId);
				if (metaRewards != null && metaRewards.Count > 0)
				{
					int index = -1;
					for(int i = 0, len = metaRewards.Count; i < len; i++)
					{
						var mr = metaRewards[i];
						if (mr != null && !string.IsNullOrEmpty(mr.id) && mr.id.Equals(id))
						{
							index = i;
							break;
						}
					}

					if (index >= 0)
					{
						metaRewards.RemoveAt(index);
					}

					if (saveOnFinish)
					{
						SavePlayerData(playerId);
					}
				}
			}
		}

		public void ApplyPendingMetaRewardsFromCurrentPlayer(bool saveOnFinish = false)
		{
			ApplyPendingMetaRewardsFromPlayer(currentPlayerId, saveOnFinish);
		}

		/// <summary>
		/// Applies every pending reward through MetaRewardManagerImpl and then clears the list, so
		/// each reward is applied only once.
		/// </summary>
		public void ApplyPendingMetaRewardsFromPlayer(string playerId, bool saveOnFinish = false)
		{
			var metaRewards = GetPlayerMetaRewards(playerId);
			if (metaRewards != null && metaRewards.Count > 0)
			{
				foreach (var mr in metaRewards)
				{
					if (mr != null && !string.IsNullOrEmpty(mr.id))
					{
						Singleton<MetaRewardManagerImpl>.instance.ApplyMetaReward(mr.id);
					}
				}

				metaRewards.Clear();

				if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
		}
		// ============ //

		// ======== PLAYER SPECIAL OFFERS ======== //
		public PlayerSpecialOfferData GetCurrentPlayerSpecialoffers()
		{
			return GetPlayerSpecialOffers(currentPlayerId);
		}

		public PlayerSpecialOfferData GetPlayerSpecialOffers(string playerId)
		{
			PlayerSpecialOfferData playerSpecialOffers = null;
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				playerSpecialOffers = player.specialOffers;
			}
			return playerSpecialOffers;
		}

		public void AddSpecialOfferToCurrentPlayer(string specialOfferId, bool saveOnFinish = false)
		{
			AddSpecialOffer(currentPlayerId, specialOfferId, saveOnFinish);
		}

		/// <summary>
		/// Adds an Active offer entry when the offer exists and is not already tracked, recording
		/// the requirement type name; both timestamps start at -1 and the product is empty.
		/// </summary>
		public void AddSpecialOffer(string playerId, string specialOfferId, bool saveOnFinish = false)
		{
			var playerSpecialOffers = GetPlayerSpecialOffers(playerId);
			if (playerSpecialOffers != null && playerSpecialOffers.specialOffers != null)
			{
				bool alreadyExists = false;
				foreach (var playerOffer in playerSpecialOffers.specialOffers)
				{
					if (playerOffer.specialOfferId.Equals(specialOfferId))
					{
						alreadyExists = true;
						break;
					}
				}
				var offerToAdd = Singleton<SpecialOfferManagerImpl>.instance.GetSpecialOffer(specialOfferId);
				if (offerToAdd != null && !alreadyExists)
				{
					var soStateData = new PlayerSpecialOfferStateData();
					soStateData.state = PlayerSpecialOfferState.Active;
					soStateData.requeriment = offerToAdd.requeriment.type.ToString();
					soStateData.productId = string.Empty;
					soStateData.shownTimestamp = -1;
					soStateData.boughtTimestamp = -1;
					soStateData.specialOfferId = specialOfferId;
					playerSpecialOffers.specialOffers.Add(soStateData);
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

		public void SetSpecialOfferToCurrentPlayer(string specialOfferId, PlayerSpecialOfferState state, bool saveOnFinish = false)
		{
			SetSpecialOffer(currentPlayerId, specialOfferId, state, saveOnFinish);
		}

		/// <summary>
		/// Changes the state of the first matching offer unless it already has that state or is
		/// Bought, so Bought is final. Moving to Bought or Shown stamps the matching time in UTC
		/// Ticks.
		/// </summary>
		public void SetSpecialOffer(string playerId, string specialOfferId, PlayerSpecialOfferState state, bool saveOnFinish = false)
		{
			var playerSpecialOffers = GetPlayerSpecialOffers(playerId);
			if (playerSpecialOffers != null && playerSpecialOffers.specialOffers != null && playerSpecialOffers.specialOffers.Count > 0)
			{
				foreach (var playerOffer in playerSpecialOffers.specialOffers)
				{
					if (playerOffer.specialOfferId.Equals(specialOfferId) && !playerOffer.state.Equals(state) && playerOffer.state != PlayerSpecialOfferState.Bought)
					{
						playerOffer.state = state;
						switch (state)
						{
							case PlayerSpecialOfferState.Bought:
								playerOffer.boughtTimestamp = System.DateTime.UtcNow.Ticks;
								break;
							case PlayerSpecialOfferState.Shown:
								playerOffer.shownTimestamp = System.DateTime.UtcNow.Ticks;
								break;
						}
						break;
					}
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

		public void SetSpecialOfferProductToCurrentPlayer(string specialOfferId, string productId, bool saveOnFinish = false)
		{
			SetSpecialOfferProduct(currentPlayerId, specialOfferId, productId, saveOnFinish);
		}

		public void SetSpecialOfferProduct(string playerId, string specialOfferId, string productId, bool saveOnFinish = false)
		{
			var playerSpecialOffers = GetPlayerSpecialOffers(playerId);
			if (playerSpecialOffers != null && playerSpecialOffers.specialOffers != null && playerSpecialOffers.specialOffers.Count > 0)
			{
				foreach (var playerOffer in playerSpecialOffers.specialOffers)
				{
					if (playerOffer.specialOfferId.Equals(specialOfferId))
					{
						playerOffer.productId = productId;
						break;
					}
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

		public void ResetCurrentPlayerSpecialOffers(bool checkCooldown, bool saveOnFinish = false)
		{
			ResetSpecialOffers(currentPlayerId, checkCooldown, saveOnFinish);
		}

		/// <summary>
		/// Zeroes the win, loss and loss-cycle counters, but only when at least one offer is
		/// tracked.
		/// </summary>
		public void ResetSpecialOffers(string playerId, bool checkCooldown, bool saveOnFinish = false)
		{
			var playerSpecialOffers = GetPlayerSpecialOffers(playerId);
			if (playerSpecialOffers != null && playerSpecialOffers.specialOffers != null && playerSpecialOffers.specialOffers.Count > 0)
			{
				playerSpecialOffers.levelsWin = 0;
				playerSpecialOffers.levelsLose = 0;
				playerSpecialOffers.levelLoseCycle = 0;
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		} 

		/// <summary>
		/// Returns every offer with the id to Active, with cleared timestamps and requirement
		/// progress.
		/// </summary>
		public void ResetSpecialOffersTimeAndState(string specialOfferId, bool saveOnFinish = false)
		{
			var playerSpecialOffers = GetPlayerSpecialOffers(currentPlayerId);
			if (playerSpecialOffers != null && playerSpecialOffers.specialOffers != null && playerSpecialOffers.specialOffers.Count > 0)
			{
				foreach (var playerOffer in playerSpecialOffers.specialOffers)
				{
					if (playerOffer.specialOfferId.Equals(specialOfferId))
					{
						playerOffer.state = PlayerSpecialOfferState.Active;
						playerOffer.shownTimestamp = -1;
						playerOffer.boughtTimestamp = -1;
						playerOffer.requerimentAmount = 0;
					}
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(currentPlayerId);
			}
		} 

		/// <summary>
		/// Zeroes only the loss-cycle counter.
		/// </summary>
		public void ResetCycleSpecialOffers(string playerId, bool saveOnFinish = false)
		{
			var playerSpecialOffers = GetPlayerSpecialOffers(playerId);
			if (playerSpecialOffers != null && playerSpecialOffers.specialOffers != null && playerSpecialOffers.specialOffers.Count > 0)
			{
				playerSpecialOffers.levelLoseCycle = 0;
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

		public PlayerSpecialOfferStateData GetCurrentPlayerSpecialOfferStateData(string specialOfferId)
		{
			PlayerSpecialOfferStateData data = null;
			data = GetSpecialOfferStateData(currentPlayerId, specialOfferId);
			return data;
		}

		public PlayerSpecialOfferStateData GetSpecialOfferStateData(string playerId, string specialOfferId)
		{
			PlayerSpecialOfferStateData data = null;
			var playerSpecialOffers = GetPlayerSpecialOffers(playerId);
			if (playerSpecialOffers != null && playerSpecialOffers.specialOffers != null && playerSpecialOffers.specialOffers.Count > 0)
			{
				foreach (var playerOffer in playerSpecialOffers.specialOffers)
				{
					if (playerOffer.specialOfferId.Equals(specialOfferId))
					{
						data = playerOffer;
						break;
					}
				}
			}
			return data;
		} 

		// ======== PLAYER DAILY CHALLENGE ======== //

          public PlayerDailyChallenge GetPlayerDailyChallengeData(string playerId)
          {
               var player = GetPlayerData(playerId);
               return player != null && player.dailyChallenge != null ? player.dailyChallenge : null;
          }

          public PlayerDailyChallenge GetCurrentPlayerDailyChallengeData()
          {
               return GetPlayerDailyChallengeData(currentPlayerId);
          }

		/// <summary>
		/// Counts a daily challenge run and resets the streak and pending reward.
		/// </summary>
		public void AddPlayerDailyChallengePlay(string playerId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.dailyChallenge != null)
			{
				player.dailyChallenge.timesPlayed++;
                    player.dailyChallenge.currentStreakIndex = 0;
                    player.dailyChallenge.currentStreakLevels = 0;
                    player.dailyChallenge.rewardResult = new MetaRewardResultData();
                    if (saveOnFinish)
                    {
                         SavePlayerData(playerId);
                    }

               }
		}

          /// <summary>
          /// Ends a run. The number of levels played, read from the blackboard, becomes the best
          /// streak when it is higher; the streak and reward are reset, and a life is removed with
          /// the timestamp option passed on.
          /// </summary>
          public void AddPlayerDailyChallengeLose(string playerId, bool saveOnFinish = false, long fixedLostLiveTimeStamp = 0)
          {
               var player = GetPlayerData(playerId);
               if (player != null && player.dailyChallenge != null)
               {
                    var levelsWins = Singleton<BlackboardImpl>.instance.transientData.infinite.levelsPlayed.Count;
                    if (player.dailyChallenge.bestStreak < levelsWins)
                    {
                         player.dailyChallenge.bestStreak = levelsWins;
                    }
                    player.dailyChallenge.currentStreakIndex = 0;
                    player.dailyChallenge.currentStreakLevels = 0;
                    player.dailyChallenge.rewardResult = new MetaRewardResultData();

                    RemoveLives(playerId, 1, false, fixedLostLiveTimeStamp);

                    if (saveOnFinish)
                    {
                         SavePlayerData(playerId);
                    }
               }
		}

		/// <summary>
		/// Counts a won level in the streak. When the count reaches the current step's level
		/// amount, one reward is picked at random from that step and applied, then kept as the
		/// pending result, and the streak moves to the next step with the counter reset; a 3-level
		/// step pays out on the third win. Random.Range with int bounds excludes the upper bound,
		/// so every index is valid.
		/// </summary>
		public void AddPlayerDailyChallengeWin(string playerId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.dailyChallenge != null)
			{
				player.dailyChallenge.currentStreakLevels++;

				var currentStreakData = Singleton<DailyChallengeManagerImpl>.instance.GetStreakData(player.dailyChallenge.currentDailyChallengeConfigId, player.dailyChallenge.currentStreakIndex);
				if (currentStreakData != null && currentStreakData.rewards != null && currentStreakData.rewards.Count > 0 && player.dailyChallenge.currentStreakLevels >= currentStreakData.levelsAmount)
				{
					var reward = currentStreakData.rewards[UnityEngine.Random.Range(0, currentStreakData.rewards.Count)];
					var rewardAdded = Singleton<MetaRewardManagerImpl>.instance.ApplyMetaReward(reward, false);
					if (rewardAdded != null)
					{
						player.dailyChallenge.rewardResult = rewardAdded;
					}
					player.dailyChallenge.currentStreakIndex++;
					player.dailyChallenge.currentStreakLevels = 0;
				}
				
                    if (saveOnFinish)
                    {
                         SavePlayerData(playerId);
                    }
               }
		} 

          public void RemovePlayerDailyChallengeReward(string playerId, bool saveOnFinish = false)
          {
               var player = GetPlayerData(playerId);
               if (player != null && player.dailyChallenge != null)
               {
                    player.dailyChallenge.rewardResult = new MetaRewardResultData();
                    if (saveOnFinish)
                    {
                         SavePlayerData(playerId);
                    }
               }
          }

          public void ResetCurrentPlayerDailyChallenge(bool saveOnFinish = false)
          {
               ResetPlayerDailyChallenge(currentPlayerId, saveOnFinish);
          }

		/// <summary>
		/// Starts a new day of the challenge. It clears plays and streaks, picks the config from
		/// the number of level entries, stamps lastFreeTime as today's Ticks, and raises
		/// OnPlayerPlayFreeDailyChallenge.
		/// </summary>
		public void ResetPlayerDailyChallenge(string playerId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.dailyChallenge != null)
			{
				player.dailyChallenge.timesPlayed = 0;

				var currentDailyChallengeConfigLevel = player.levels != null && player.levels.Count > 0 ? player.levels.Count : 0;
				CheckPlayerDailyChallengeConfig(playerId, currentDailyChallengeConfigLevel);

				player.dailyChallenge.lastFreeTime = System.DateTime.Today.Ticks;

				player.dailyChallenge.bestStreak = 0;
				player.dailyChallenge.currentStreakIndex = 0;
				player.dailyChallenge.currentStreakLevels = 0;
				player.dailyChallenge.rewardResult = new MetaRewardResultData();

                    if (OnPlayerPlayFreeDailyChallenge != null)
                    {
                         OnPlayerPlayFreeDailyChallenge(player, player.dailyChallenge.currentDailyChallengeConfigId);
                    }
                    
                    if (saveOnFinish)
				{
					SavePlayerData(playerId);
				}
			}
		} 

		/// <summary>
		/// Assigns the config that matches the level count; an unknown level keeps the old config
		/// id.
		/// </summary>
		public void CheckPlayerDailyChallengeConfig(string playerId, int level, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.dailyChallenge == null)
				{
					player.dailyChallenge = new PlayerDailyChallenge();
				}
				if (player.dailyChallenge != null)
				{
					var configData = Singleton<DailyChallengeManagerImpl>.instance.GetDailyChallengeConfigDataByLevel(level);
					if (configData != null)
					{
						player.dailyChallenge.currentDailyChallengeConfigId = configData.id;
						if (saveOnFinish)
						{
							SavePlayerData(playerId);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the config id, choosing one from the level count and saving it on first access.
		/// </summary>
		public string GetPlayerCurrentDailyChallengeConfigId(string playerId, bool saveOnFinish = false)
		{
			string configId = string.Empty;
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.dailyChallenge == null)
				{
					player.dailyChallenge = new PlayerDailyChallenge();
				}
				if (player.dailyChallenge != null)
				{
					if (string.IsNullOrEmpty(player.dailyChallenge.currentDailyChallengeConfigId))
					{
                              int currentLevel = (player.levels != null && player.levels.Count > 0) ? player.levels.Count : 0;
                              CheckPlayerDailyChallengeConfig(playerId, currentLevel, true);
					}

					if (!string.IsNullOrEmpty(player.dailyChallenge.currentDailyChallengeConfigId))
					{
						configId = player.dailyChallenge.currentDailyChallengeConfigId;
					}
				}
			}
			return configId;
		}

		public DailyChallengeConfigData GetPlayerCurrentDailyChallengeConfig(string playerId)
		{
			DailyChallengeConfigData configData = null;
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				if (player.dailyChallenge == null)
				{
					player.dailyChallenge = new PlayerDailyChallenge();
				}
				if (player.dailyChallenge != null)
				{
					if (string.IsNullOrEmpty(player.dailyChallenge.currentDailyChallengeConfigId))
					{
                              int currentLevel = (player.levels != null && player.levels.Count > 0) ? player.levels.Count : 0;
                              CheckPlayerDailyChallengeConfig(playerId, currentLevel, true);
					}

					if (!string.IsNullOrEmpty(player.dailyChallenge.currentDailyChallengeConfigId))
					{
						configData = Singleton<DailyChallengeManagerImpl>.instance.GetDailyChallengeConfigDataById(player.dailyChallenge.currentDailyChallengeConfigId);
					}
				}
			}
			return configData;
		}

		/// <summary>
		/// True when a pending reward with a non-empty id exists.
		/// </summary>
		public bool hasPlayerDailyChallengeReward(string playerId)
		{
			var pdc = GetPlayerDailyChallengeData(playerId);
			return pdc != null && pdc.rewardResult != null && !string.IsNullOrEmpty(pdc.rewardResult.rewardId);
		}
		// ============ //

		// ======== PLAYER EVENTS ======== //
          public List<PlayerEventData> GetCurrentPlayerEvents()
          {
               return GetPlayerEvents(currentPlayerId);
          }

		public List<PlayerEventData> GetPlayerEvents(string playerId)
		{
			List<PlayerEventData> events = null;
			var player = GetPlayerData(playerId);
			if (player != null)
			{
				events = player.events;
			}
			return events;
		}

          public PlayerEventData GetCurrentPlayerEvent(string eventId)
          {
               return GetPlayerEvent(currentPlayerId, eventId);
          }

		/// <summary>
		/// Returns the stored event. When it is missing, it asks RemoteEventManagerImpl to sync and
		/// returns null; the synced data is not looked up again in this call.
		/// </summary>
		public PlayerEventData GetPlayerEvent(string playerId, string eventId)
		{
			PlayerEventData data = GetPlayerEvent(GetPlayerData(playerId), eventId);
			if (data == null)
			{
				Singleton<RemoteEventManagerImpl>.instance.SyncPlayerEvents(GetPlayerData(playerId));
			}

			return data;
		}

		public PlayerEventData GetPlayerEvent(PlayerData playerData, string eventId)
		{
			PlayerEventData data = null;
			if (playerData != null && playerData.events != null && playerData.events.Count > 0)
			{
				foreach (var e in playerData.events)
				{
					if (e.eventId.Equals(eventId))
					{
						data = e;
						break;
					}
				}
			}
			return data;
		}

		public void AddCurrentPlayerEvent(string eventId, bool saveOnFinish = false)
		{
			AddEvent(currentPlayerId, eventId, saveOnFinish);
		}

		public void AddEvent(string playerId, string eventId, bool saveOnFinish = false)
		{
			AddEvent(GetPlayerData(playerId), eventId, saveOnFinish);
		}

		/// <summary>
		/// Adds a fresh, incomplete event with a zero streak only when no event with this id
		/// exists.
		/// </summary>
		public void AddEvent(PlayerData playerData, string eventId, bool saveOnFinish = false)
		{
			if (playerData != null)
			{
				if (playerData.events == null)
				{
					playerData.events = new List<PlayerEventData>();
				}

				bool alreadyExist = false;
				if (playerData.events.Count > 0)
				{
					foreach (var e in playerData.events)
					{
						if (e.eventId.Equals(eventId))
						{
							alreadyExist = true;
							break;
						}
					}
				}

				if (!alreadyExist)
				{
					PlayerEventData data = new PlayerEventData();
					data.completed = false;
					data.currentStreakLevels = 0;
					data.eventId = eventId;

					playerData.events.Add(data);
				}

				if (saveOnFinish)
				{
					SavePlayerData(playerData.id);
				}
			}
		}

		public void AddCurrentPlayerCurrentEventProgression(string eventId, bool saveOnFinish = false)
		{
			AddCurrentEventProgression(currentPlayerId, eventId, saveOnFinish);
		}

		/// <summary>
		/// Increments the streak of the first event with the id.
		/// </summary>
		public void AddCurrentEventProgression(string playerId, string eventId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.events != null && player.events.Count > 0)
			{
				foreach (var e in player.events)
				{
					if (e.eventId.Equals(eventId))
					{
						e.currentStreakLevels++;
						break;
					}
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

		public void CompleteCurrentPlayerEvent(string eventId, string recipeId, bool saveOnFinish = false)
		{
			CompleteEvent(currentPlayerId, eventId, recipeId, saveOnFinish);
		}
		
		/// <summary>
		/// Marks the event completed and unlocks the recipe as a special event completion; the
		/// recipe is applied to currentPlayerId, not to playerId.
		/// </summary>
		public void CompleteEvent(string playerId, string eventId, string recipeId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.events != null && player.events.Count > 0)
			{
				foreach (var e in player.events)
				{
					if (e.eventId.Equals(eventId))
					{
						e.completed = true;
                              AddPlayerEventUnlockedRecipe(currentPlayerId, recipeId, false);
						break;
					}
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}

		public void ResetCurrentPlayerEvent(string eventId, bool saveOnFinish = false)
		{
			ResetEvent(currentPlayerId, eventId, saveOnFinish);
		}
		
		/// <summary>
		/// Clears completion and streak for the event.
		/// </summary>
		public void ResetEvent(string playerId, string eventId, bool saveOnFinish = false)
		{
			var player = GetPlayerData(playerId);
			if (player != null && player.events != null && player.events.Count > 0)
			{
				foreach (var e in player.events)
				{
					if (e.eventId.Equals(eventId))
					{
						e.completed = false;
						e.currentStreakLevels = 0;
						break;
					}
				}
			}

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}
		// ============ //

          // ======== PLAYER THREES STARS EVENT ======== //
          public PlayerThreeStarsEventData GetCurrentPlayerThreeStarsEvent()
          {
               return GetPlayerThreeStarsEvent(currentPlayerId);
          }

          public PlayerThreeStarsEventData GetPlayerThreeStarsEvent(string playerId)
          {
               var player = GetPlayerData(playerId);
               return player != null ? player.threeStarEvent : null;
          }

          public void AddOrReplaceCurrentPlayerThreeStarsEvent(bool saveOnFinish = false)
          {
               AddOrReplacePlayerThreeStarsEvent(currentPlayerId, saveOnFinish);
          }

          /// <summary>
          /// Starts a weekly three-stars event, reusing the existing object when there is one. The
          /// start is the Monday of this week at the configured hour: dayWeek maps Monday to 0 and
          /// Sunday to 6, so on a Wednesday the start is two days back. The end is the start plus
          /// the configured days, both stored as Ticks. Flags are cleared and fresh level
          /// selections generated.
          /// </summary>
          public void AddOrReplacePlayerThreeStarsEvent(string player, bool saveOnFinish = false)
          {
               var playerData = GetPlayerData(player);
               if (playerData != null)
               {
                    var threeStars = new PlayerThreeStarsEventData();
                    if (playerData.threeStarEvent != null)
                    {
                         threeStars = playerData.threeStarEvent;
                    }

                    System.DateTime startDate = System.DateTime.Today.AddHours(Singleton<ThreeStarsEventManagerImpl>.instance.GetStartHours());
                    System.DateTime finalStartDate = startDate;
                    var dayWeek = System.DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday ? 6 : (int)System.DateTime.Now.DayOfWeek - 1;

                    if (dayWeek > 0)
                    {
                         finalStartDate = startDate.AddDays(-dayWeek);
                    }
                    
                    System.DateTime endDate = finalStartDate.AddDays(Singleton<ThreeStarsEventManagerImpl>.instance.GetDurationDays());

                    threeStars.starsCompleted = false;
                    threeStars.friendsCompleted = false;
                    threeStars.friendsClaimed = false;
                    threeStars.starsClaimed = false;
                    threeStars.selectedLevels = Singleton<ThreeStarsEventManagerImpl>.instance.GenerateSelectedLevels();
                    threeStars.selectedFriendsLevels = Singleton<ThreeStarsEventManagerImpl>.instance.GenerateSelectedFriendsLevels();
                    threeStars.startTimeStamp = finalStartDate.Ticks;
                    threeStars.endTimeStamp = endDate.Ticks;

                    playerData.threeStarEvent = threeStars;
               }

               if (saveOnFinish)
               {
                    SavePlayerData(player);
               }
          }

          /// <summary>
          /// Marks the level beaten with its stars and score among the selected levels, and counts
          /// the beaten ones. A friends level counts as beaten only when the score exceeds the
          /// friend's points. When all selected levels are beaten, starsCompleted is set, so an
          /// empty selection counts as completed; friendsCompleted also needs at least one friends
          /// level.
          /// </summary>
          public void CompleteThreeStarsEventLevel(string playerId, string levelId, float score, int stars, bool saveOnFinish = false)
          {
               var player = GetPlayerData(playerId);
               if (player != null && player.threeStarEvent != null)
               {
                    PlayerThreeStarsEventData data = player.threeStarEvent;

                    int count1 = 0;
                    int count2 = 0;

                    foreach (var l in data.selectedLevels)
                    {
                         if (l.levelId.Equals(levelId))
                         {
                              l.beat = true;
                              l.stars = stars;
                              l.points = score;
                         }

                         if (l.beat)
                         {
                              count1++;
                         }
                    }

                    foreach (var fl in data.selectedFriendsLevels)
                    {
                         if (fl.levelId.Equals(levelId))
                         {
                              if (score > fl.friendsPoints)
                              {
                                   fl.beat = true;
                              }
                         }

                         if (fl.beat)
                         {
                              count2++;
                         }
                    }

                    if (count1 >= data.selectedLevels.Count)
                    {
                         data.starsCompleted = true;
                    }
                    if (data.selectedFriendsLevels.Count > 0 && count2 >= data.selectedFriendsLevels.Count)
                    {
                         data.friendsCompleted = true;
                    }
               }

               if (saveOnFinish)
               {
                    SavePlayerData(playerId);
               }
          }

          public void AddFriendsLevelsToCurrentEventCurrentPlayer(bool saveOnFinish = false)
          {
               AddFriendsLevelsToCurrentEvent(currentPlayerId, saveOnFinish);
          }

          /// <summary>
          /// Regenerates only the friends level selection.
          /// </summary>
          public void AddFriendsLevelsToCurrentEvent(string playerId, bool saveOnFinish = false)
          {
               var player = GetPlayerData(playerId);
               if (player != null && player.threeStarEvent != null)
               {
                    player.threeStarEvent.selectedFriendsLevels = Singleton<ThreeStarsEventManagerImpl>.instance.GenerateSelectedFriendsLevels();
               }

               if (saveOnFinish)
               {
                    SavePlayerData(playerId);
               }
          }

          public void SetClaimedToCurrentEventCurrentPlayer(bool online = false, bool saveOnFinish = false)
          {
               SetClaimedToCurrentEvent(currentPlayerId, online, saveOnFinish);
          }

          /// <summary>
          /// online true marks the friends reward as claimed, false the stars reward.
          /// </summary>
          public void SetClaimedToCurrentEvent(string playerId, bool online, bool saveOnFinish = false)
          {
               var player = GetPlayerData(playerId);
               if (player != null && player.threeStarEvent != null)
               {
                    if (online)
                    {
                         player.threeStarEvent.friendsClaimed = true;
                    }
                    else
                    {
                         player.threeStarEvent.starsClaimed = true;
                    }
               }

			if (saveOnFinish)
			{
				SavePlayerData(playerId);
			}
		}
		// ============ //

		#region Events

		public static event System.Action<PlayerData, bool> OnPlayerDataChanged;

		/// <summary>
		/// Static events keep their handlers referenced until removed, so listeners should
		/// unsubscribe. This one is raised with null when a remove or unlock targets an unknown
		/// power-up.
		/// </summary>
		public static event System.Action<PlayerPowerUpData> OnPowerUpDataChanged;

		public static event System.Action<PlayerBoosterData> OnBoosterDataChanged;

		/// <summary>
		/// Receives the truncated delta that was requested, before clamping.
		/// </summary>
		public static event System.Action<int> OnSoftCoinsEconomyChanged;

          public static event System.Action<int> OnHardCoinsEconomyChanged;

          public static event System.Action<int> OnStarsAdded;

          /// <summary>
          /// AddLevelCompleted passes 1, the level id and the stored best score.
          /// </summary>
          public static event System.Action<int, string, float> OnLevelAdded;

          /// <summary>
          /// Receives the record and the lives count after clamping.
          /// </summary>
          public static event System.Action<PlayerData, int> OnLivesChanged;

		public static event System.Action OnBoostersAdded;

          public static event System.Action OnPowerUpUsed;

          public static event System.Action OnBoosterUsed;

		public static event System.Action OnSagaLevelCompleted;

		public static event System.Action OnSagaLevelFailed;

          public static event System.Action OnRecipeCompleted;

		public static event System.Action OnCountryCompleted;

          public static event System.Action<string> OnPlayerAllPlaceMetaRecipesAvailable;

          public static event System.Action<PlayerRecipeData> OnPlayerRecipeStateChange;

          public static event System.Action<string, ContentState> OnPlayerPlaceMetaStateChange;

          public static event System.Action<PlayerData, string> OnPlayerPlayFreeDailyChallenge;

          public static event System.Action<PlayerData, string> OnPlayerDailyQuestMissionAdded;
		#endregion
	}
}
