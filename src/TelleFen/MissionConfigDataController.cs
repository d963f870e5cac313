using System.Collections.Generic;
using ZalvaNexLogic;

using System;
using TelleFen;


namespace TelleFen
{
    /// <summary>
    /// Data Controller for Missions
    /// </summary>
    public class MissionConfigDataController : DataController<MissionConfigData, MissionConfig>
    {
        /// <summary>
        /// Convert a DBMission to a DataItem
        /// </summary>
        /// <param name="dbData">DBMission Instance</param>
        public override MissionConfigData Convert(MissionConfig dbData)
        {
            // Stays null for a null row.
            MissionConfigData metaMissionData = null;

            if (dbData != null)
            {
                metaMissionData = new MissionConfigData();
                metaMissionData.skipCooldown = dbData.skipCooldownVal;
                metaMissionData.autoFillSkiped = dbData.autoFillSkipedVal;
                metaMissionData.fillMissionAmount = dbData.fillMissionAmountVal;
                metaMissionData.maxActiveMissions = dbData.maxActiveMissionsVal;
                // The source field is named maxMissionsSkipVal while the target is maxMissionSkip.
                metaMissionData.maxMissionSkip = dbData.maxMissionsSkipVal;
                metaMissionData.minLevelUnlock = dbData.minLevelToUnlockVal;
                metaMissionData.newMissionCooldown = dbData.newMissionCooldownVal;
                metaMissionData.missionsEnabled = dbData.missionEnabledVal;
                metaMissionData.rerollPrice = dbData.rerollPriceVal;
            }

            return metaMissionData;
        }

        /// <summary>
        /// Returns a dbtable instance by id
        /// </summary>
        /// <param name="id">String Id representing the name of an entry in the DB</param>
        public override MissionConfig GetById(string id)
        {
            MissionConfig val = null;
            // Mission config comes from the logic database, not the game database used by the big
            // chest controller.
            if (logicDB != null)
            {
                logicDB.MissionConfigTable.TryGetByKey(id, out val);
            }
            return val;
        }

        /// <summary>
        /// Returns the complete list of DataItems for the type in use
        /// </summary>
        public override List<MissionConfigData> GetValues()
        {
            // Returns null rather than an empty list when the logic database is missing.
            return logicDB != null ? GetValues(logicDB.MissionConfigTable.GetRows()) : null;
        }

        /// <summary>
        /// Returns the complete list of dbtable ids
        /// </summary>
        public override List<string> GetIds()
        {
            return logicDB != null ? GetDBIds(logicDB.MissionConfigTable.GetRows()) : null;
        }

        /// <summary>
        /// Add Extra data to a data item dbData
        /// </summary>
        /// <param name="data">data item</param>
        protected override void AddExtraData(MissionConfigData data)
        {
        }
    }
}
