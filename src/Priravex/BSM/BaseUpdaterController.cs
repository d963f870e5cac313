/*
 * Brings saved player progress in line with the running build, deriving the version stamp, unlocks
 * and missions from the list of completed levels. Init must run first: it parses the build version
 * that SetVersion writes and that subclass Upgrade and Downgrade methods check. CheckLevels sorts
 * and repairs the level list against the default map and fixes the progression pointers. It then
 * calls CheckLevelMissions, which rebuilds recipes and level missions. CheckUnlockedBoosters and
 * CheckUnlockedPowerUps read the last list entry, which is the highest-index level only once
 * CheckLevels has sorted the list. Each method edits the PlayerData passed in, or the manager's
 * current player when none is given.
 */
using System.Collections.Generic;
using UnityEngine;
using static VersionUpdaterData;

namespace Priravex.BSM
{
    public class BaseUpdaterController : MonoBehaviour, IUpdaterController
    {
        /// <summary>
        /// Unlock thresholds compared against the completed-level count computed in
        /// CheckUnlockedBoosters; a booster unlocks once that count is at or above its value.
        /// </summary>
        protected const int CONTROL_BOOSTER_MOVES_UNLOCK_LEVEL = 12;
        protected const int CONTROL_BOOSTER_EXPLOSIVE_UNLOCK_LEVEL = 21;
        protected const int CONTROL_BOOSTER_BUTTERFLY_UNLOCK_LEVEL = 32;

        /// <summary>
        /// Same rule for power-ups in CheckUnlockedPowerUps, where the explosive power-up at 8
        /// unlocks first.
        /// </summary>
        protected const int CONTROL_POWERUP_EXPLOSIVE_UNLOCK_LEVEL = 8;
        protected const int CONTROL_POWERUP_HORIZONTAL_UNLOCK_LEVEL = 18;
        protected const int CONTROL_POWERUP_VERTICAL_UNLOCK_LEVEL = 29;

        /// <summary>
        /// Map whose levels CheckLevels treats as the main progression; player levels not on it are
        /// dropped there.
        /// </summary>
        public const string MAP_DEFAULT_ID = "MapDefault";

        /// <summary>
        /// Matched with Equals against each saved booster's boosterId; a saved entry whose id is
        /// not one of these three is left untouched.
        /// </summary>
        public const string BOOSTER_EXPLOSIVE_ID = "Booster5Explosives";
        public const string BOOSTER_BUTTERFLY_ID = "Booster5Butterflies";
        public const string BOOSTER_MOVES_ID = "BoosterAdd5Moves";

        /// <summary>
        /// Matched against saved power-up ids and also the strings stored in activePowerUps.
        /// </summary>
        public const string POWERUP_EXPLOSIVE_ID = "ExplosivePowerUp";
        public const string POWERUP_HORIZONTAL_ID = "DestroyLinePowerUp";
        public const string POWERUP_VERTICAL_ID = "DestroyVerticalPowerUp";

        /// <summary>
        /// Parsed from Application.version in Init and null until then, in which case subclass
        /// Upgrade and Downgrade skip their version branches.
        /// </summary>
        protected System.Version applicationVersion;

        /// <summary>
        /// Kept from the last non-null Init argument; V032UpdaterController reads its version when
        /// a save has none.
        /// </summary>
        public UpdaterData _data;

        /// <summary>
        /// A null argument keeps the previous _data instead of clearing it. new System.Version
        /// throws unless Application.version is two to four dot-separated numbers, e.g. "0.4.0"
        /// parses but "0.4.0b" does not.
        /// </summary>
        public virtual void Init(UpdaterData data)
        {
            if (data != null)
            {
                _data = data;
            }

            applicationVersion = new System.Version(Application.version);
        }

        /// <summary>
        /// No-op defaults; each versioned subclass decides which repair steps run for which saved
        /// version.
        /// </summary>
        public virtual void Upgrade(PlayerData pData = null)
        {
        }

        public virtual void Downgrade(PlayerData pData = null)
        {
        }

        /// <summary>
        /// With no pData the version goes through the player manager; otherwise it is written into
        /// pData.gameVersion as the string form of applicationVersion, e.g. "0.4.0".
        /// </summary>
        public virtual void SetVersion(PlayerData pData = null)
        {
            if (pData == null)
            {
                Singleton<PlayerManagerImpl>.instance.SetCurrentPlayerVersion(applicationVersion, true);            
            }
            else
            {
                pData.gameVersion = applicationVersion+"";
            }
        }

        /// <summary>
        /// Recomputes which boosters are unlocked from the level count and adds any unlocked
        /// booster that has no entry, with 3 uses. Existing entries only get isUnlocked rewritten;
        /// their amount is not touched. Nothing happens when there is no player or no level entry.
        /// </summary>
        public virtual void CheckUnlockedBoosters(bool useControl, PlayerData pData = null)
        {
            PlayerData currentPlayerData = (pData != null) ? pData : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();

            bool explosiveBoosterFound = false;
            bool butterflyBoosterFound = false;
            bool boosterMovesFound = false;
            int completedLevelCount = 0;

            if (currentPlayerData != null && currentPlayerData.levels != null && currentPlayerData.levels.Count > 0)
            {
                // Counts every entry as completed except a trailing unfinished one. Example: 22
                // entries with the last not completed gives 21, which unlocks the moves (12) and
                // explosive (21) boosters but not the butterfly one (32).
                completedLevelCount = (currentPlayerData.levels[currentPlayerData.levels.Count - 1].isCompleted) ? currentPlayerData.levels.Count : currentPlayerData.levels.Count - 1;
                if (completedLevelCount >= CONTROL_BOOSTER_EXPLOSIVE_UNLOCK_LEVEL)
                {
                    explosiveBoosterFound = true;
                }
                if (completedLevelCount >= CONTROL_BOOSTER_MOVES_UNLOCK_LEVEL)
                {
                    boosterMovesFound = true;
                }
                if (completedLevelCount >= CONTROL_BOOSTER_BUTTERFLY_UNLOCK_LEVEL)
                {
                    butterflyBoosterFound = true;
                }

                // An empty list is swapped for a fresh one too; either way the list is non-null
                // below.
                if (currentPlayerData.boosters == null || currentPlayerData.boosters.Count<=0)
                {
                    currentPlayerData.boosters = new List<PlayerBoosterData>();
                }
                if(currentPlayerData.boosters!=null)
                {
                    // Each flag is cleared on its first match, so after the loop a true flag means
                    // the booster is unlocked but has no entry. A second entry with the same id is
                    // set to not unlocked.
                    foreach (PlayerBoosterData b in currentPlayerData.boosters)
                    {
                        if (b != null)
                        {
                            if (b.boosterId.Equals(BOOSTER_MOVES_ID))
                            {
                                b.isUnlocked = boosterMovesFound;
                                boosterMovesFound = false;
                            }
                            if (b.boosterId.Equals(BOOSTER_BUTTERFLY_ID))
                            {
                                b.isUnlocked = butterflyBoosterFound;
                                butterflyBoosterFound = false;
                            }
                            if (b.boosterId.Equals(BOOSTER_EXPLOSIVE_ID))
                            {
                                b.isUnlocked = explosiveBoosterFound;
                                explosiveBoosterFound = false;
                            }
                        }
                    }
                    // Entries are appended only for unlocked boosters with no saved entry; locked
                    // boosters get no new entry.
                    if (boosterMovesFound)
                    {
                        PlayerBoosterData booster = new PlayerBoosterData();
                        booster.playerId = currentPlayerData.id;
                        booster.boosterId = BOOSTER_MOVES_ID;
                        booster.amount = 3;
                        booster.isUnlocked = true;
                        currentPlayerData.boosters.Add(booster);
                    }

                    if (butterflyBoosterFound)
                    {
                        PlayerBoosterData booster = new PlayerBoosterData();
                        booster.playerId = currentPlayerData.id;
                        booster.boosterId = BOOSTER_BUTTERFLY_ID;
                        booster.amount = 3;
                        booster.isUnlocked = true;
                        currentPlayerData.boosters.Add(booster);
                    }

                    if (explosiveBoosterFound)
                    {
                        PlayerBoosterData booster = new PlayerBoosterData();
                        booster.playerId = currentPlayerData.id;
                        booster.boosterId = BOOSTER_EXPLOSIVE_ID;
                        booster.amount = 3;
                        booster.isUnlocked = true;
                        currentPlayerData.boosters.Add(booster);
                    }

                }
            }
        }

        /// <summary>
        /// Same scheme as CheckUnlockedBoosters, but with an inverted locked flag instead of
        /// isUnlocked and a list of active power-up ids kept in step.
        /// </summary>
        public virtual void CheckUnlockedPowerUps(bool useControl, PlayerData pData = null)
        {
            PlayerData currentPlayerData = (pData != null) ? pData : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
            bool explosivePowerUpFound = false;
            bool horizontalPowerUpFound = false;
            bool verticalPowerUpFound = false;

            int completedLevelCount = 0;
            if (currentPlayerData != null && currentPlayerData.levels != null && currentPlayerData.levels.Count > 0)
            {
                // Example: 18 entries, all completed, gives 18, which unlocks explosive (8) and
                // horizontal (18) but not vertical (29).
                completedLevelCount = currentPlayerData.levels[currentPlayerData.levels.Count - 1].isCompleted ? currentPlayerData.levels.Count : currentPlayerData.levels.Count - 1;
                if (completedLevelCount >= CONTROL_POWERUP_EXPLOSIVE_UNLOCK_LEVEL)
                {
                    explosivePowerUpFound = true;
                }
                if (completedLevelCount >= CONTROL_POWERUP_HORIZONTAL_UNLOCK_LEVEL)
                {
                    horizontalPowerUpFound = true;
                }
                if (completedLevelCount >= CONTROL_POWERUP_VERTICAL_UNLOCK_LEVEL)
                {
                    verticalPowerUpFound = true;
                }

                if (currentPlayerData.powerUps == null || currentPlayerData.powerUps.Count <= 0)
                {
                    currentPlayerData.powerUps = new List<PlayerPowerUpData>();
                }

                // activePowerUps is pruned below and new power-ups are appended to it, so it has
                // to exist.
                if (currentPlayerData.activePowerUps == null || currentPlayerData.activePowerUps.Count <= 0)
                {
                    currentPlayerData.activePowerUps = new List<string>();
                }

                if (currentPlayerData.activePowerUps != null)
                {
                    // Power-ups not yet unlocked are taken out of the active list. List.Remove
                    // drops only the first occurrence of an id.
                    if (!verticalPowerUpFound && currentPlayerData.activePowerUps.Contains(POWERUP_VERTICAL_ID))
                    {
                        currentPlayerData.activePowerUps.Remove(POWERUP_VERTICAL_ID);
                    }
                    if (!explosivePowerUpFound && currentPlayerData.activePowerUps.Contains(POWERUP_EXPLOSIVE_ID))
                    {
                        currentPlayerData.activePowerUps.Remove(POWERUP_EXPLOSIVE_ID);
                    }
                    if (!horizontalPowerUpFound && currentPlayerData.activePowerUps.Contains(POWERUP_HORIZONTAL_ID))
                    {
                        currentPlayerData.activePowerUps.Remove(POWERUP_HORIZONTAL_ID);
                    }
                }

                if (currentPlayerData.powerUps != null)
                {
                    // As with boosters, each flag is cleared on its first match. Later duplicates
                    // end up locked, and a flag still true after the loop marks a missing entry.
                    foreach (PlayerPowerUpData p in currentPlayerData.powerUps)
                    {
                        if (p != null)
                        {
                            if (p.powerUpId.Equals(POWERUP_HORIZONTAL_ID))
                            {
                                p.locked = !horizontalPowerUpFound;
                                horizontalPowerUpFound = false;

                            }
                            if (p.powerUpId.Equals(POWERUP_VERTICAL_ID))
                            {
                                p.locked = !verticalPowerUpFound;
                                verticalPowerUpFound = false;
                            }
                            if (p.powerUpId.Equals(POWERUP_EXPLOSIVE_ID))
                            {
                                p.locked = !explosivePowerUpFound;
                                explosivePowerUpFound = false;
                            }
                        }
                    }
                    // A newly created power-up is unlocked with 3 uses and made active; existing
                    // entries are not added to activePowerUps here.
                    if (horizontalPowerUpFound)
                    {
                        PlayerPowerUpData powerUp = new PlayerPowerUpData();
                        powerUp.playerId = currentPlayerData.id;
                        powerUp.amount = 3;
                        powerUp.locked = false;
                        powerUp.powerUpId = POWERUP_HORIZONTAL_ID;
                        currentPlayerData.powerUps.Add(powerUp);
                        currentPlayerData.activePowerUps.Add(POWERUP_HORIZONTAL_ID);
                    }

                    if (verticalPowerUpFound)
                    {
                        PlayerPowerUpData powerUp = new PlayerPowerUpData();
                        powerUp.playerId = currentPlayerData.id;
                        powerUp.amount = 3;
                        powerUp.locked = false;
                        powerUp.powerUpId = POWERUP_VERTICAL_ID;
                        currentPlayerData.powerUps.Add(powerUp);
                        currentPlayerData.activePowerUps.Add(POWERUP_VERTICAL_ID);
                    }

                    if (explosivePowerUpFound)
                    {
                        PlayerPowerUpData powerUp = new PlayerPowerUpData();
                        powerUp.playerId = currentPlayerData.id;
                        powerUp.amount = 3;
                        powerUp.locked = false;
                        powerUp.powerUpId = POWERUP_EXPLOSIVE_ID;
                        currentPlayerData.powerUps.Add(powerUp);
                        currentPlayerData.activePowerUps.Add(POWERUP_EXPLOSIVE_ID);
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds recipes and level missions from the last completed level id. Recipes are reset
        /// to the event recipes only. Each mission at or below that level is then marked completed
        /// and gives back its unlocked recipe. The mission after the highest such index becomes the
        /// current one. It saves only when saveOnFinish is set and something was added.
        /// </summary>
        public virtual void CheckLevelMissions(string lastCompletedLevel, PlayerData pData = null, bool saveOnFinish = false)
        {
            PlayerData currentPlayerData = (pData != null) ? pData : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
            bool needSaveAfter = false;
            
            if (currentPlayerData != null)
            {
                // The replacement keeps only recipes flagged as event recipes, and the others are
                // re-earned from missions below; recipes with no known data are dropped.
                PlayerRecipesData recipes = new PlayerRecipesData();

                if (currentPlayerData.recipes != null)
                {
                    foreach (string r in currentPlayerData.recipes.recipes)
                    {
                        RecipeData recipeData = Singleton<RecipeManagerImpl>.instance.GetRecipeData(r);
                        if (recipeData != null && recipeData.isEventRecipe)
                        {
                            recipes.recipes.Add(r);
                        }
                    }
                }

                currentPlayerData.recipes = recipes;

                // Mission progress is rebuilt from scratch on each call rather than appended to
                // the old list.
                currentPlayerData.missions.levelMissions.Clear();
                currentPlayerData.missions.levelMissions = new List<PlayerLevelMissionData>();

                List<TelleFen.MissionLevelData> levelMissions = Singleton<DataManagerImpl>.instance.GetLevelMissionsData();
                if (levelMissions != null && levelMissions.Count > 0)
                {
                    // The level name must parse as an integer, or int.Parse throws. A null or
                    // empty name skips the mission rebuild and leaves currentLevelMission as it
                    // was, although recipes and missions have already been reset by then.
                    string currentLevel = Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelName(lastCompletedLevel);
                    if (!string.IsNullOrEmpty(currentLevel))
                    {
                        int lastLevel = int.Parse(currentLevel);
                        int lastMissionIndex = -1;
                        foreach (TelleFen.MissionLevelData m in levelMissions)
                        {
                            if (m != null && !string.IsNullOrEmpty(m.id))
                            {
                                int levelNumber = -1;
                                // Each mission id is mapped to a level number in the same way as
                                // the completed level. Example: with lastLevel 15, missions on
                                // levels 5 and 15 count as completed and one on 16 does not.
                                int.TryParse(Singleton<TelleFen.LevelManagerImpl>.instance.GetLevelName(m.id), out levelNumber);
                                if (levelNumber > -1 && levelNumber <= lastLevel)
                                {
                                    if (currentPlayerData.recipes != null && currentPlayerData.recipes.recipes != null && !string.IsNullOrEmpty(m.unlockedRecipeId) && !currentPlayerData.recipes.recipes.Contains(m.unlockedRecipeId))
                                    {
                                        currentPlayerData.recipes.recipes.Add(m.unlockedRecipeId);
                                    }

                                    PlayerLevelMissionData playerLevelMission = new PlayerLevelMissionData();
                                    // The owner id comes from the player manager's current player
                                    // even when pData is given.
                                    playerLevelMission.playerId = Singleton<PlayerManagerImpl>.instance.currentPlayerId;
                                    playerLevelMission.missionId = m.id;
                                    playerLevelMission.isCompleted = true;

                                    currentPlayerData.missions.levelMissions.Add(playerLevelMission);
                                    // Tracks the highest mission index reached, whatever the list
                                    // order, so the next mission is looked up by index rather than
                                    // by position.
                                    if (lastMissionIndex < m.index)
                                    {
                                        lastMissionIndex = m.index;
                                    }
                                    needSaveAfter = true;
                                }
                            }
                        }
                        // With no completed missions lastMissionIndex stays -1 and mission index 0
                        // is requested; when no next mission exists, the current mission is
                        // cleared to an empty string.
                        TelleFen.MissionLevelData missionData = Singleton<MissionManagerImpl>.instance.GetLevelMissionData(lastMissionIndex + 1);
                        if (missionData != null)
                        {
                            PlayerLevelMissionData playerLevelMission = new PlayerLevelMissionData();
                            playerLevelMission.playerId = Singleton<PlayerManagerImpl>.instance.currentPlayerId;
                            playerLevelMission.missionId = missionData.id;
                            playerLevelMission.isCompleted = false;
                            
                            currentPlayerData.missions.levelMissions.Add(playerLevelMission);

                            currentPlayerData.progression.currentLevelMission = missionData.id;
                            needSaveAfter = true;
                        }
                        else
                        {
                            currentPlayerData.progression.currentLevelMission = string.Empty;
                        }
                    }
                }
            }

            // needSaveAfter is set only when a completed or next mission was added, so resetting
            // recipes alone does not trigger a save here.
            if (saveOnFinish && needSaveAfter)
            {
                Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData(true);
            }
        }

        /// <summary>
        /// Rebuilds completed levels against the default map. It keeps as many map levels, taken in
        /// map order, as the player had entries on that map, fills gaps with 3-star completed
        /// entries, and drops ids not on the map.
        /// </summary>
        public virtual void CheckLevels(PlayerData pData = null, bool saveOnFinish = false, bool syncRemote = true)
        {
            PlayerData currentPlayerData = (pData != null) ? pData : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
            if (currentPlayerData != null && currentPlayerData.levels != null && currentPlayerData.levels.Count > 0)
            {

                // Sorting first makes the last list entry the highest level, which the progression
                // step below and the booster and power-up checks rely on.
                currentPlayerData.levels.Sort(PlayerLevelData.CreateComparerByLevelIndex());

                List<string> playerLevelIds = new List<string>();
                foreach (PlayerLevelData pl in currentPlayerData.levels)
                {
                    if (pl != null && !string.IsNullOrEmpty(pl.levelId))
                    {
                        playerLevelIds.Add(pl.levelId);
                    }
                }

                List<MapLevelData> mapLevels = Singleton<MapManagerImpl>.instance.GetAllMapLevels(MAP_DEFAULT_ID);
                // Only entries on the map count: a saga level the level win recorded is dropped below.
                int levelsCount = mapLevels != null ? mapLevels.FindAll(ml => ml != null && playerLevelIds.Contains(ml.levelId)).Count : 0;

                List<string> allMapsLevelIds = new List<string>();
                // Without default-map levels the method stops after sorting, leaving levels and
                // progression otherwise as they were.
                if (mapLevels != null && mapLevels.Count > 0)
                {
                    int currentPlayerCompletedLevels = 0;
                    // Walks the map in order, filling gaps until levelsCount levels are covered.
                    // Example: entries for map levels 1, 2, 4 and 7 give levelsCount 4. Level 3 is
                    // added as a 3-star completion, and level 4 is reached before the loop breaks
                    // at level 5, whose id is still recorded. The saved list becomes 1, 2, 3, 4
                    // and the entry for 7 is dropped.
                    foreach (MapLevelData ml in mapLevels)
                    {
                        if (ml != null && !string.IsNullOrEmpty(ml.levelId))
                        {
                            allMapsLevelIds.Add(ml.levelId);
                            // This is always true within the loop; iteration stops once the number
                            // of map levels reached equals the player's entry count on the map.
                            bool isPlayerLevelCompleted = currentPlayerCompletedLevels < levelsCount;
                            if (isPlayerLevelCompleted)
                            {
                                if (!playerLevelIds.Contains(ml.levelId))
                                {
                                    PlayerLevelData levelData = new PlayerLevelData();
                                    levelData.levelId = ml.levelId;
                                    levelData.timesPlayed = 1;
                                    levelData.score = isPlayerLevelCompleted? 300000: 0;
                                    levelData.stars = isPlayerLevelCompleted ? 3 : 0;
                                    levelData.playerId = currentPlayerData.id;
                                    levelData.isCompleted = isPlayerLevelCompleted;
                                    currentPlayerData.levels.Add(levelData);
                                    playerLevelIds.Add(levelData.levelId);
                                }
                                currentPlayerCompletedLevels++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    // An entry survives only if its id is non-empty and was among the map ids
                    // walked above; null entries and ids outside the walked part of the map fall
                    // out.
                    List<PlayerLevelData> levelsToSave = new List<PlayerLevelData>();

                    foreach (PlayerLevelData pl in currentPlayerData.levels)
                    {
                        if (pl != null &&
                            !string.IsNullOrEmpty(pl.levelId) &&
                            playerLevelIds.Contains(pl.levelId) &&
                            allMapsLevelIds.Contains(pl.levelId))
                        {
                            levelsToSave.Add(pl);

                        }
                    }

                    levelsToSave.Sort(PlayerLevelData.CreateComparerByLevelIndex());
                    currentPlayerData.levels = levelsToSave;
                    currentPlayerCompletedLevels = currentPlayerData.levels.Count;

                    PlayerLevelData lastIteratedLevelData = currentPlayerData.levels[currentPlayerData.levels.Count - 1];
                    if (lastIteratedLevelData.isCompleted)
                    {
                        // The next level is the map level at the position equal to the entry
                        // count, e.g. 4 kept entries point at the fifth map level; past the end of
                        // the map it becomes null.
                        currentPlayerData.progression.currentLevelId = (mapLevels.Count > currentPlayerCompletedLevels) ? mapLevels[currentPlayerCompletedLevels].levelId : null;
                        currentPlayerData.progression.lastCompleteLevel = lastIteratedLevelData;
                    }
                    else
                    {
                        currentPlayerData.progression.currentLevelId = lastIteratedLevelData.levelId;
                        // An unfinished last entry means the one before it was the last completed;
                        // with a single entry there is no completed level yet.
                        currentPlayerData.progression.lastCompleteLevel = (currentPlayerData.levels.Count > 1) ? currentPlayerData.levels[currentPlayerData.levels.Count - 2] : null;
                    }
                    // Missions are rebuilt only when there is a last completed level.
                    if (currentPlayerData.progression.lastCompleteLevel != null)
                    {
                        // With saveOnFinish set, saving happens only through this call, so nothing
                        // is saved here when there is no last completed level.
                        CheckLevelMissions(currentPlayerData.progression.lastCompleteLevel.levelId, currentPlayerData, saveOnFinish);
                    }
                }
            }
        }
    }
}
