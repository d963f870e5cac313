/*
 * Maps rows of the ZalvaNex.TileSoundConfig table into TileSoundConfigData objects for the generic
 * DataController base. Each lookup first checks the inherited gameDB and returns null when it is
 * absent. Convert copies Name plus ten trigger values, covering attach, collect, perfect collect,
 * damage, destroy, detach, fall, match, bounce and wall bounce. AddExtraData adds nothing.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class TileSoundConfigDataController : DataController<TileSoundConfigData, ZalvaNex.TileSoundConfig>
    {
        public override List<TileSoundConfigData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.TileSoundConfigTable.GetRows()) : null;
        }
        
        /// <summary>
        /// A null row yields null. Each target field takes the row value of the same name with the
        /// Val suffix dropped, for example attachTriggerVal to attachTrigger.
        /// </summary>
        public override TileSoundConfigData Convert(ZalvaNex.TileSoundConfig dbData)
        {
            TileSoundConfigData returnVal = null;
            
            if (dbData != null) 
            {
                returnVal = new TileSoundConfigData();
                returnVal.id = dbData.Name;
                returnVal.attachTrigger = dbData.attachTriggerVal;
                returnVal.collectTrigger = dbData.collectTriggerVal;
                returnVal.perfectCollectTrigger = dbData.perfectCollectTriggerVal;
                returnVal.damageTrigger = dbData.damageTriggerVal;
                returnVal.destroyTrigger = dbData.destroyTriggerVal;
                returnVal.detachTrigger = dbData.detachTriggerVal;
                returnVal.fallTrigger = dbData.fallTriggerVal;
                returnVal.matchedTrigger = dbData.matchedTriggerVal;
                returnVal.bounceTrigger = dbData.bounceTriggerVal;
                returnVal.wallBounceTrigger = dbData.wallBounceTriggerVal;
            }

            return returnVal;
        }

        public override ZalvaNex.TileSoundConfig GetById(string id)
        {
            ZalvaNex.TileSoundConfig returnVal = null;
            if (gameDB != null)
            {
                // returnVal stays null when gameDB is null; otherwise it holds whatever
                // TryGetByKey writes to its out argument.
                gameDB.TileSoundConfigTable.TryGetByKey(id, out returnVal);
            }
            return returnVal;
        }

        public override List<string> GetIds()
        {
            // Ids come from the same table rows as GetValues, so both lists describe one set of
            // rows.
            return gameDB != null ? GetDBIds(gameDB.TileSoundConfigTable.GetRows()) : null;
        }
        
        protected override void AddExtraData(TileSoundConfigData data) 
        {
        }
    }
}
