/*
 * Turns Thumbnail rows into ThumbnailData through ThumbnailData.CreateFromThumbnail. Lookups go
 * through the ThumbnailTable and return null when gameDB is null.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class ThumbnailDataController : DataController<ThumbnailData, ZalvaNex.Thumbnail>
    {
        public override ThumbnailData Convert(ZalvaNex.Thumbnail dbData)
        {
            ThumbnailData data = null;
            if (dbData != null)
            {
                // CreateFromThumbnail also checks for null, so this check only skips the call.
                data = ThumbnailData.CreateFromThumbnail(dbData);
            }
            return data;
        }

        public override ZalvaNex.Thumbnail GetById(string id)
        {
            ZalvaNex.Thumbnail row = null;
            if (gameDB != null)
            {
                gameDB.ThumbnailTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<ThumbnailData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.ThumbnailTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.ThumbnailTable.GetRows()) : null;
        }

        protected override void AddExtraData(ThumbnailData data)
        {
        }
    }
}
