/*
 * Maps rows of the ZalvaNex.EffectSoundConfig table into EffectSoundConfigData objects for the
 * generic DataController base. Each lookup first checks the inherited gameDB and returns null when
 * it is absent. Convert copies Name into id and copies the two trigger values field by field, and
 * AddExtraData adds nothing.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class EffectSoundConfigDataController : DataController<EffectSoundConfigData, ZalvaNex.EffectSoundConfig>
    {
        public override List<EffectSoundConfigData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.EffectSoundConfigTable.GetRows()) : null;
        }
        
        /// <summary>
        /// A null row yields null rather than an empty object, so callers must handle that case.
        /// </summary>
        public override EffectSoundConfigData Convert(ZalvaNex.EffectSoundConfig dbData)
        {
            EffectSoundConfigData returnVal = null;
            
            if (dbData != null) 
            {
                returnVal = new EffectSoundConfigData();
                returnVal.id = dbData.Name;
                returnVal.startTrigger = dbData.startTriggerVal;
                returnVal.finishTrigger = dbData.finishTriggerVal;
            }

            return returnVal;
        }

        public override ZalvaNex.EffectSoundConfig GetById(string id)
        {
            ZalvaNex.EffectSoundConfig returnVal = null;
            if (gameDB != null)
            {
                // returnVal stays null when gameDB is null; otherwise it holds whatever
                // TryGetByKey writes to its out argument.
                gameDB.EffectSoundConfigTable.TryGetByKey(id, out returnVal);
            }
            return returnVal;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.EffectSoundConfigTable.GetRows()) : null;
        }
        
        protected override void AddExtraData(EffectSoundConfigData data) 
        {
        }
    }
}
