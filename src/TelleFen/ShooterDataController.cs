/*
 * Turns Shooter rows into ShooterData. The shooter's config is not a field of the row: it is
 * looked up in the ShooterConfigTable under the shooter's Name and converted by a
 * ShooterConfigDataController. The sound config is taken from a reference on the row and converted
 * by a ShooterSoundConfigDataController.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class ShooterDataController : DataController<ShooterData, ZalvaNex.Shooter>
    {
        /// <summary>
        /// Within this class, both controllers only convert rows they are handed; neither runs its
        /// own table lookups.
        /// </summary>
        readonly ShooterConfigDataController configController = new ShooterConfigDataController();
        readonly ShooterSoundConfigDataController soundConfigController = new ShooterSoundConfigDataController();

        public override ShooterData Convert(ZalvaNex.Shooter dbData)
        {
            ShooterData data = null;
            if (dbData != null)
            {
                data = new ShooterData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                ZalvaNex.ShooterConfig config;
                // The config table shares its key with the shooter's Name; when no row has that
                // key, data.config keeps its default.
                if (gameDB.ShooterConfigTable.TryGetByKey(dbData.Name, out config))
                {
                    data.config = configController.Convert(config);
                }
                // Unlike the config, the sound config comes from a reference held by the shooter
                // row, not from a keyed lookup.
                data.soundConfig = soundConfigController.Convert(dbData.soundConfigVal);
            }
            return data;
        }

        public override ZalvaNex.Shooter GetById(string id)
        {
            ZalvaNex.Shooter row = null;
            if (gameDB != null)
            {
                gameDB.ShooterTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<ShooterData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.ShooterTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.ShooterTable.GetRows()) : null;
        }

        protected override void AddExtraData(ShooterData data)
        {
        }
    }
}
