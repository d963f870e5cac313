/*
 * Converts power-up rows from the game database into PowerUpData, including two thumbnails and a
 * nested sound config. The field copying lives in the static generic Fill, so records derived from
 * PowerUpData can reuse it and keep their own type. RechargablePowerUpDataController does this.
 * Lookups return null when gameDB is absent.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class PowerUpDataController : DataController<PowerUpData, ZalvaNex.PowerUp>
    {
        /// <summary>
        /// One converter is shared by every instance and is used only to turn the row's sound
        /// config into data.
        /// </summary>
        readonly static PowerUpSoundConfigDataController soundConfigController = new PowerUpSoundConfigDataController();

        /// <summary>
        /// Fill dereferences both arguments without checks, so callers must pass non-null values.
        /// It returns the same object it was given, which keeps the caller's derived type.
        /// </summary>
        public static T Fill<T>(T data, ZalvaNex.PowerUp dbData) where T : PowerUpData
        {
            data.id = dbData.Name;
            data.resourcePath = dbData.resourcePathVal;
            data.type = dbData.typeVal;
            data.tileId = dbData.tileIdKeyVal;
            data.name = dbData.nameKeyVal;
            data.description = dbData.descriptionKeyVal;
            data.thumbnail = ThumbnailData.CreateFromThumbnail(dbData.thumbnailVal);
            data.lockedThumbnail = ThumbnailData.CreateFromThumbnail(dbData.lockedThumbnailVal);
            data.soundConfig = soundConfigController.Convert(dbData.soundConfigVal);
            return data;
        }

        public override PowerUpData Convert(ZalvaNex.PowerUp dbData)
        {
            PowerUpData data = null;
            if (dbData != null)
            {
                // Convert wraps Fill with the null check that Fill itself lacks.
                data = Fill(new PowerUpData(), dbData);
            }
            return data;
        }

        public override ZalvaNex.PowerUp GetById(string id)
        {
            ZalvaNex.PowerUp row = null;
            if (gameDB != null)
            {
                gameDB.PowerUpTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<PowerUpData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.PowerUpTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.PowerUpTable.GetRows()) : null;
        }

        protected override void AddExtraData(PowerUpData data)
        {
        }
    }
}
