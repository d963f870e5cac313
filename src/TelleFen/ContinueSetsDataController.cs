/*
 * Maps rows of the ContinueSets table to ContinueSetData through DataController. Convert copies
 * the row's name, product list, minimum level and event flag. GetById looks a row up by key, and
 * GetValues and GetIds cover the whole table. Every lookup returns null until Init has set gameDB.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class ContinueSetsDataController : DataController<ContinueSetData, ZalvaNex.ContinueSets>
    {
        public override ContinueSetData Convert(ZalvaNex.ContinueSets dbData)
        {
            // A null row gives null data, which the base class drops from lists and returns as is
            // from GetData.
            ContinueSetData data = null;
            if (dbData != null)
            {
                data = new ContinueSetData();
                data.id = dbData.Name;
                data.continueProductsList = dbData.continueProductListKeyVal;
                data.minLevel = dbData.minLevelKeyVal;
                data.isEventContinue = dbData.isEventContinueVal;
            }
            return data;
        }

        public override ZalvaNex.ContinueSets GetById(string id)
        {
            ZalvaNex.ContinueSets row = null;
            if (gameDB != null)
            {
                gameDB.ContinueSetsTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<ContinueSetData> GetValues()
        {
            // Goes through the base GetValues, which reuses cached items and builds only rows that
            // have no cache entry.
            return gameDB != null ? GetValues(gameDB.ContinueSetsTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.ContinueSetsTable.GetRows()) : null;
        }

        /// <summary>
        /// Adds nothing, so each item is exactly what Convert produced.
        /// </summary>
        protected override void AddExtraData(ContinueSetData data)
        {
        }
    }
}
