/*
 * Turns StageElement rows into StageElementData holding only an id and a resource path. Lookups go
 * through the StageElementTable and return null when gameDB is null.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class StageElementDataController : DataController<StageElementData, ZalvaNex.StageElement>
    {
        /// <summary>
        /// Static, so StageDataController can build element data without an instance of this
        /// controller. A null row gives null.
        /// </summary>
        public static StageElementData Create(ZalvaNex.StageElement dbData)
        {
            return dbData != null ? new StageElementData { id = dbData.Name, resourcePath = dbData.resourcePathVal } : null;
        }

        public override StageElementData Convert(ZalvaNex.StageElement dbData)
        {
            StageElementData data = null;
            if (dbData != null)
            {
                // Create makes the same null check, so both paths give the same result for any
                // row.
                data = Create(dbData);
            }
            return data;
        }

        public override ZalvaNex.StageElement GetById(string id)
        {
            ZalvaNex.StageElement row = null;
            if (gameDB != null)
            {
                gameDB.StageElementTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<StageElementData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.StageElementTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.StageElementTable.GetRows()) : null;
        }

        protected override void AddExtraData(StageElementData data)
        {
        }
    }
}
