/*
 * Converts TileMulticolor rows into TileMulticolorData, which holds the row name as its id and the
 * row's destroy-on-match flag. GetById, GetValues and GetIds read TileMulticolorTable by its
 * string key and return null when no gameDB is set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class TileMulticolorDataController : DataController<TileMulticolorData, ZalvaNex.TileMulticolor>
    {
        public override TileMulticolorData Convert(ZalvaNex.TileMulticolor dbData)
        {
            TileMulticolorData data = null;
            if (dbData != null)
            {
                data = new TileMulticolorData();
                data.id = dbData.Name;
                data.destroyOnMatch = dbData.destroyOnMatchVal;
            }
            return data;
        }

        public override ZalvaNex.TileMulticolor GetById(string id)
        {
            ZalvaNex.TileMulticolor row = null;
            if (gameDB != null)
            {
                gameDB.TileMulticolorTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<TileMulticolorData> GetValues()
        {
            // Turning the rows into a list is done by the base GetValues overload.
            return gameDB != null ? GetValues(gameDB.TileMulticolorTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.TileMulticolorTable.GetRows()) : null;
        }

        protected override void AddExtraData(TileMulticolorData data)
        {
        }
    }
}
