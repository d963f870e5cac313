/*
 * Configuration for a three-stars event, with an enable flag, unlock level, level count, active
 * days, minimum included level and start hour. It is serialised to JSON under short keys. Its
 * controller fills it from three-star event config rows and returns null from its queries when no
 * logic database is set. Clone copies all six fields into a new instance.
 */
using System;
using System.Collections.Generic;
using ZalvaNexLogic;
using Newtonsoft.Json;

namespace TelleFen
{
    [Serializable]
    public class ThreeStarsEventConfigData : ICloneable
    {
        /// <summary>
        /// The short JSON keys define the serialised form; renaming one stops existing data under
        /// the old key from filling this field.
        /// </summary>
        [JsonProperty("seE")]
        public bool enable;
        [JsonProperty("seL")]
        public int minLevelToUnlock;
        [JsonProperty("seA")]
        public int levelAmount;
        [JsonProperty("seD")]
        public int activeDays;
        [JsonProperty("seM")]
        public int minLevelInclude;
        /// <summary>
        /// The key prefix here is "st", unlike the "se" of the other five keys.
        /// </summary>
        [JsonProperty("stH")]
        public int startHour;

        public ThreeStarsEventConfigData()
        {
            
        }
        
        public object Clone()
        {
            // All six fields are value types, so the copy shares nothing with the source.
            return new ThreeStarsEventConfigData(){enable = enable, minLevelInclude = minLevelInclude, minLevelToUnlock = minLevelToUnlock, levelAmount = levelAmount, activeDays = activeDays, startHour = startHour};
        }
    }

    public class ThreeStarsEventConfigDataController : DataController<ThreeStarsEventConfigData, ThreeStarEventConfig>
    {
        /// <summary>
        /// A null row gives null; each database value maps to one field, for example
        /// minIncludeLevelsVal to minLevelInclude and levelsAmountVal to levelAmount.
        /// </summary>
        public override ThreeStarsEventConfigData Convert(ThreeStarEventConfig dbData)
        {
            ThreeStarsEventConfigData result = null;
            if (dbData != null)
            {
                result = new ThreeStarsEventConfigData();
                result.enable = dbData.enableVal;
                result.minLevelToUnlock = dbData.minLevelToUnlockVal;
                result.levelAmount = dbData.levelsAmountVal;
                result.activeDays = dbData.activeDaysVal;
                result.minLevelInclude = dbData.minIncludeLevelsVal;
                result.startHour = dbData.startHourVal;
            }
            return result;
        }
    
        public override ThreeStarEventConfig GetById(string id)
        {
            ThreeStarEventConfig result = null;

            if (logicDB != null)
            {
                // Without a logic database the lookup is skipped and null is returned.
                logicDB.ThreeStarEventConfigTable.TryGetByKey(id, out result);
            }

            return result;
        }
    
        public override List<ThreeStarsEventConfigData> GetValues()
        {
            // Rows are converted through the base GetValues overload; null without a logic
            // database.
            return logicDB != null ? GetValues(logicDB.ThreeStarEventConfigTable.GetRows()) : null;
        }
    
        public override List<string> GetIds()
        {
            // Ids come from the same table's rows; null without a logic database.
            return logicDB != null ? GetDBIds(logicDB.ThreeStarEventConfigTable.GetRows()) : null;
        }
    
        protected override void AddExtraData(ThreeStarsEventConfigData data)
        {
        }
    }
}
