/*
 * Turns tile-destroyed reports from gameplay into mission progress and achievement increments. For
 * each tile entry, it adds progress to destroy-tile missions whose tier token matches the tile
 * type and color, and caches the matched combination. It increments tile achievements for normal
 * tiles. It also turns the running power-up and fallen tile totals into per-event deltas, which go
 * to missions and achievements. Those running totals restart from zero whenever a different tile
 * list object arrives.
 */
using System;
using System.Collections.Generic;
using BSF = TelleFen;
using Priravex.Common;
using GameDBLibrary;
using MetaMissions = GameDBLibrary.MetaMissions;
using UnityEngine;
using ZalvaNexLogic;
using ZalvaNex;

namespace Priravex.BSM
{
    public class MissionDestroyTileProgressionController : MissionProgressionController
    {
        /// <summary>
        /// Remembers which mission tier, type and color combinations matched before, so later events
        /// skip the tier search. Entries are never removed.
        /// </summary>
        private List<CachedMissionData> cachedMissions;

        /// <summary>
        /// The level's tile list and the running counts of its stats seen at the last tile event.
        /// </summary>
        private List<BSF.TileDestroyedData> lastTilesList;
        /// <summary>
        /// Separate last-seen totals for missions and achievements, so each computes its own delta
        /// from the same stat.
        /// </summary>
        private int lastPowerUpMissionCount;
        private int lastPowerUpAchievementCount;
        private float lastFallenTilesCount;

        /// <summary>
        /// Category keys used to find the matching active missions and achievements.
        /// </summary>
        public string missionTypeId = MissionCategorySchema.KeyDestroyTile;
        public string powerUpTypeId = MissionCategorySchema.KeyPowerUps;
        public string fallenTilesTypeId = MissionCategorySchema.KeyFallTiles;

        protected override void BindEvents()
        {
            base.BindEvents();
            // Subscribes to a static gameplay event, so UnBindEvents must remove the same handler.
            BSF.GameplayGameMode.OnMissionTilesCheck += HandleOnMissionCheck;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            BSF.GameplayGameMode.OnMissionTilesCheck -= HandleOnMissionCheck;
        }

        /// <summary>
        /// Check the BSF destroy tiles update.
        /// </summary>
        /// <param name="tileType"></param>
        /// <param name="tileColor"></param>
        /// <param name="amount"></param>
        protected void CheckTileDestroyed(BSF.TileType tileType, BSF.TileColor tileColor, int amount)
        {
            var activeMissions = ActiveMissionsOfType(missionTypeId);

            // The cache is created lazily on the first tile check.
            if (cachedMissions == null)
            {
                cachedMissions = new List<CachedMissionData>();
            }

            if (activeMissions != null && activeMissions.Count > 0)
            {
                foreach (var activeMission in activeMissions)
                {
                    // The key includes the tier id, so moving to a new tier misses the cache and
                    // searches again.
                    var cacheKey = activeMission.id + ":" + activeMission.tierId;
                    // A cache hit adds progress without a tier lookup. Only matches are cached, so
                    // a combination that does not match is searched again on each event.
                    if (CheckCachedMissions(cacheKey, tileType, tileColor))
                    {
                        AddMissionProgression(activeMission.id, amount);
                        continue;
                    }

                    var missionData = MetaMissionManager.instance.GetMetaMissionData(activeMission.id);
                    if (missionData != null && missionData.missionTiers != null && missionData.missionTiers.Count > 0)
                    {
                        foreach (var missionTierData in missionData.missionTiers)
                        {
                            if (missionTierData.id.Equals(activeMission.tierId))
                            {
                                List<MissionTokensData> tokensToChange = missionTierData.missionTokens;
                                if (tokensToChange != null && tokensToChange.Count > 0)
                                {
                                    foreach (var tokenToChange in tokensToChange)
                                    {
                                        if (tokenToChange.info.tileType.Equals(tileType))
                                        {
                                            // TileColor.Any on a token accepts every color. The
                                            // cache stores the actual color seen, so Any yields
                                            // one cache entry per color met.
                                            if (tokenToChange.info.tileColor.Equals(BSF.TileColor.Any) || 
                                                tokenToChange.info.tileColor.Equals(tileColor))
                                            {
                                                AddMissionProgression(activeMission.id, amount);
                                                var cache = new CachedMissionData();
                                                cache.missionId = cacheKey;
                                                cache.color = tileColor;
                                                cache.type = tileType;
                                                cachedMissions.Add(cache);
                                                
                                                // Stops at the first matching token, so each tier
                                                // adds progress at most once per tile entry.
                                                break;
                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        protected void CheckPowerUpDestroyedTiles()
        {
            var destroyedByPowerUp = Contexts.sharedInstance.gameState.stats.destroyedByPowerUp;
            // Example: stat 12 and last 8 give a delta of 4, and last becomes 12.
            var powerUpDelta = destroyedByPowerUp - lastPowerUpMissionCount;
            lastPowerUpMissionCount = destroyedByPowerUp;
            var activeMissions = ActiveMissionsOfType(powerUpTypeId);
            if (activeMissions != null && activeMissions.Count > 0)
            {
                foreach (var activeMission in activeMissions)
                {
                    AddMissionProgression(activeMission.id, powerUpDelta);
                }
            }
        }
        
        protected void CheckTileDestroyAchievements(List<BSF.TileDestroyedData> tilesList)
        {
            // Handle Achievements
            var achievements = GetAchievementsOfType(missionTypeId);
            if (achievements != null && achievements.Count > 0)
            {
                foreach (var tile in tilesList)
                {
                    // Only Normal tiles feed achievements, and each tile increments only the first
                    // achievement whose color and type both match.
                    if (tile.tileType.Equals(BSF.TileType.Normal))
                    {
                        foreach (var achievement in achievements)
                        {
                            if (achievement.tokenInfo.info.tileColor.Equals(tile.tileColor) &&
                                achievement.tokenInfo.info.tileType.Equals(tile.tileType))
                            {
                                GooglePlayServicesManager.instance.IncrementAchievement(achievement.storeId, tile.amount);
                                break;
                            }

                        }
                    }
                }
            }
        }

        protected void CheckPowerUpDestroyedTilesAchievement()
        {
            // Handle Achievements
            var destroyedByPowerUp = Contexts.sharedInstance.gameState.stats.destroyedByPowerUp;
            // Same delta scheme as the mission counter, but tracked separately so calling order
            // does not matter.
            var powerUpDelta = destroyedByPowerUp - lastPowerUpAchievementCount;
            lastPowerUpAchievementCount = destroyedByPowerUp;
            var powerUpAchievements = GetAchievementsOfType(powerUpTypeId);
            if (powerUpAchievements != null && powerUpAchievements.Count > 0)
            {
                foreach (var powerUp in powerUpAchievements)
                {
                    GooglePlayServicesManager.instance.IncrementAchievement(powerUp.storeId, powerUpDelta);
                }
            }
        }

        protected void CheckFallenTiles()
        {
            
            // Cast to float so the delta matches the float progress amount.
            var allTilesFallen = (float)Contexts.sharedInstance.gameState.stats.totalBubblesFallen;
            var fallenDelta = allTilesFallen - lastFallenTilesCount;
            lastFallenTilesCount = allTilesFallen;
            var activeMissions = ActiveMissionsOfType(fallenTilesTypeId);
            if (activeMissions != null && activeMissions.Count > 0)
            {
                foreach (var activeMission in activeMissions)
                {
                    AddMissionProgression(activeMission.id, fallenDelta);
                }
            }
        }

        private bool CheckCachedMissions(string missionId, BSF.TileType type, BSF.TileColor color)
        {
            bool result = false;
            
            if (cachedMissions != null && cachedMissions.Count > 0)
            {
                foreach (var cachedMission in cachedMissions)
                {
                    // No early exit: it scans the whole cache and returns true if any entry
                    // matches all three fields.
                    if ((cachedMission.missionId.Equals(missionId) && 
                        cachedMission.color.Equals(color)) && 
                        cachedMission.type.Equals(type))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        protected void HandleOnMissionCheck(List<BSF.TileDestroyedData> tilesList)
        {
            // Each level starts its stats anew, with a new tile list and counts from zero.
            if (tilesList != lastTilesList)
            {
                lastTilesList = tilesList;
                lastPowerUpMissionCount = 0;
                lastPowerUpAchievementCount = 0;
                lastFallenTilesCount = 0;
            }

            // An empty or null list adds no tile progress but the counter steps below still run.
            if (tilesList != null && tilesList.Count > 0)
            {
                foreach (BSF.TileDestroyedData tile in tilesList)
                {
                    CheckTileDestroyed(tile.tileType, tile.tileColor, tile.amount);
                }
            }

            //Handle Achievements
            CheckTileDestroyAchievements(tilesList);
            
            // Handle power up achievements
            CheckPowerUpDestroyedTilesAchievement();
            // The power-up and fallen tile count changes are added on every tile event, even when the
            // list is empty.
            CheckPowerUpDestroyedTiles();
            CheckFallenTiles();
        }

        /// <summary>
        /// One remembered match, where missionId holds the mission:tier key, not a bare mission id.
        /// </summary>
        public class CachedMissionData
        {
            public string missionId;
            public BSF.TileType type;
            public BSF.TileColor color;
        }
    }
    
    
}
