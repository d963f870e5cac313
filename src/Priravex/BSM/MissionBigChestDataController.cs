using System.Collections.Generic;
using UnityEngine;
using ZalvaNex;
using GameDBLibrary;
using ZalvaNexLogic;
using System;
using Priravex.Common.UI;
using TelleFen;


namespace Priravex.BSM
{
    using Sagas = GameDBLibrary.Sagas;

    /// <summary>
    /// Maps mission big chest rows from the game database into data items; every lookup returns
    /// null when the game database is not loaded.
    /// </summary>
    public class MissionBigChestDataController : DataController<MissionBigChestData, MissionBigChest>
    {
        #region Overrides of DataController<MissionBigChestData,MissionBigChest>

        /// <summary>
        /// Convert a DBMission to a DataItem
        /// </summary>
        /// <param name="dbData">DBMission Instance</param>
        public override MissionBigChestData Convert(MissionBigChest dbData)
        {
            // Stays null for a null row, so callers must null-check the result.
            MissionBigChestData missionBigChestData = null;
            if (dbData != null)
            {
                missionBigChestData = new MissionBigChestData();

                missionBigChestData.id = dbData.Name;
                missionBigChestData.index = dbData.indexVal;
                missionBigChestData.gameName = dbData.gameGameVal;
                missionBigChestData.pointsToUnlock = dbData.pointToUnlockVal;

                MissionBigChestReward missionBigChestReward;
                // The reward table is keyed by the chest's own name, not by a separate reward key.
                gameDB.MissionBigChestRewardTable.TryGetByKey(dbData.Name, out missionBigChestReward);
                // A chest with no reward row, or whose tier key has no tier row, keeps rewardTier
                // null.
                if (missionBigChestReward != null)
                {
                    Tier dbTier;
                    gameDB.TierTable.TryGetByKey(missionBigChestReward.tierKeyVal, out dbTier);
                    if (dbTier != null)
                    {
                        // Only the tier id is copied; other tier fields are left at their
                        // defaults.
                        TierData tierData = new TierData();
                        tierData.id = dbTier.Name;
                        missionBigChestData.rewardTier = tierData;
                    }
                }

                missionBigChestData.thumbnail = ThumbnailData.CreateFromThumbnail(dbData.imageVal); ;
            }
            return missionBigChestData;
        }

        /// <summary>
        /// Returns a dbtable instance by id
        /// </summary>
        /// <param name="id">String Id representing the name of an entry in the DB</param>
        public override MissionBigChest GetById(string id)
        {
            MissionBigChest missionBigChestData = null;
            if (gameDB != null)
            {
                gameDB.MissionBigChestTable.TryGetByKey(id, out missionBigChestData);
            }
            return missionBigChestData;
        }

        /// <summary>
        /// Returns the complete list of DataItems for the type in use
        /// </summary>
        public override List<MissionBigChestData> GetValues()
        {
            // Returns null rather than an empty list when the game database is missing.
            return gameDB != null ? GetValues(gameDB.MissionBigChestTable.GetRows()) : null;
        }

        /// <summary>
        /// Returns the complete list of dbtable ids
        /// </summary>
        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.MissionBigChestTable.GetRows()) : null;
        }

        /// <summary>
        /// Add Extra data to a data item dbData
        /// </summary>
        /// <param name="data">data item</param>
        protected override void AddExtraData(MissionBigChestData data)
        {

        }

        #endregion
    }

}
