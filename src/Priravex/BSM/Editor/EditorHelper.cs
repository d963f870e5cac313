/*
 * Gives editor code arrays of row ids from the game database tables, for use in selection lists.
 * Each getter first loads the database through the DataManagerImpl found in the open scene and
 * stores it in the static gameDB; if no manager is found or it yields no database, the getter
 * returns noIds, a one-item placeholder array. Otherwise getDBIds copies the keys of the chosen
 * table's row dictionary into a new array.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalvaNex;

namespace Priravex.BSM.Editor
{
    public static class EditorHelper
    {
        /// <summary>
        /// Public and static, so every caller receives this same array instance when data is
        /// missing, and a change made by one caller is seen by all.
        /// </summary>
        public static string[] noIds = new string[] { "-- no data --" };
        
        /// <summary>
        /// Replaced on each load that finds a manager, even with a null database; a load with no
        /// manager in the scene leaves the previous value.
        /// </summary>
        public static GameDB gameDB;

        #region Public - Memebers
        public static string[] getItemIds()
        {
            // Every getter goes through checkDBs on each call, so the scene is searched again each
            // time.
            return checkDBs() ? getDBIds(gameDB.ItemTable.GetRows()) : noIds;
        }
        
        public static string[] getLocalizationKeysIds()
        {
            return checkDBs() ? getDBIds(gameDB.LocalizationKeyTable.GetRows()) : noIds;
        }
        
        public static string[] getMapIds()
        {
            return checkDBs() ? getDBIds(gameDB.MapTable.GetRows()) : noIds;
        }
        
        public static string[] getMessageIds()
        {
            return checkDBs() ? getDBIds(gameDB.MessageTable.GetRows()) : noIds;
        }
        
        public static string[] getMetaRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.MetaRewardTable.GetRows()) : noIds;
        }
        
        public static string[] getMetaRewardLootTableIds()
        {
            return checkDBs() ? getDBIds(gameDB.MetaRewardLootTableTable.GetRows()) : noIds;
        }

        public static string[] getMissionIds()
        {
            return checkDBs() ? getDBIds(gameDB.MissionTable.GetRows()) : noIds;
        }

        public static string[] getPlaceIds()
        {
            return checkDBs() ? getDBIds(gameDB.PlaceTable.GetRows()) : noIds;
        }
        
        public static string[] getPlayerIds()
        {
            return checkDBs() ? getDBIds(gameDB.PlayerTable.GetRows()) : noIds;
        }
        
        public static string[] getItemSkinIds()
        {
            return checkDBs() ? getDBIds(gameDB.ItemSkinTable.GetRows()) : noIds;
        }
        
        public static string[] getProductIds()
        {
            return checkDBs() ? getDBIds(gameDB.ProductTable.GetRows()) : noIds;
        }
        
        public static string[] getRecipeIds()
        {
            return checkDBs() ? getDBIds(gameDB.RecipeTable.GetRows()) : noIds;
        }
        
        public static string[] getProductPackIds()
        {
            return checkDBs() ? getDBIds(gameDB.ProductPackTable.GetRows()) : noIds;
        }
        
        public static string[] getVideoRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.VideoRewardTable.GetRows()) : noIds;
        }
        
        public static string[] getContinueVideoRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.VideoRewardContinueTable.GetRows()) : noIds;
        }
        
        public static string[] getFillLivesVideoRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.VideoRewardFillLivesTable.GetRows()) : noIds;
        }
        
        public static string[] getAddStarsVideoRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.VideoRewardAddStarsTable.GetRows()) : noIds;
        }
        
        public static string[] getDoubleVideoRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.VideoRewardDoubleTable.GetRows()) : noIds;
        }
        
        public static string[] getTipIds()
        {
            return checkDBs() ? getDBIds(gameDB.TipTable.GetRows()) : noIds;
        }
        
        public static string[] getWhatsNewIds()
        {
            return checkDBs() ? getDBIds(gameDB.WhatsNewTable.GetRows()) : noIds;
        }
        
        public static string[] getMissionVideoRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.VideoRewardMissionTable.GetRows()) : noIds;
        }

        public static string[] getStartLevelVideoRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.VideoRewardStartLevelTable.GetRows()) : noIds;
        }

        public static string[] getRetryVideoRewardIds()
        {
            return checkDBs() ? getDBIds(gameDB.VideoRewardRetryTable.GetRows()) : noIds;
        }
        #endregion // Public - Members
        
        #region Utils
        /// <summary>
        /// Ids come back in the dictionary's enumeration order; a null or empty dictionary gives an
        /// empty array, not noIds.
        /// </summary>
        public static string[] getDBIds<T>(Dictionary<string, T> rows) where T : GameDBLibrary.RowBase
        {
            List<string> ids = new List<string>();
            if (rows != null && rows.Count > 0)
            {
                foreach (string id in rows.Keys)
                {
                    ids.Add(id);
                }
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Only wraps LoadDBs; true means gameDB is non-null after the load.
        /// </summary>
        private static bool checkDBs()
        {
            bool wasLoaded = false;
            wasLoaded = LoadDBs();
            return wasLoaded;
        }

        private static bool LoadDBs()
        {
            bool success = true;
            // FindObjectOfType searches the loaded scenes, so the helper yields ids only while a
            // scene holding a DataManagerImpl is open.
            var manager = Object.FindObjectOfType<DataManagerImpl>();
            if (manager == null)
            {
                Debug.LogError("[EditorHelper] There is no data manager in the scene. Please, change your scene to access data ids");
                success = false;
            }
            else
            {
                // Init is passed true only when the manager's gameDB is still null.
                manager.Init(manager.gameDB == null);
                gameDB = manager.gameDB;
                // Success depends on the database reference after Init, not on the call itself.
                success = gameDB != null;
            }
            return success;
        }
        
        #endregion // Utils
    }
}
