/*
 * Converts rows of the game database's effect table into EffectData. The nested camera-shake and
 * sound configurations are converted from the row's referenced values by two shared static
 * controllers. GetById, GetValues and GetIds read EffectTable and return null when gameDB is not
 * set, while Create and Convert need only the row.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class EffectDataController : DataController<EffectData, ZalvaNex.Effect>
    {
        /// <summary>
        /// These are static, so one instance of each nested controller serves every
        /// EffectDataController and the static Create method.
        /// </summary>
        readonly static CameraShakeConfigDataController cameraShakeConfigController = new CameraShakeConfigDataController();
        readonly static EffectSoundConfigDataController soundConfigController = new EffectSoundConfigDataController();

        public static EffectData Create(ZalvaNex.Effect dbData)
        {
            // A null row gives null; Convert repeats the same check before calling here.
            EffectData data = null;
            if (dbData != null)
            {
                data = new EffectData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                data.time = dbData.timeVal;
                data.delay = dbData.delayVal;
                data.loop = dbData.loopVal;
                data.unparented = dbData.unparentedVal;
                data.isWinConditionEffect = dbData.isWinConditionEffectVal;
                // The two nested configs are built by their own controllers' Convert rather than
                // copied, so EffectData holds converted data objects, not database rows.
                data.cameraShakeConfig = cameraShakeConfigController.Convert(dbData.cameraShakeConfigVal);
                data.soundConfig = soundConfigController.Convert(dbData.soundConfigVal);
            }
            return data;
        }

        public override EffectData Convert(ZalvaNex.Effect dbData)
        {
            EffectData data = null;
            if (dbData != null)
            {
                data = Create(dbData);
            }
            return data;
        }

        public override ZalvaNex.Effect GetById(string id)
        {
            ZalvaNex.Effect row = null;
            if (gameDB != null)
            {
                gameDB.EffectTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<EffectData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.EffectTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.EffectTable.GetRows()) : null;
        }

        protected override void AddExtraData(EffectData data)
        {
        }
    }
}
