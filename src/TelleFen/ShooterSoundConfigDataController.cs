/*
 * Maps rows of the ZalvaNex.ShooterSoundConfig table into ShooterSoundConfigData objects for the
 * generic DataController base. Each lookup first checks the inherited gameDB and returns null when
 * it is absent. Convert copies Name and five trigger values, and AddExtraData adds nothing.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class ShooterSoundConfigDataController : DataController<ShooterSoundConfigData, ZalvaNex.ShooterSoundConfig>
    {
        public override List<ShooterSoundConfigData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.ShooterSoundConfigTable.GetRows()) : null;
        }
        
        /// <summary>
        /// A null row yields null. Some names differ between the two sides: powerUpShotTriggerVal
        /// goes to shootPowerUpTrigger, shotTriggerVal to shootTrigger, and partyTimeShotTriggerVal
        /// to partyTimeShot.
        /// </summary>
        public override ShooterSoundConfigData Convert(ZalvaNex.ShooterSoundConfig dbData)
        {
            ShooterSoundConfigData returnVal = null;
            
            if (dbData != null) 
            {
                returnVal = new ShooterSoundConfigData();
                returnVal.id = dbData.Name;
                returnVal.shootPowerUpTrigger = dbData.powerUpShotTriggerVal;
                returnVal.shootTrigger = dbData.shotTriggerVal;
                returnVal.swapBallTrigger = dbData.swapBallTriggerVal;
                returnVal.partyTimeShot = dbData.partyTimeShotTriggerVal; 
                returnVal.showTrigger = dbData.showTriggerVal;
            }

            return returnVal;
        }

        public override ZalvaNex.ShooterSoundConfig GetById(string id)
        {
            ZalvaNex.ShooterSoundConfig returnVal = null;
            if (gameDB != null)
            {
                // returnVal stays null when gameDB is null; otherwise it holds whatever
                // TryGetByKey writes to its out argument.
                gameDB.ShooterSoundConfigTable.TryGetByKey(id, out returnVal);
            }
            return returnVal;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.ShooterSoundConfigTable.GetRows()) : null;
        }
        
        protected override void AddExtraData(ShooterSoundConfigData data) 
        {
        }
    }
}
