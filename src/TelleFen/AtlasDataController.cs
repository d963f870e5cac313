/*
 * Maps ZalvaNex.ThumbnailAtlas rows to AtlasData via AtlasData.CreateFromAtlas; lookups read
 * gameDB.ThumbnailAtlasTable, and the list queries return null while gameDB is null.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class AtlasDataController : DataController<AtlasData, ZalvaNex.ThumbnailAtlas>
    {
        public override AtlasData Convert(ZalvaNex.ThumbnailAtlas dbData)
        {
            // A null row gives null without calling CreateFromAtlas.
            AtlasData data = null;
            if (dbData != null)
            {
                data = AtlasData.CreateFromAtlas(dbData);
            }
            return data;
        }

        public override ZalvaNex.ThumbnailAtlas GetById(string id)
        {
            ZalvaNex.ThumbnailAtlas row = null;
            if (gameDB != null)
            {
                // A missing key leaves row null, so GetById returns null.
                gameDB.ThumbnailAtlasTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<AtlasData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.ThumbnailAtlasTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.ThumbnailAtlasTable.GetRows()) : null;
        }

        protected override void AddExtraData(AtlasData data)
        {
        }
    }
}
