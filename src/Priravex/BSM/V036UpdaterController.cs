using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
    public class V036UpdaterController : BaseUpdaterController
    {
        public override void Upgrade(PlayerData pData = null)
        {
            string pDataVersion = pData != null ? pData.gameVersion : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersionString();
            if (!string.IsNullOrEmpty(pDataVersion) && applicationVersion != null)
            {
                if (pDataVersion.Equals("0.3.2.2"))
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
            }

            SetVersion(pData);
        }

        protected void upgradeFrom032(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(true, pData);
            CheckUnlockedPowerUps(true, pData);
            CheckSagas(pData);
        }

        protected void upgradeFrom034(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(true, pData);
            CheckUnlockedPowerUps(true, pData);
            CheckSagas(pData);
        }

        protected void upgradeFrom035(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(true, pData);
            CheckUnlockedPowerUps(true, pData);
            CheckSagas(pData);

        }

        /// <summary>
        /// Runs only when the player owns at least one recipe; otherwise extra maps and places stay
        /// as they were.
        /// </summary>
        protected void CheckSagas(PlayerData pData = null)
        {
            PlayerData currentPlayerData = (pData != null) ? pData : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
            if (currentPlayerData != null && currentPlayerData.recipes != null && currentPlayerData.recipes.recipes != null && currentPlayerData.recipes.recipes.Count > 0)
            {
                // Both lists are cleared and replaced, not merged with what the save held.
                currentPlayerData.extraMaps.Clear();
                currentPlayerData.extraMaps = new List<PlayerExtraMapLevelsData>();

                currentPlayerData.places.Clear();
                currentPlayerData.places = new List<PlayerPlaceData>();
                List<string> playerRecipes = currentPlayerData.recipes.recipes;
                if (playerRecipes != null && playerRecipes.Count > 0)
                {
                    foreach (string r in playerRecipes)
                    {
                        if (!string.IsNullOrEmpty(r))
                        {
                            // Recipes unknown to the data manager add nothing.
                            RecipeData recipeMeta = Singleton<DataManagerImpl>.instance.GetRecipeData(r);
                            if (recipeMeta != null)
                            {
                                // Each recipe with a map adds one extra-map entry holding a single
                                // unfinished level, so two recipes on the same map add two
                                // entries.
                                if (!string.IsNullOrEmpty(recipeMeta.mapId))
                                {
                                    PlayerExtraMapLevelsData extraMapData = new PlayerExtraMapLevelsData();
                                    extraMapData.mapId = recipeMeta.mapId;
                                    extraMapData.levels = new List<PlayerExtraMapLevelData>();
                                    PlayerExtraMapLevelData extraLdata = new PlayerExtraMapLevelData();
                                    extraLdata.isCompleted = false;
                                    extraMapData.levels.Add(extraLdata);
                                    currentPlayerData.extraMaps.Add(extraMapData);
                                }

                                // Every page listing the recipe yields a place marked Available
                                // with all of the page's recipes Unlocked, the player's own recipe
                                // included. HasRecipe stops a recipe listed twice on a page from
                                // being added twice.
                                List<RecipePageData> recipePages = Singleton<DataManagerImpl>.instance.GetRecipePages();
                                if (recipePages != null && recipePages.Count > 0)
                                {
                                    foreach (RecipePageData rp in recipePages)
                                    {
                                        if (rp != null && rp.recipes != null && rp.recipes.Count > 0 && rp.recipes.Contains(r))
                                        {
                                            PlayerPlaceData playerPlace= new PlayerPlaceData();
                                            playerPlace.id = rp.id;
                                            playerPlace.playerId = currentPlayerData.id;
                                            playerPlace.state = ContentState.Available;
                                            foreach (string rs in rp.recipes)
                                            {
                                                if (!string.IsNullOrEmpty(rs))
                                                {
                                                    PlayerRecipeData playerRecipeData = new PlayerRecipeData();
                                                    playerRecipeData.id = rs;
                                                    playerRecipeData.state = ContentState.Unlocked;
                                                    playerRecipeData.playerId = currentPlayerData.id;

                                                    if (!playerPlace.HasRecipe(playerRecipeData.id))
                                                    {
                                                        playerPlace.recipes.Add(playerRecipeData);
                                                    }
                                                }
                                            }

                                            // Only the first owned recipe that reaches a page
                                            // creates its place; for later recipes on the same
                                            // page, HasPlace rejects the new place and nothing
                                            // changes.
                                            if (!currentPlayerData.HasPlace(playerPlace.id))
                                            {
                                                currentPlayerData.places.Add(playerPlace);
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

    }
}
