/*
 * Maps LoseCondition rows to LoseConditionData and attaches the effect config that a second table
 * stores under the same name. GetById, GetValues and GetIds read the LoseConditionTable, and each
 * returns null when no gameDB is set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class LoseConditionDataController : DataController<LoseConditionData, ZalvaNex.LoseCondition>
    {
        public override LoseConditionData Convert(ZalvaNex.LoseCondition dbData)
        {
            LoseConditionData data = null;
            if (dbData != null)
            {
                data = new LoseConditionData();
                data.id = dbData.Name;
                data.type = dbData.typeVal;
                ZalvaNex.LoseConditionEffectConfig effectConfig;
                // The effect config has its own table keyed by the lose condition's name. When
                // that table has no matching row, effectConfig is not set.
                if (gameDB.LoseConditionEffectConfigTable.TryGetByKey(dbData.Name, out effectConfig))
                {
                    // loseConditionId takes the row's name, which ties the config back to the
                    // condition it belongs to.
                    data.effectConfig = new LoseConditionEffectConfigData
                    {
                        loseConditionId = dbData.Name,
                        stepEffectId = effectConfig.stepEffectIdKeyVal,
                        completedEffectId = effectConfig.completedEffectIdKeyVal,
                    };
                }
            }
            return data;
        }

        public override ZalvaNex.LoseCondition GetById(string id)
        {
            ZalvaNex.LoseCondition row = null;
            if (gameDB != null)
            {
                // An unknown id leaves row null, and that null is returned.
                gameDB.LoseConditionTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<LoseConditionData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.LoseConditionTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.LoseConditionTable.GetRows()) : null;
        }

        protected override void AddExtraData(LoseConditionData data)
        {
        }
    }
}
