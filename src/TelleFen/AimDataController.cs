/*
 * Maps ZalvaNex.Aim rows to AimData through the DataController base; single lookups read
 * gameDB.AimTable, and the list queries return null while gameDB is null.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class AimDataController : DataController<AimData, ZalvaNex.Aim>
    {
        public override AimData Convert(ZalvaNex.Aim dbData)
        {
            // A null row gives null; the id is taken from the row's Name.
            AimData data = null;
            if (dbData != null)
            {
                data = new AimData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                data.type = dbData.typeVal;
            }
            return data;
        }

        public override ZalvaNex.Aim GetById(string id)
        {
            ZalvaNex.Aim row = null;
            if (gameDB != null)
            {
                // A missing key leaves row null, so GetById returns null.
                gameDB.AimTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<AimData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.AimTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.AimTable.GetRows()) : null;
        }

        protected override void AddExtraData(AimData data)
        {
        }
    }
}
