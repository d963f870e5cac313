/*
 * Maps camera shake rows from the game database into CameraShakeConfigData, copying duration,
 * amount, uiAmount and frequency under the row name as id. GetById reads the table by key, while
 * GetValues and GetIds hand every row to the inherited helpers.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class CameraShakeConfigDataController : DataController<CameraShakeConfigData, ZalvaNex.CameraShakeConfig>
    {
        public override CameraShakeConfigData Convert(ZalvaNex.CameraShakeConfig dbData)
        {
            // A null row yields null here, not a default-filled object.
            CameraShakeConfigData data = null;
            if (dbData != null)
            {
                data = new CameraShakeConfigData();
                data.id = dbData.Name;
                data.duration = dbData.durationVal;
                data.amount = dbData.amountVal;
                data.uiAmount = dbData.uiAmountVal;
                data.frequency = dbData.frequencyVal;
            }
            return data;
        }

        public override ZalvaNex.CameraShakeConfig GetById(string id)
        {
            ZalvaNex.CameraShakeConfig row = null;
            if (gameDB != null)
            {
                // An unknown id leaves row null; the bool that TryGetByKey returns is not checked.
                gameDB.CameraShakeConfigTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<CameraShakeConfigData> GetValues()
        {
            // Null when no database is loaded, which is different from an empty table.
            return gameDB != null ? GetValues(gameDB.CameraShakeConfigTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.CameraShakeConfigTable.GetRows()) : null;
        }

        protected override void AddExtraData(CameraShakeConfigData data)
        {
        }
    }
}
