/*
 * Maps cell layer configuration rows into CellLayerConfigData. The static Create does the mapping,
 * so CellDataController can build a nested layer config without an instance, and Convert delegates
 * to it.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class CellLayerConfigDataController : DataController<CellLayerConfigData, ZalvaNex.CellLayerConfig>
    {
        public static CellLayerConfigData Create(ZalvaNex.CellLayerConfig dbData)
        {
            // Returns null for a null row; otherwise id comes from the row name and layersIds is
            // set from layersKeyVal.
            return dbData != null ? new CellLayerConfigData { id = dbData.Name, layersIds = dbData.layersKeyVal } : null;
        }

        public override CellLayerConfigData Convert(ZalvaNex.CellLayerConfig dbData)
        {
            CellLayerConfigData data = null;
            if (dbData != null)
            {
                // This null test repeats the one inside Create, so both paths give null for a null
                // row.
                data = Create(dbData);
            }
            return data;
        }

        public override ZalvaNex.CellLayerConfig GetById(string id)
        {
            ZalvaNex.CellLayerConfig row = null;
            if (gameDB != null)
            {
                // With no database, or no row under id, row stays null.
                gameDB.CellLayerConfigTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<CellLayerConfigData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.CellLayerConfigTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.CellLayerConfigTable.GetRows()) : null;
        }

        protected override void AddExtraData(CellLayerConfigData data)
        {
        }
    }
}
