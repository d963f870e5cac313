/*
 * Maps rows of the ZalvaNex.PowerUpSoundConfig table into PowerUpSoundConfigData objects for the
 * generic DataController base. Each lookup first checks the inherited gameDB and returns null when
 * it is absent. Convert copies Name into id and copies the activate and actions trigger values
 * across, and AddExtraData adds nothing.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class PowerUpSoundConfigDataController : DataController<PowerUpSoundConfigData, ZalvaNex.PowerUpSoundConfig>
    {
        public override List<PowerUpSoundConfigData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.PowerUpSoundConfigTable.GetRows()) : null;
        }
        
        /// <summary>
        /// A null row yields null rather than an empty object, so callers must handle that case.
        /// </summary>
        public override PowerUpSoundConfigData Convert(ZalvaNex.PowerUpSoundConfig dbData)
        {
            PowerUpSoundConfigData returnVal = null;
            
            if (dbData != null) 
            {
                returnVal = new PowerUpSoundConfigData();
                returnVal.id = dbData.Name;
                returnVal.activateTrigger = dbData.activateTriggerVal;
                returnVal.actionsTrigger = dbData.actionsTriggerVal;
            }

            return returnVal;
        }

        public override ZalvaNex.PowerUpSoundConfig GetById(string id)
        {
            ZalvaNex.PowerUpSoundConfig returnVal = null;
            if (gameDB != null)
            {
                // returnVal stays null when gameDB is null; otherwise it holds whatever
                // TryGetByKey writes to its out argument.
                gameDB.PowerUpSoundConfigTable.TryGetByKey(id, out returnVal);
            }
            return returnVal;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.PowerUpSoundConfigTable.GetRows()) : null;
        }
        
        protected override void AddExtraData(PowerUpSoundConfigData data) 
        {
        }
    }
}
