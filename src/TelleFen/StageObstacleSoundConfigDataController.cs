/*
 * Maps rows of the ZalvaNex.StageObstacleSoundConfig table into StageObstacleSoundConfigData
 * objects for the generic DataController base. Each lookup first checks the inherited gameDB and
 * returns null when it is absent. Convert copies Name and the hit and appear trigger values, and
 * AddExtraData adds nothing.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class StageObstacleSoundConfigDataController : DataController<StageObstacleSoundConfigData, ZalvaNex.StageObstacleSoundConfig>
    {
        public override List<StageObstacleSoundConfigData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.StageObstacleSoundConfigTable.GetRows()) : null;
        }
        
        /// <summary>
        /// A null row yields null rather than an empty object, so callers must handle that case.
        /// </summary>
        public override StageObstacleSoundConfigData Convert(ZalvaNex.StageObstacleSoundConfig dbData)
        {
            StageObstacleSoundConfigData returnVal = null;
            
            if (dbData != null) 
            {
                returnVal = new StageObstacleSoundConfigData();
                returnVal.id = dbData.Name;
                returnVal.hitTrigger = dbData.hitTriggerVal;
                returnVal.appearTrigger = dbData.appearTriggerVal;
            }

            return returnVal;
        }

        public override ZalvaNex.StageObstacleSoundConfig GetById(string id)
        {
            ZalvaNex.StageObstacleSoundConfig returnVal = null;
            if (gameDB != null)
            {
                // returnVal stays null when gameDB is null; otherwise it holds whatever
                // TryGetByKey writes to its out argument.
                gameDB.StageObstacleSoundConfigTable.TryGetByKey(id, out returnVal);
            }
            return returnVal;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.StageObstacleSoundConfigTable.GetRows()) : null;
        }
        
        protected override void AddExtraData(StageObstacleSoundConfigData data) 
        {
        }
    }
}
