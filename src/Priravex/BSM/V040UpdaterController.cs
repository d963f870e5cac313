/*
 * Upgrades a save to the running build by repairing levels, unlocks and saga data in one pass.
 * Upgrade sends known old versions to CheckLevels without saving and then stamps the version. Any
 * other non-empty version is stamped first and then repaired and saved. The CheckLevels override
 * chains the base level and mission rebuild, CheckSagas and the booster and power-up checks, and
 * saves once at the end when asked. Unlike V036UpdaterController's CheckSagas, this one merges
 * into the existing extra maps and places and keeps recipe states already stored there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM
{
    public class V040UpdaterController : BaseUpdaterController
    {
        public override void Upgrade(PlayerData pData = null)
        {
            string pDataVersion = pData != null ? pData.gameVersion : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersionString();
            // Set when the fallback branch has already stamped and saved, so the version is not
            // stamped a second time.
            bool checkLevelsAfter = false;
            if (!string.IsNullOrEmpty(pDataVersion) && applicationVersion != null)
            {
                // 0.3.2 and its three patch strings share one path; all comparisons are exact
                // string matches.
                if (pDataVersion.Equals("0.3.2.2") 
                    || pDataVersion.Equals("0.3.2")
                    || pDataVersion.Equals("0.3.2.3")
                    || pDataVersion.Equals("0.3.2.4"))
                {
                    upgradeFrom032(pData);
                }
                else if (pDataVersion.Equals("0.3.4"))
                {
                    upgradeFrom034(pData);
                }
                else if (pDataVersion.Equals("0.3.5"))
                {
                    upgradeFrom035(pData);
                }
                else if (pDataVersion.Equals("0.3.6"))
                {
                    upgradeFrom036(pData);
                }
                else
                {
                    // The version is stamped before CheckLevels(pData, true) saves, so the saved
                    // data carries the new version. This branch also runs when the save already
                    // holds the running build's version.
                    SetVersion(pData);
                    CheckLevels(pData,true);
                    checkLevelsAfter = true;
                }
            }

            if (checkLevelsAfter == false)
            {
                SetVersion(pData);
            }
        }


        /// <summary>
        /// All four old-version paths make the same repair through the CheckLevels override, and
        /// none of them saves.
        /// </summary>
        protected void upgradeFrom032(PlayerData pData = null)
        {
            CheckLevels(pData, false);
        }

        protected void upgradeFrom034(PlayerData pData = null)
        {
            CheckLevels(pData, false);
        }

        protected void upgradeFrom035(PlayerData pData = null)
        {
            CheckLevels(pData, false);

        }

        protected void upgradeFrom036(PlayerData pData = null)
        {
            CheckLevels(pData, false);
        }
        /// <summary>
        /// base.CheckLevels gets saveOnFinish false so its mission step never saves; the single
        /// save happens here after every repair. It runs first because it sorts the level list the
        /// unlock checks read and rebuilds the recipes CheckSagas reads. syncRemote is passed to
        /// the save unchanged.
        /// </summary>
        public override void CheckLevels(PlayerData pData = null, bool saveOnFinish = false, bool syncRemote = true)
        {
            base.CheckLevels(pData, false, false);
            CheckSagas(pData);
            CheckUnlockedBoosters(true,pData);
            CheckUnlockedPowerUps(true, pData);
            if (saveOnFinish)
            {
                Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData(syncRemote);
            }
        }


        /// <summary>
        /// Runs only when the player owns recipes. Existing extra maps and places are kept, and
        /// only null or empty lists are replaced by new ones.
        /// </summary>
        protected void CheckSagas(PlayerData pData = null)
        {
            PlayerData currentPlayerData = (pData != null) ? pData : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
            if (currentPlayerData != null && currentPlayerData.recipes != null && currentPlayerData.recipes.recipes != null && currentPlayerData.recipes.recipes.Count > 0)
            {
                if (currentPlayerData.extraMaps == null || currentPlayerData.extraMaps.Count <= 0)
                {
                    currentPlayerData.extraMaps = new List<PlayerExtraMapLevelsData>();
                }
                if (currentPlayerData.places == null || currentPlayerData.places.Count <= 0)
                {
                    currentPlayerData.places = new List<PlayerPlaceData>();
                }
                
                List<string> playerRecipes = currentPlayerData.recipes.recipes;
                if (playerRecipes != null && playerRecipes.Count > 0)
                {
                    // Place metadata is fetched once and reused for every owned recipe.
                    List<PlaceMetaData> placesMetaData = Singleton<DataManagerImpl>.instance.GetPlaceMetasData();

                    foreach (string r in playerRecipes)
                    {
                        if (!string.IsNullOrEmpty(r))
                        {
                            RecipeData recipeMeta = Singleton<DataManagerImpl>.instance.GetRecipeData(r);
                            if (recipeMeta != null)
                            {
                                // needToAddExtraMap keeps one entry per map, so a map already
                                // present, whether from the save or from an earlier recipe in this
                                // loop, is not added again.
                                if (!string.IsNullOrEmpty(recipeMeta.mapId) && needToAddExtraMap(currentPlayerData, recipeMeta.mapId))
                                {
                                    PlayerExtraMapLevelsData extraMapData = new PlayerExtraMapLevelsData();
                                    extraMapData.mapId = recipeMeta.mapId;
                                    extraMapData.levels = new List<PlayerExtraMapLevelData>();
                                    PlayerExtraMapLevelData extraLdata = new PlayerExtraMapLevelData();
                                    extraLdata.isCompleted = false;
                                    extraMapData.levels.Add(extraLdata);
                                    currentPlayerData.extraMaps.Add(extraMapData);
                                }

                                if (placesMetaData != null && placesMetaData.Count > 0)
                                {
                                    foreach (PlaceMetaData pm in placesMetaData)
                                    {
                                        // Places are matched on the recipe metadata's id rather
                                        // than on the owned string.
                                        if (pm != null && pm.recipes != null && pm.recipes.Count > 0 && pm.recipes.Contains(recipeMeta.id))
                                        {
                                            PlayerPlaceData playerPlace;
                                            if (currentPlayerData.HasPlace(pm.id))
                                            {
                                                // The place is taken from the player data being
                                                // migrated.
                                                playerPlace = currentPlayerData.places.Find(p => p != null && p.id == pm.id);
                                            }
                                            else
                                            {
                                                playerPlace = new PlayerPlaceData();
                                                playerPlace.id = pm.id;
                                                playerPlace.playerId = currentPlayerData.id;
                                                currentPlayerData.places.Add(playerPlace);
                                            }
                                            // Any place holding an owned recipe becomes Available,
                                            // whatever state it had before.
                                            playerPlace.state = ContentState.Available;

                                            // Example: a place listing A, B and C, where the
                                            // player owns B and has no such place yet, gets A
                                            // Unlocked, B Available and C Unlocked. If A is owned
                                            // too, its existing Unlocked entry is raised to
                                            // Available when A is processed.
                                            foreach (string rs in pm.recipes)
                                            {

                                                if (playerPlace.HasRecipe(rs))
                                                {
                                                    if (recipeMeta.id.Equals(rs))
                                                    {
                                                        PlayerRecipeData currentPlayerRecipe=playerPlace.GetRecipe(recipeMeta.id);
                                                        // A recipe already Complete or CompletedSpecial
                                                        // keeps its state; any other state is raised to
                                                        // Available.
                                                        if (currentPlayerRecipe!=null && currentPlayerRecipe.state!=ContentState.Complete && currentPlayerRecipe.state!= ContentState.CompletedSpecial)
                                                        {
                                                            currentPlayerRecipe.state =ContentState.Available;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    PlayerRecipeData playerRecipeData = new PlayerRecipeData();
                                                    playerRecipeData.id = rs;
                                                    playerRecipeData.playerId = currentPlayerData.id;
                                                    if (recipeMeta.id.Equals(rs))
                                                    {
                                                        playerRecipeData.state = ContentState.Available;
                                                    }
                                                    else
                                                    {
                                                        playerRecipeData.state = ContentState.Unlocked;
                                                    }
                                                    playerPlace.recipes.Add(playerRecipeData);
                                                }
                                            }

                                           
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    // A second pass over all the player's places, including ones kept from the
                    // save, adds any recipe listed in the place metadata but missing from the
                    // place as Unlocked; existing entries are not changed.
                    foreach (PlayerPlaceData pp in currentPlayerData.places)
                    {
                        PlaceMetaData ppm= Singleton<DataManagerImpl>.instance.GetPlaceMetaData(pp.id);
                        if (ppm!=null && ppm.recipes!=null && ppm.recipes.Count>0)
                        {
                            foreach (string rs in ppm.recipes)
                            {
                                if (!string.IsNullOrEmpty(rs) && !pp.HasRecipe(rs))
                                {
                                    PlayerRecipeData playerRecipeData = new PlayerRecipeData();
                                    playerRecipeData.id = rs;
                                    playerRecipeData.playerId = currentPlayerData.id;
                                    playerRecipeData.state = ContentState.Unlocked;                                    
                                    pp.recipes.Add(playerRecipeData);
                                }
                                
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false as soon as an existing entry has the same map id and true otherwise,
        /// including when pData is null or has no extra maps. Callers pass a non-empty mapId, since
        /// Equals is called on it.
        /// </summary>
        protected bool needToAddExtraMap(PlayerData pData, string mapId)
        {
            if (pData!=null && pData.extraMaps!=null && pData.extraMaps.Count>0)
            {
                foreach (PlayerExtraMapLevelsData emd in pData.extraMaps)
                {
                    if (emd!=null && !string.IsNullOrEmpty(emd.mapId) && mapId.Equals(emd.mapId))
                    {
                        return false;
                    }

                }
            }
            return true;
        }
    }
}
