/*
 * Maps ZalvaNex.Booster rows to BoosterData, turning thumbnails and the show effect into their own
 * data types and copying the rest from the row; lookups read gameDB.BoosterTable, and the list
 * queries return null while gameDB is null.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class BoosterDataController : DataController<BoosterData, ZalvaNex.Booster>
    {
        public override BoosterData Convert(ZalvaNex.Booster dbData)
        {
            // A null row gives null.
            BoosterData data = null;
            if (dbData != null)
            {
                data = new BoosterData();
                data.id = dbData.Name;
                data.gameName = dbData.gameNameVal;
                data.description = dbData.descriptionKeyVal;
                // The normal and locked thumbnails are converted separately from their own
                // columns.
                data.thumbnail = ThumbnailData.CreateFromThumbnail(dbData.thumbnailVal);
                data.lockedThumbnail = ThumbnailData.CreateFromThumbnail(dbData.lockedThumbnailVal);
                data.showEffect = EffectDataController.Create(dbData.showEffectVal);
                data.showLifetime = dbData.showLifetimeVal;
                data.delayToShowEffect = dbData.delayToShowEffectVal;
                data.delayToShowActions = dbData.delayToShowActionsVal;
                // The Booster row has no getters for its amount and type columns.
                data.amount = System.Convert.ToInt32(dbData.GetValue("amount") ?? 0);
                // The type value must be present and spell a BoosterType member exactly, or
                // Enum.Parse throws and the conversion fails.
                data.type = (BoosterType)System.Enum.Parse(typeof(BoosterType), (string)dbData.GetValue("type"));
            }
            return data;
        }

        public override ZalvaNex.Booster GetById(string id)
        {
            ZalvaNex.Booster row = null;
            if (gameDB != null)
            {
                // A missing key leaves row null, so GetById returns null.
                gameDB.BoosterTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<BoosterData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.BoosterTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.BoosterTable.GetRows()) : null;
        }

        protected override void AddExtraData(BoosterData data)
        {
        }
    }
}
