/*
 * Loads a version-updater asset from Resources and keeps one updater controller per usable entry,
 * keyed by that entry. LoadControllers reads the asset that LoadData stores, and InitControllers
 * reads the dictionary that LoadControllers fills, so the three hooks rely on running in that
 * order. UpdaterVersion compares the player's stored game version with the running application
 * version. When they match it runs a level check; otherwise it runs an upgrade or downgrade, but
 * only if the entry for the application version lists the player's version as compatible.
 * Controllers are found by scanning the keys, either for the entry flagged as the control version
 * or for the entry whose version equals a given one. TweakPlayer rebuilds a copy of the current
 * player data from a tweak description, then sets it as current and saves it.
 */
namespace Priravex.BSM
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using Priravex.Common;

    /// <summary>
    /// Keys are the data entries themselves, so finding a controller by version or by control flag
    /// means scanning all keys rather than a direct lookup.
    /// </summary>
    public class UpdaterManagerImpl : Common.Manager
    {
        /// <summary>
        /// Path relative to a Resources folder. It is loaded by LoadData only while no asset is
        /// held yet.
        /// </summary>
        protected const string UPDATER_RESOURCE_PATH = "Updater/VersionUpdater";
        /// <summary>
        /// After LoadControllers the values are the controller references from the asset. After
        /// InitControllers each value has been replaced by an instantiated clone.
        /// </summary>
        protected Dictionary<VersionUpdaterData.UpdaterData, BaseUpdaterController> _controllers;

        /// <summary>
        /// Parsed again from Application.version on every LoadData call. It is the target version
        /// for every compatibility check and controller lookup by version.
        /// </summary>
        protected Version applicationVersion;
        /// <summary>
        /// Reassigned on each UpdaterVersion call, and possibly filled by InitializePlayerVersion
        /// when no version can be read from the player.
        /// </summary>
        protected Version playerVersion;

        /// <summary>
        /// A non-null value that is already present is kept by LoadData instead of being reloaded
        /// from Resources.
        /// </summary>
        protected VersionUpdaterData _updaterData = null;

        protected override void LoadData()
        {
            base.LoadData();

            // Guards the load so that repeated LoadData calls reuse the asset already held.
            if (_updaterData == null)
            {
                _updaterData = Resources.Load<VersionUpdaterData>(UPDATER_RESOURCE_PATH);
            }

            applicationVersion = new Version(Application.version);
        }

        protected override void LoadControllers()
        {
            base.LoadControllers();

            // The dictionary is reused across repeated calls. Clearing it keeps stale entries out
            // and stops Add below from throwing on keys from an earlier load.
            if (_controllers == null)
            {
                _controllers = new Dictionary<VersionUpdaterData.UpdaterData, Priravex.BSM.BaseUpdaterController>();
            }
            else
            {
                _controllers.Clear();
            }


            // When the asset or its list is missing or empty, the dictionary stays empty. Every
            // later lookup then returns null, and the public entry points do nothing.
            if(_updaterData != null && _updaterData.data != null && _updaterData.data.Count > 0)
            {

                foreach(VersionUpdaterData.UpdaterData versionInfo in _updaterData.data)
                {
                    // Entries that are null, have no versionId, or are disabled are skipped
                    // silently, without logging.
                    if (versionInfo == null) continue;
                    if (string.IsNullOrEmpty(versionInfo.versionId)) continue;
                    if (!versionInfo.enabled) continue;

                    if (versionInfo.updaterController != null)
                    {
                        // Dictionary.Add throws if an equal key is already present, so each entry
                        // may appear only once in the list.
                        _controllers.Add(versionInfo, versionInfo.updaterController);
                    }
                    else
                    {
                        // An enabled entry without a controller is logged and left out, so no
                        // version lookup can find it.
                        Debug.LogError("[" + this.GetType().Name + "] Unable to UpdaterController from Version: " + versionInfo.versionId);
                    }

                }
                

            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find VersionUpdaterData");
            }
        }

        protected override void InitControllers()
        {
            base.InitControllers();


            if (_controllers != null && _controllers.Count > 0)
            {
                // Looping over a copy of the keys lets each value be overwritten without modifying
                // the collection being enumerated.
                foreach (VersionUpdaterData.UpdaterData key in new List<VersionUpdaterData.UpdaterData>(_controllers.Keys))
                {
                    // The clone is parented under this manager's transform. From here on, the
                    // dictionary holds scene instances rather than the asset references.
                    _controllers[key] = Instantiate<BaseUpdaterController>(_controllers[key], base.transform);
                    // Init must follow instantiation so that it configures the clone and not the
                    // asset, and each clone receives its own data entry.
                    _controllers[key].Init(key);
                }
            }



        }

        /// <summary>
        /// Restore saga progress of the given player data, or of the current player when none is given.
        /// </summary>
        public virtual void restoreSagas(PlayerData pdata, bool saveOnFinish = false)
        {
            // Returns null when no entry is flagged as control version, and then this method does
            // nothing.
            BaseUpdaterController updaterController = getControlUpdater();

            if (updaterController != null)
            {
                // A null pdata falls back to the current player's data. The third argument is
                // fixed to true here, while UpdaterVersion forwards its own syncRemote value.
                updaterController.CheckLevels((pdata ?? Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData()), saveOnFinish, true);
            }
        }

        public void UpdaterVersion(PlayerData pData = null, bool syncRemote = true)
        {
            // A non-empty gameVersion on pData wins. For example, "1.2.0" becomes Version 1.2.0.
            // Otherwise, including when pData is null, the player manager's current version is
            // used.
            playerVersion = (pData != null && !string.IsNullOrEmpty(pData.gameVersion)) ? new Version(pData.gameVersion) : Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerVersion();

            // When no version can be found, the control updater upgrades the player and its
            // entry's version becomes the player's version.
            if (playerVersion == null)
            {
                InitializePlayerVersion(pData);
            }

            // If either version is still null, none of the three branches run.
            if (this.playerVersion != null && applicationVersion != null)
            {
                // The player's version is compared with the application's. For example, player
                // 1.2.0 against application 1.3.0 gives -1, which takes the upgrade branch.
                int comparison = playerVersion.CompareTo(applicationVersion);

                if (comparison == 0)
                { // Equal, continue normally
                    BaseUpdaterController updaterController = getControlUpdater();
                    if (updaterController != null)
                    {
                        // On matching versions, CheckLevels runs with its save flag set to true,
                        // and syncRemote is passed through.
                        updaterController.CheckLevels(pData, true, syncRemote);
                    }
                }
                else if (comparison == 1)
                { // Downgrade
                    // The stored version is newer than the running application.
                    DowngradeActions(pData);
                }
                else if (comparison == -1)
                { // upgrade
                    // The stored version is older than the running application.
                    UpgradeActions(pData);
                }
            }
        }

        protected void SetVersion(PlayerData pData = null)
        {
            // Uses the controller of the entry matching the application version. It does nothing
            // when no registered entry has that version.
            BaseUpdaterController updaterController = getUpdaterByVersion(applicationVersion);
            if (updaterController != null)
            {
                updaterController.SetVersion(pData);
            }
        }

        protected void UpgradeActions(PlayerData pData = null)
        {
            // The controller is chosen by the target version, the application's, and not by the
            // player's current version.
            BaseUpdaterController updaterController = getUpdaterByVersion(applicationVersion);
            if (updaterController != null)
            {
                // True only when the application-version entry's upgradeCompatibleWith list
                // contains the player's version string.
                if (canUpgrade(playerVersion, applicationVersion))
                {
                    updaterController.Upgrade(pData);
                }
                else
                {
                    // No compatibility
                }

            }
        }

        protected void DowngradeActions(PlayerData pData = null)
        {
            // Mirrors UpgradeActions. The downgrade runs only when the application-version entry
            // lists the player's version in downgradeCompatibleWith.
            BaseUpdaterController updaterController = getUpdaterByVersion(applicationVersion);
            if (updaterController != null)
            {
                if (canDowngrade(playerVersion, applicationVersion))
                {
                    updaterController.Downgrade(pData);
                }
                else
                {
                    // No compatibility
                }

            }
        }

        protected void InitializePlayerVersion(PlayerData pData = null)
        {
            BaseUpdaterController updaterController = getControlUpdater();

            if (updaterController != null)
            {
                // The upgrade runs first. The player version is then read from the controller's
                // _data, so an unversioned player is treated as being on the control entry's
                // version.
                updaterController.Upgrade(pData);
                playerVersion = updaterController._data.GetVersion();
            }
        }

        /// <summary>
        /// Returns the first key whose version equals the argument, in dictionary enumeration
        /// order, or null when none matches or nothing is registered.
        /// </summary>
        protected BaseUpdaterController getUpdaterByVersion(Version version)
        {
            BaseUpdaterController target = null;
            if (_controllers != null && _controllers.Count > 0)
            {
                foreach (VersionUpdaterData.UpdaterData key in _controllers.Keys)
                {
                    if (key.GetVersion() == version)
                    {
                        target = _controllers[key];
                        break;
                    }
                }


            }



            return target;
        }

        /// <summary>
        /// Returns the first key flagged controlVersion, or null. restoreSagas, the equal-version
        /// branch, InitializePlayerVersion and TweakPlayer all depend on this lookup.
        /// </summary>
        public BaseUpdaterController getControlUpdater()
        {
            BaseUpdaterController target = null;
            if (_controllers != null && _controllers.Count > 0)
            {
                foreach (VersionUpdaterData.UpdaterData key in _controllers.Keys)
                {
                    if (key.controlVersion)
                    {
                        target = _controllers[key];
                        break;
                    }
                }


            }



            return target;
        }

        /// <summary>
        /// Matching uses string equality against from.ToString(), so each listed version must be
        /// written exactly as that string renders. Every key with the target version is checked,
        /// and any match returns true.
        /// </summary>
        protected bool canUpgrade(Version from, Version to)
        {

            if (_controllers != null && _controllers.Count > 0)
            {
                foreach (VersionUpdaterData.UpdaterData key in _controllers.Keys)
                {
                    if (key.GetVersion() == to)
                    {
                        // A null or empty list counts as no compatibility, so the method falls
                        // through to false.
                        if (key.upgradeCompatibleWith != null && key.upgradeCompatibleWith.Count > 0)
                        {
                            foreach (string cV in key.upgradeCompatibleWith)
                            {
                                if (!string.IsNullOrEmpty(cV))
                                {
                                    if (cV.Equals(from.ToString()))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return false;

        }

        /// <summary>
        /// Same search as canUpgrade, but over downgradeCompatibleWith.
        /// </summary>
        protected bool canDowngrade(Version from, Version to)
        {
            if (_controllers != null && _controllers.Count > 0)
            {
                foreach (VersionUpdaterData.UpdaterData key in _controllers.Keys)
                {
                    if (key.GetVersion() == to)
                    {
                        if (key.downgradeCompatibleWith != null && key.downgradeCompatibleWith.Count > 0)
                        {
                            foreach (string cV in key.downgradeCompatibleWith)
                            {
                                if (!string.IsNullOrEmpty(cV))
                                {
                                    if (cV.Equals(from.ToString()))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }

            }

            return false;
        }

        /////////////////////////////////// Tweaks ///////////////////////////////////

        public void TweakPlayer(TweaksPopUp.TweakPlayerData tweakData)
        {
            // Nothing happens unless tweakData is given and a control updater exists.
            BaseUpdaterController updaterController = getControlUpdater();
            if (tweakData != null && updaterController != null)
            {

                // All edits go to the value returned by Clone. It replaces the current player only
                // at the end, through SetCurrentPlayerData. Progression and state start fresh,
                // while other sections are overwritten field by field.
                PlayerData pd = (PlayerData)(Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData()).Clone();


                pd.progression = new PlayerProgressionData();
                pd.state = new PlayerStateData();


                // places2Unlock gathers the distinct place ids of the levels marked completed.
                // recipes gathers the recipe ids unlocked by accepted level missions.
                List<string> places2Unlock = new List<string>();
                List<string> recipes = new List<string>();


                // This is the number of default-map levels marked completed. For example, 5
                // completes allLevels[0] through allLevels[4]. It must not exceed the map's level
                // count.
                int levelIndex = tweakData.currentLevelIndex;


                List<MapLevelData> allLevels = Singleton<MapManagerImpl>.instance.GetAllMapLevels("MapDefault");
                if (allLevels != null && allLevels.Count > 0)
                {
                    // The levels list is replaced only when the default map has levels; otherwise
                    // the cloned levels remain.
                    pd.levels = new List<PlayerLevelData>();

                    for (int i = 0; i < levelIndex; i++)
                    {
                        PlayerLevelData newLevelData = new PlayerLevelData();

                        newLevelData.levelId = allLevels[i].levelId;
                        // UnityEngine.Random.Range with ints excludes the maximum, so the score
                        // lies in 2500..299999 and stars in 1..3.
                        newLevelData.score = UnityEngine.Random.Range(2500, 300000);
                        newLevelData.stars = UnityEngine.Random.Range(1, 4);
                        newLevelData.isCompleted = true;
                        newLevelData.playerId = pd.id;
                        newLevelData.timesPlayed = 1;

                        pd.levels.Add(newLevelData);

                        // Each completed level's place is recorded once, for the places section
                        // built further down.
                        MapPlaceData md = Singleton<MapManagerImpl>.instance.GetMapLevelPlace("MapDefault", newLevelData.levelId);
                        if (md != null && !places2Unlock.Contains(md.placeId))
                        {
                            places2Unlock.Add(md.placeId);
                        }

                    }

                }

                // Progression
                pd.progression.currentLevelId = tweakData.currentLevelId;
                // The default map id is used for both the level list and the place lookups above.
                pd.progression.currentMapId = "MapDefault";

                // Powerups
                updaterController.CheckUnlockedPowerUps(true, pd);

                // CheckUnlockedPowerUps is expected to fill pd.powerUps first. Then only a
                // positive tweak amount replaces an amount; zero keeps the unlocked default.
                if (pd.powerUps != null && pd.powerUps.Count > 0)
                {
                    foreach (PlayerPowerUpData powerUp in pd.powerUps)
                    {
                        if (powerUp == null) continue;
                        // Any power-up id other than these three maps to 0, so its amount stays
                        // unchanged.
                        int tempAmount = (powerUp.powerUpId.Equals("ExplosivePowerUp")) ? tweakData.explosivePuAmount :
                            (powerUp.powerUpId.Equals("DestroyLinePowerUp")) ? tweakData.horizontalPuAmount :
                            (powerUp.powerUpId.Equals("DestroyVerticalPowerUp")) ? tweakData.verticalPuAmount :
                            0;

                        powerUp.amount = (tempAmount > 0 ? tempAmount : powerUp.amount);
                    }

                }

                // Boosters
                updaterController.CheckUnlockedBoosters(true, pd);


                // Same rule as for power-ups, applied after CheckUnlockedBoosters: a positive
                // tweak amount replaces, and zero keeps.
                if (pd.boosters != null && pd.boosters.Count > 0)
                {
                    foreach (PlayerBoosterData booster in pd.boosters)
                    {
                        if (booster == null) continue;
                        int tempAmount = (booster.boosterId.Equals("BoosterAdd5Moves")) ? tweakData.movesBooAmount :
                            (booster.boosterId.Equals("Booster5Explosives")) ? tweakData.explosiveBooAmount :
                            (booster.boosterId.Equals("Booster5Butterflies")) ? tweakData.butterflyBooAmount :
                            0;

                        booster.amount = (tempAmount > 0 ? tempAmount : booster.amount);
                    }

                }


                // Economy
                pd.economy.softCoins = tweakData.coinsAmount > 0 ? tweakData.coinsAmount : pd.economy.softCoins;

                // A positive infiniteSecondsAmount grants infinite lives until now plus that many
                // seconds, stored as UTC file time. For example, 3600 gives one hour. Lives are
                // filled to maxLives of the fresh state object.
                if (tweakData.infiniteSecondsAmount > 0)
                {
                    pd.state.hasInfiniteLives = true;
                    pd.state.lives = pd.state.maxLives;
                    pd.state.lastLostLiveTimeStamp = -1;
                    pd.state.infiniteLivesTimeStamp = DateTime.UtcNow.AddSeconds(tweakData.infiniteSecondsAmount).ToFileTimeUtc();
                }


                // Missions

                pd.missions.levelMissions = new List<PlayerLevelMissionData>();

                // levelMissions was just reset, so it ends up holding exactly the missions
                // accepted below.
                List<TelleFen.MissionLevelData> missions = Singleton<DataManagerImpl>.instance.GetLevelMissionsData();
                if (missions != null && missions.Count > 0)
                {

                    int maxMissionIndex = -1;

                    foreach (TelleFen.MissionLevelData missionData in missions)
                    {
                        if (missionData == null) continue;
                        if (string.IsNullOrEmpty(missionData.id)) continue;


                        int level = -1;
                        // Each mission's level is found by parsing its level name as an integer.
                        int.TryParse(Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelName(missionData.id), out level);

                        // Accepts missions on levels up to currentLevelIndex - 1. For example, an
                        // index of 10 accepts missions on levels 0 through 9.
                        if (level > -1 && level <= (tweakData.currentLevelIndex - 1))
                        {
                            // Tracks the highest mission index among the accepted missions, so the
                            // next mission can be chosen below.
                            maxMissionIndex = (missionData.index > maxMissionIndex) ? missionData.index : maxMissionIndex;

                            PlayerLevelMissionData playerLevelMissionData = new PlayerLevelMissionData();
                            playerLevelMissionData.missionId = missionData.id;
                            playerLevelMissionData.isCompleted = true;
                            playerLevelMissionData.playerId = pd.id;


                            pd.missions.levelMissions.Add(playerLevelMissionData);


                            if (!recipes.Contains(missionData.unlockedRecipeId))
                            {
                                recipes.Add(missionData.unlockedRecipeId);
                            }



                        }

                    }


                    // With a highest accepted index of 4, mission 5 becomes the current level
                    // mission, but only if it has both an id and a recipe.
                    if (maxMissionIndex > 0)
                    {
                        TelleFen.MissionLevelData currentMissionFinded = Singleton<MissionManagerImpl>.instance.GetIndexMissionData(maxMissionIndex + 1);
                        if (currentMissionFinded != null && !string.IsNullOrEmpty(currentMissionFinded.unlockedRecipeId) && !string.IsNullOrEmpty(currentMissionFinded.id))
                        {
                            pd.progression.currentLevelMission = currentMissionFinded.id;
                        }

                    }
                }



                // Star missions are rebuilt from scratch.
                pd.missions.starMissions = new List<PlayerStarMissionData>();

                List<TelleFen.MissionStarData> starMissions = Singleton<DataManagerImpl>.instance.GetStarMissionsData();
                if (starMissions != null && starMissions.Count > 0)
                {
                    // The budget is three stars per completed level. For example, levelIndex 5
                    // gives 12 stars.
                    int stars = (levelIndex - 1) * 3;

                    foreach (TelleFen.MissionStarData starMission in starMissions)
                    {
                        if (starMission == null) continue;
                        if (string.IsNullOrEmpty(starMission.id)) continue;

                        // With amounts 5, 5 and 5 from 12 stars, the first two complete, leaving 7
                        // and then 2. The third drops to -3, so it gets progression 2, becomes
                        // current, and the loop stops.
                        stars -= starMission.amount;


                        if (stars >= 0)
                        {
                            PlayerStarMissionData starMissionData = new PlayerStarMissionData();
                            starMissionData.progression = starMission.amount;
                            starMissionData.missionId = starMission.id;
                            starMissionData.playerId = pd.id;
                            starMissionData.isCompleted = true;
                            starMissionData.timesPlayed = 1;



                            pd.missions.starMissions.Add(starMissionData);

                        }
                        else
                        {
                            PlayerStarMissionData starMissionData = new PlayerStarMissionData();
                            starMissionData.progression = (stars + starMission.amount);
                            starMissionData.missionId = starMission.id;
                            starMissionData.playerId = pd.id;
                            starMissionData.isCompleted = false;
                            starMissionData.timesPlayed = 1;




                            pd.missions.starMissions.Add(starMissionData);

                            pd.progression.currentStarMission = starMission.id;

                            break;
                        }

                    }

                }



                // When no config is found, the cloned daily-challenge data is left as it was.
                // DateTime.Today is local midnight.
                DailyChallengeConfigData dailyChallengeConfigData = Singleton<DailyChallengeManagerImpl>.instance.GetDailyChallengeConfigDataByLevel(tweakData.currentLevelIndex);
                if (dailyChallengeConfigData != null)
                {
                    pd.dailyChallenge.currentDailyChallengeConfigId = dailyChallengeConfigData.id;
                    pd.dailyChallenge.timesPlayed = 0;
                    pd.dailyChallenge.lastFreeTime = DateTime.Today.Ticks;
                    pd.dailyChallenge.bestStreak = 0;
                    pd.dailyChallenge.currentStreakIndex = 0;
                    pd.dailyChallenge.currentStreakLevels = 0;
                    pd.dailyChallenge.rewardResult = new MetaRewardResultData();
                }






                //------------- recipes -------------//
                pd.recipes.recipes = new List<string>();

                // Recipes gathered from accepted missions are used directly. The fallback derives
                // them from completed level missions through their mission data.
                if (recipes != null && recipes.Count > 0)
                {
                    pd.recipes.recipes.AddRange(recipes);
                }
                else if (pd.missions != null && pd.missions.levelMissions != null && pd.missions.levelMissions.Count > 0)
                {
                    foreach (PlayerLevelMissionData levelMission in pd.missions.levelMissions)
                    {
                        if (levelMission == null) continue;
                        if (string.IsNullOrEmpty(levelMission.missionId)) continue;

                        if (levelMission.isCompleted)
                        {

                            TelleFen.MissionLevelData missionLevelDataFounded = Singleton<DataManagerImpl>.instance.GetLevelMissionData(levelMission.missionId);

                            if (missionLevelDataFounded != null)
                            {
                                if (!string.IsNullOrEmpty(missionLevelDataFounded.unlockedRecipeId) && !pd.recipes.recipes.Contains(missionLevelDataFounded.unlockedRecipeId))
                                {
                                    pd.recipes.recipes.Add(missionLevelDataFounded.unlockedRecipeId);
                                }

                            }





                        }


                    }
                }

                // Both saga lists are added without duplicates, so completed sagas always appear
                // among the recipes.
                if (tweakData.sagasCompleted != null && tweakData.sagasCompleted.Count > 0)
                {
                    foreach (string recipeId in tweakData.sagasCompleted)
                    {
                        if (!pd.recipes.recipes.Contains(recipeId))
                        {
                            pd.recipes.recipes.Add(recipeId);
                        }
                    }

                }

                if (tweakData.eventSagasCompleted != null && tweakData.eventSagasCompleted.Count > 0)
                {
                    foreach (string recipeId in tweakData.eventSagasCompleted)
                    {
                        if (!pd.recipes.recipes.Contains(recipeId))
                        {
                            pd.recipes.recipes.Add(recipeId);
                        }
                    }

                }

                //------------- Places -------------//
                pd.places = new List<PlayerPlaceData>();
                // A place is added only if its metadata lists recipes. Each recipe's state is then
                // overwritten in order, Unlocked, Available, Complete, CompletedSpecial, so the
                // last matching list wins.
                if (places2Unlock != null && places2Unlock.Count > 0)
                {
                    foreach (string placeId in places2Unlock)
                    {
                        PlaceMetaData meta = Singleton<DataManagerImpl>.instance.GetPlaceMetaData(placeId);
                        if (meta != null && meta.recipes != null && meta.recipes.Count > 0)
                        {
                            PlayerPlaceData placeData = new PlayerPlaceData();
                            placeData.id = placeId;
                            placeData.playerId = pd.id;
                            placeData.state = ContentState.Available;

                            placeData.recipes = new List<PlayerRecipeData>();

                            foreach (string recipeId in meta.recipes)
                            {
                                PlayerRecipeData recipeData = new PlayerRecipeData();
                                recipeData.id = recipeId;
                                recipeData.playerId = pd.id;
                                recipeData.state = ContentState.Unlocked;

                                if (pd.recipes != null && pd.recipes.recipes != null && pd.recipes.recipes.Count > 0
                                   && pd.recipes.recipes.Contains(recipeId))
                                {
                                    recipeData.state = ContentState.Available;
                                }

                                if (tweakData.sagasCompleted != null && tweakData.sagasCompleted.Count > 0
                                    && tweakData.sagasCompleted.Contains(recipeId))
                                {
                                    recipeData.state = ContentState.Complete;
                                }

                                if (tweakData.eventSagasCompleted != null && tweakData.eventSagasCompleted.Count > 0
                                    && tweakData.eventSagasCompleted.Contains(recipeId))
                                {
                                    recipeData.state = ContentState.CompletedSpecial;
                                }


                                placeData.recipes.Add(recipeData);


                            }


                            pd.places.Add(placeData);
                        }
                    }




                }

                // One extra map is added per recipe that has a mapId. All of its levels are marked
                // completed only for recipes in sagasCompleted; event sagas get an empty level
                // list.
                pd.extraMaps = new List<PlayerExtraMapLevelsData>();

                if (pd.recipes != null && pd.recipes.recipes != null && pd.recipes.recipes.Count > 0)
                {

                    foreach (string recipeIdComplete in pd.recipes.recipes)
                    {
                        if (string.IsNullOrEmpty(recipeIdComplete)) continue;


                        // This line expects sagasCompleted to be non-null whenever the recipe list
                        // is non-empty.
                        bool recipeCompleted = tweakData.sagasCompleted.Contains(recipeIdComplete);

                        RecipeData recipeData = Singleton<DataManagerImpl>.instance.GetRecipeData(recipeIdComplete);

                        if (recipeData != null && !string.IsNullOrEmpty(recipeData.mapId))
                        {

                            PlayerExtraMapLevelsData extraMapData = new PlayerExtraMapLevelsData();
                            extraMapData.mapId = recipeData.mapId;
                            extraMapData.levels = new List<PlayerExtraMapLevelData>();

                            if (recipeCompleted)
                            {

                                List<MapLevelData> mapLevels = Singleton<MapManagerImpl>.instance.GetAllMapLevels(recipeData.mapId);
                                if (mapLevels != null && mapLevels.Count > 0)
                                {

                                    foreach (MapLevelData mapLevel in mapLevels)
                                    {
                                        if (mapLevel == null) continue;
                                        if (string.IsNullOrEmpty(mapLevel.levelId)) continue;

                                        {
                                            PlayerExtraMapLevelData extraMapLevelData = new PlayerExtraMapLevelData();
                                            extraMapLevelData.levelId = mapLevel.levelId;
                                            extraMapLevelData.isCompleted = true;
                                            extraMapLevelData.timesPlayed = 1;

                                            extraMapData.levels.Add(extraMapLevelData);
                                        }
                                    }

                                }

                            }

                            pd.extraMaps.Add(extraMapData);


                        }



                    }

                }

                // The rebuilt data is set as current first, so that the save below writes it.
                Singleton<PlayerManagerImpl>.instance.SetCurrentPlayerData(pd);

                Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData(true);



            }
        }
        /////////////////////////////////// Tweaks ///////////////////////////////////
    }
}
