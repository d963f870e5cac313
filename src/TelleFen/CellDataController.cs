/*
 * Converts cell rows from the game database into CellData, building the nested layer config
 * through the static CellLayerConfigDataController.Create. All lookups give null while no database
 * is loaded.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class CellDataController : DataController<CellData, ZalvaNex.Cell>
    {
        public override CellData Convert(ZalvaNex.Cell dbData)
        {
            CellData data = null;
            if (dbData != null)
            {
                data = new CellData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                data.isEmpty = dbData.isEmptyVal;
                // Create returns null when the row has no layer config, so layerConfig can be
                // null.
                data.layerConfig = CellLayerConfigDataController.Create(dbData.layerConfigVal);
            }
            return data;
        }

        public override ZalvaNex.Cell GetById(string id)
        {
            ZalvaNex.Cell row = null;
            if (gameDB != null)
            {
                // A missing key leaves row null; the result of TryGetByKey is ignored.
                gameDB.CellTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<CellData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.CellTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.CellTable.GetRows()) : null;
        }

        protected override void AddExtraData(CellData data)
        {
        }
    }
}
