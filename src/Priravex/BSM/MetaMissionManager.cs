/*
 * Sets up and maintains the current player's meta missions and daily quest. LoadControllers adds
 * each mission progression controller component that is missing and loads the "default" mission
 * config. It then runs the startup checks in a fixed order: cache the catalog and player data,
 * create missions at the unlock level, reset skips after days away, rebuild a list of the wrong
 * size, then run the daily reward and daily quest checks. A new mission is chosen in three steps:
 * first by level, then by up to 100 random draws, then by a fixed default id. All player state and
 * saving go through PlayerManager.
 */
using System;
using System.Collections.Generic;
using Priravex.Common;
using UnityEngine;
using GameDBLibrary;
using MetaMissions = GameDBLibrary.MetaMissions;
using TelleFen;
using ZalvaNexLogic;
using ZalvaNex;

namespace Priravex.BSM
{
    using ZalvaNexLogic = ZalvaNexLogic;
    using BSF = TelleFen;
    using Priravex.Common.UI;

    /// <summary>
    /// Singleton Mission Manager.
    /// </summary>
    public class MetaMissionManager : Singleton<MetaMissionManagerImpl>
    {
    }

    public class MetaMissionManagerImpl : Manager
    {
        /// <summary>
        /// Forwards to Singleton&lt;MetaMissionManagerImpl&gt;.instance, which is the same static
        /// member that MetaMissionManager.instance inherits, so both names reach one object.
        /// </summary>
        public static MetaMissionManagerImpl instance { get { return Singleton<MetaMissionManagerImpl>.instance; } }
        /// <summary>
        /// Fallback used by CreateNewMission when no candidate qualifies; if DataManager has no
        /// mission with this id, nothing is added.
        /// </summary>
        public const string DEFAULT_MISSION_ID = "Collect_Red_500";
        /// <summary>
        /// The limit getters below read this without a null check, so LoadControllers or
        /// GetRerollProcess must have loaded it before they are called.
        /// </summary>
        protected BSF.MissionConfigData missionConfig;

        /// <summary>
        /// Mission catalog from DataManager, fetched again only while null or empty.
        /// </summary>
        protected List<MetaMissionData> metaMissions;
        /// <summary>
        /// Player data snapshot refreshed by initMissionsData; the creation and check methods that
        /// read it do nothing while it is null.
        /// </summary>
        protected PlayerData _playerData;

        protected override void LoadControllers()
        {
            base.LoadControllers();

            // Every component is added only when absent, so running LoadControllers again does not
            // stack duplicate controllers.
            if (gameObject.GetComponent<MissionDestroyLayerProgressionController>() == null)
            {
                gameObject.AddComponent<MissionDestroyLayerProgressionController>();
            }

            if (gameObject.GetComponent<MissionDestroyTileProgressionController>() == null)
            {
                gameObject.AddComponent<MissionDestroyTileProgressionController>();
            }

            if (gameObject.GetComponent<MissionLevelProgressionController>() == null)
            {
                gameObject.AddComponent<MissionLevelProgressionController>();
            }
            
            if (gameObject.GetComponent<MissionStarsProgressionController>() == null)
            {
                gameObject.AddComponent<MissionStarsProgressionController>();
            }

            if (gameObject.GetComponent<MissionChestProgressionController>() == null)
            {
                gameObject.AddComponent<MissionChestProgressionController>();
            }

            if (gameObject.GetComponent<MissionPointsProgressionController>() == null)
            {
                gameObject.AddComponent<MissionPointsProgressionController>();
            }

            if (gameObject.GetComponent<MissionMovementsProgressionController>() == null)
            {
                gameObject.AddComponent<MissionMovementsProgressionController>();
            }

            if (gameObject.GetComponent<MissionReachLevelProgressionController>() == null)
            {
                gameObject.AddComponent<MissionReachLevelProgressionController>();
            }

            if (gameObject.GetComponent<MissionWinConditionProgressionController>() == null)
            {
                gameObject.AddComponent<MissionWinConditionProgressionController>();
            }
            
            if (gameObject.GetComponent<MissionSagaProgressionController>() == null)
            {
                gameObject.AddComponent<MissionSagaProgressionController>();
            }
            
            if (gameObject.GetComponent<MissionUseBoosterPowerUpProgressionController>() == null)
            {
                gameObject.AddComponent<MissionUseBoosterPowerUpProgressionController>();
            }



            // The config must exist before the checks below, because they read the active mission
            // limit and unlock level from it.
            if (missionConfig == null)
            {
                missionConfig = DataManager.instance.GetMissionConfigData("default");
            }

            // This runs first because every later check reads _playerData or the catalog that it
            // fills.
            initMissionsData();

            CheckMissionsCreation();

            // If a day or more has passed since the last mission was created, this resets the skip
            // count.
            CheckMissionsSkippedTime();

            // Runs after creation, so a list whose size is not exactly maxActiveMissions is
            // cleared and refilled.
            FixMetaMissions();

            CheckDailyRewardState();

            CheckDailyMissionState();
        }

        private void CheckMissionsCreation()
        {
            var currentLevel = PlayerManager.instance.GetCurrentPlayerCurrentLevelIndex();
            var minLevel = MinLevelToActivateMissions();

            // Missions are created only when the level index equals the unlock level. For example,
            // with minLevel 5, a player at level 6 gets nothing here.
            if (IsMissionsEnabled() && currentLevel == minLevel)
            {
                // Passing true makes CreateNewMission choose from missions flagged canBeInitial.
                CreateNewMissions(true);

                CreateMissionBigChest();
    
                CreateDailyRewards();
    
                CreateDailyQuest();                    
            }
        }

        protected void initMissionsData()
        {
            // The catalog is cached after the first non-empty fetch, but _playerData is re-read on
            // every call so it tracks the current player.
            if (metaMissions == null || metaMissions.Count <= 0)
            {
                metaMissions = DataManager.instance.GetMissionsData();
            }

            _playerData = PlayerManager.instance.GetCurrentPlayerData();


        }

        public List<MetaMissionData> GetAllMetaMissionsData()
        {
            initMissionsData();
            // Returns null rather than an empty list, so callers see either null or a list with at
            // least one entry.
            return (metaMissions != null && metaMissions.Count > 0) ? metaMissions : null;
        }

        public MetaMissionData GetMetaMissionData(string id)
        {
            return DataManager.instance.GetMissionData(id);
        }

        public MetaMissionData GetMetaMissionData(string id, string tier)
        {
            // The tier argument plays no part; the lookup uses only the id.
            return GetMetaMissionData(id);
        }

        public int GetMaxActiveMissions()
        {
            return missionConfig.maxActiveMissions;
        }

        public bool IsMissionsEnabled()
        {
            return missionConfig.missionsEnabled;
        }

        public int MaxSkipedMissionsPerDay()
        {
            return missionConfig.maxMissionSkip;
        }

        public int MinLevelToActivateMissions()
        {
            return missionConfig.minLevelUnlock;
        }

        public List<int> GetRerollProcess()
        {
            if (missionConfig == null)
            {
                // Unlike the other getters, this one loads the config itself when it is missing.
                missionConfig = DataManager.instance.GetMissionConfigData("default");
            }

            return missionConfig.rerollPrice;
        }

        public void CreateNewMissions(bool firstTimeInit)
        {
            if (_playerData != null)
            {
                var onCreationSave = false;
                var activeMissions = _playerData.missions.metaMissions;
                var daysWithOutPlay = GetDaysWithoutPlay();
                if (daysWithOutPlay > 0)
                {
                    // Any full day away sets the skip counter back to zero.
                    PlayerManager.instance.GetCurrentPlayerState().missionsSkipped = 0;
                }

                var maxActiveMissions = GetMaxActiveMissions();
                
                if (activeMissions != null && activeMissions.Count > 0)
                {
                    // Counts only missions still in progress: not completed (completedTimestamp
                    // -1) and not collected.
                    var activeMissionsCalculatedSize = 0;
                    
                    foreach (var metaMission in activeMissions)
                    {
                        if (metaMission.completedTimestamp == -1 && !metaMission.isCollected)
                        {
                            activeMissionsCalculatedSize++;
                        }
                    }

                    if (maxActiveMissions > activeMissionsCalculatedSize)
                    {
                        // Adds at most one mission per day away, and only while the total list
                        // size is below the max. For example, with max 3, 2 missions and 4 days
                        // away, one mission is added and the loop then breaks.
                        for (int i = 0; i < daysWithOutPlay; i++)
                        {
                            if (_playerData.missions.metaMissions.Count < maxActiveMissions)
                            {
                                PlayerManager.instance.GetCurrentPlayerState().missionsSkipped = 0;
                                CreateNewMission( false, firstTimeInit, -1, null);

                                onCreationSave = true;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A null or empty list is filled to maxActiveMissions whatever the days away.
                    for (int i = 0; i < maxActiveMissions; i++)
                    {
                        onCreationSave = true;
                        
                        CreateNewMission( false, firstTimeInit, -1, null);
                    }
                }
                // The flag passed is true only if a mission was created in this call.
                PlayerManager.instance.SaveCurrentPlayerData(onCreationSave);
            }
        }

        public void CreateDailyQuest()
        {
            if (_playerData != null)
            {
                var currentDailyQuest = _playerData.missions.dailyQuestMissions;
                // A new daily quest is generated only when none exists or its id is empty.
                if (currentDailyQuest == null || string.IsNullOrEmpty(currentDailyQuest.id))
                {
                    MetaMissionManager.instance.GenerateDailyQuestMission();
                }
            }
        }

        public void CreateDailyRewards()
        {
            if (_playerData != null && MetaMissionManager.instance != null)
            {
                // CheckDailyRewardState has an empty body, so this call changes nothing.
                MetaMissionManager.instance.CheckDailyRewardState();
            }
        }

        protected int GetDaysWithoutPlay()
        {
            var dateDifference = 0;
            var lastCompleteMissionTimeStamp = PlayerManager.instance.GetCurrentPlayerState().lastCompleteMissionTimeStamp;
            // A stamp of -1 means none recorded and gives 0 days.
            if (lastCompleteMissionTimeStamp != -1)
            {
                var todayDate = DateTime.Now;
                var missionDate = new DateTime(lastCompleteMissionTimeStamp);
                // The stamp holds DateTime.Today ticks (midnight), and Days truncates. For
                // example, a stamp from yesterday's midnight at 15:00 today gives 1 day 15 hours,
                // which is 1.
                dateDifference = (todayDate - missionDate).Days;
            }

            return dateDifference;
        }

        public void ResetMission(string oldMissionId, int creationIndex)
        {
            PlayerManager.instance.RemovePlayerMetaMission(PlayerManager.instance.currentPlayerId, oldMissionId);
            // The old id is excluded from the candidates, so the replacement differs from it
            // unless that exclusion leaves no candidates. The new mission keeps the old slot index
            // and is saved.
            CreateNewMission(true, false, creationIndex, new List<string> {oldMissionId});
        }

        public void CreateNewMission(bool save, bool initialMissions, int creationIndex = -1,
            List<string> missionsToRemove = null)
        {
            MetaMissionData selectedMission = null;
            var missions = PlayerManager.instance.GetCurrentPlayerData().missions.metaMissions;
            var activeMissions = new List<string>();
            if (missions != null && missions.Count > 0)
            {
                // Collects the ids of the missions the player already holds so they are not chosen
                // twice.
                foreach (var mission in missions)
                {
                    if (mission != null && !string.IsNullOrEmpty(mission.id))
                    {
                        activeMissions.Add(mission.id);
                    }
                }
            }

            var allMissions = GetAllMetaMissionsData();

            var candidateMissions = getFilteredMissions(allMissions, missionsToRemove);
            if (candidateMissions == null || candidateMissions.Count == 0)
            {
                // If excluding ids leaves no candidates, the full catalog is used again.
                candidateMissions = allMissions;
            }

            var playerLevelIndex = PlayerManager.instance.GetCurrentPlayerCurrentLevelIndex();

            if (initialMissions)
            {
                foreach (var mission in candidateMissions)
                {
                    // There is no break, so the last qualifying candidate in list order is the one
                    // kept.
                    if (mission.canBeInitial && !activeMissions.Contains(mission.id))
                    {
                        selectedMission = mission;
                    }
                }
            }
            else
            {
                // Takes the first candidate, in catalog order, that fits the level and has
                // levelToUnlock set.
                selectedMission =  GetMissionByLevel(candidateMissions, playerLevelIndex, activeMissions);

                if (selectedMission == null)
                {
                    var missionFound = false;
                    // Random draws are capped at 100 and may all fail, leaving selectedMission
                    // null.
                    var tries = 100;

                    while (!missionFound && tries > 0)
                    {
                        var randomIndex = UnityEngine.Random.Range(0, candidateMissions.Count - 1);
                        var randomMission = candidateMissions[randomIndex];

                        // The first tier's level window is minLevel <= level < maxLevel, and
                        // maxLevel -1 means no upper bound. For example, with min 10 and max 20,
                        // levels 10 to 19 qualify.
                        var levelFinder = (randomMission.missionTiers[0].maxLevel == -1) ||
                                          randomMission.missionTiers[0].maxLevel > playerLevelIndex;
                        // Random picks must be non-repeatable. The daily quest draw requires the
                        // opposite.
                        if (randomMission.missionTiers[0].minLevel <= playerLevelIndex &&
                            levelFinder &&
                            !activeMissions.Contains(randomMission.id) && !randomMission.missionTiers[0].isRepeatable)
                        {
                            selectedMission = randomMission;
                            missionFound = true;
                        }

                        tries--;
                    }
                }
            }

            if (selectedMission == null)
            {
                // Last resort: the fixed default mission, which may repeat one already held.
                var defaultMission = MetaMissionManager.instance.GetMetaMissionData(DEFAULT_MISSION_ID);
                if (defaultMission != null)
                {
                    selectedMission = defaultMission;
                }
            }

            if (selectedMission != null)
            {
                // Records today's midnight ticks on each creation; GetDaysWithoutPlay measures
                // from this stamp.
                PlayerManager.instance
                    .GetCurrentPlayerState().lastCompleteMissionTimeStamp = DateTime.Today.Ticks;

                // New missions always start at their first tier.
                PlayerManager.instance.AddPlayerMetaMission(selectedMission.id, PlayerManager.instance.currentPlayerId,
                    selectedMission.missionTiers[0].id, creationIndex, save);
            }
        }

        protected List<MetaMissionData> getFilteredMissions(List<MetaMissionData> allMissions,
            List<string> missionsToRemove)
        {
            var filteredList = new List<MetaMissionData>();

            if (allMissions != null && allMissions.Count > 0)
            {
                if (missionsToRemove == null || missionsToRemove.Count <= 0)
                {
                    // With nothing to remove, the catalog list itself is returned, not a copy.
                    filteredList = allMissions;
                }
                else
                {
                    // Otherwise a new list is built, skipping null entries, entries with empty ids
                    // and the excluded ids.
                    foreach (var mission in allMissions)
                    {
                        if (mission != null &&
                            !string.IsNullOrEmpty(mission.id) &&
                            !missionsToRemove.Contains(mission.id))
                        {
                            filteredList.Add(mission);
                        }
                    }
                }
            }

            return filteredList;

        }

        public void GenerateDailyQuestMission()
        {
            MetaMissionData selectedMission = null;
            var activeMissions = new List<string>();
            var currentDailyQuestMission = PlayerManager.instance.GetCurrentPlayerData().missions.dailyQuestMissions;
            var currentDailyQuestMissionDataId = currentDailyQuestMission != null ? currentDailyQuestMission.id : string.Empty;
            var allMissions = GetAllMetaMissionsData();

            var playerLevelIndex = PlayerManager.instance.GetCurrentPlayerCurrentLevelIndex();
            
            // The current daily quest id, or an empty string if there is none, is the only
            // exclusion.
            activeMissions.Add(currentDailyQuestMissionDataId);
            
            // Daily quest mode also requires the first tier's timeToAccomplish to be above zero.
            selectedMission = GetMissionByLevel(allMissions, playerLevelIndex, activeMissions, true);

            if (selectedMission == null)
            {
                var missionFound = false;

                for (int tries = 0; !missionFound && tries < 100; tries++)
                {
                    var randomIndex = UnityEngine.Random.Range(0, allMissions.Count - 1);
                    var randomMission = allMissions[randomIndex];

                    var levelFinder = (randomMission.missionTiers[0].maxLevel == -1) ||
                                      randomMission.missionTiers[0].maxLevel > playerLevelIndex;
                    // Unlike CreateNewMission's draw, this one requires isRepeatable and does not
                    // check timeToAccomplish.
                    if (randomMission.missionTiers[0].minLevel <= playerLevelIndex &&
                        levelFinder &&
                        !currentDailyQuestMissionDataId.Equals(randomMission.id) && randomMission.missionTiers[0].isRepeatable)
                    {
                        selectedMission = randomMission;
                        missionFound = true;
                    }
                }
            }

            // If nothing is found, the existing daily quest is left as it is.
            if (selectedMission != null)
            {
                PlayerManager.instance
                    .AddPlayerDailyQuestMission(selectedMission.id,
                        PlayerManager.instance.currentPlayerId,
                        selectedMission.missionTiers[0].id, true);
            }
        }

        public void CheckDailyRewardState()
        {
            
        }

        protected void CheckMissionsSkippedTime()
        {
            if (_playerData != null && _playerData.missions != null)
            {
                var activeMissions = _playerData.missions.metaMissions;
                if (activeMissions != null)
                {
                    if (activeMissions.Count > 0)
                    {
                        var daysWithOutPlay = GetDaysWithoutPlay();
                        // The skip count is reset only when the player holds at least one mission
                        // and a day or more has passed.
                        if (daysWithOutPlay > 0)
                        {
                            PlayerManager.instance.ResetCurrentPlayerMissionsSkipped();
                        }
                    }
                }
            }
        }
        
        protected void FixMetaMissions()
        {
            if (_playerData != null && _playerData.missions != null)
            {
                var activeMissions = _playerData.missions.metaMissions;
                if (activeMissions != null)
                {
                    if (activeMissions.Count > 0)
                    {
                        var maxActiveMissions = GetMaxActiveMissions();
                        // A list that is too short or too long is cleared and refilled from
                        // scratch with non-initial selection.
                        if (activeMissions.Count != maxActiveMissions)
                        {
                            PlayerManager.instance.RemoveAllMissions();
                            CreateNewMissions(false);
                        }
                    }
                }
            }
        }

        public void CreateMissionBigChest()
        {
            
            var playerData = PlayerManager.instance.GetCurrentPlayerData();
            
            if (playerData != null && playerData.state != null)
            {
                // A big chest is assigned only when none is set, and the one chosen is the entry
                // with index 1.
                if (String.IsNullOrEmpty(playerData.state.missionBigChest))
                {
                    var allMissionBigChest = DataManager.instance.GetMissionBigChestsData();
                    if (allMissionBigChest != null && allMissionBigChest.Count > 0)
                    {
                        foreach (var missionBigChest in allMissionBigChest)
                        {
                            if (missionBigChest.index == 1)
                            {
                                PlayerManager.instance.AddCurrentPlayerBigChest(missionBigChest);
                                break;
                            }
                        }
                    }
                }
            }

        }

        protected void CheckDailyMissionState()
        {
            var playerData = PlayerManager.instance.GetCurrentPlayerData();
            if (playerData != null && playerData.missions != null)
            {
                if (playerData.missions.dailyQuestMissions != null)
                {
                    var dailyQuestMission = playerData.missions.dailyQuestMissions;
                    // CheckCompleteTime has an empty body, so this check currently alters nothing.
                    CheckCompleteTime(dailyQuestMission);
                }
            }
        }

        protected void CheckCompleteTime(PlayerMetaMissionData dailyQuestMission)
        {
        }

        public MetaMissionData GetMissionByLevel(List<MetaMissionData> allMissions, int playerLevelIndex, List<string> activeMissions, bool dailyQuest = false)
        {
            MetaMissionData result = null;
            if (allMissions != null && allMissions.Count > 0)
            {
                foreach (var mission in allMissions)
                {
                    // The same first-tier level window as the random draws: minLevel <= level, and
                    // maxLevel is -1 or above the level.
                    var levelFinder = (mission.missionTiers[0].maxLevel == -1) ||
                                      mission.missionTiers[0].maxLevel > playerLevelIndex;
                    if (mission.missionTiers[0].minLevel <= playerLevelIndex &&
                        levelFinder &&
                        !string.IsNullOrEmpty(mission.levelToUnlock) &&
                        !activeMissions.Contains(mission.id))
                    {
                        if(dailyQuest)
                        {
                            if(mission.missionTiers[0].timeToAccomplish>0)
                            {
                                result = mission;
                                // Returns the first match in list order; the loop does not score
                                // or compare matches.
                                break;
                            }
                        }
                        else
                        {
                            result = mission;
                            break;
                        }
                    }
                }
            }

            return result;
        }
    }
}
