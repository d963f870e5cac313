/*
 * Maps MatchConfig rows to MatchConfigData by copying the row's name and its match-rule keys.
 * GetById, GetValues and GetIds read the MatchConfigTable, and each returns null when no gameDB is
 * set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class MatchConfigDataController : DataController<MatchConfigData, ZalvaNex.MatchConfig>
    {
        public override MatchConfigData Convert(ZalvaNex.MatchConfig dbData)
        {
            MatchConfigData data = null;
            if (dbData != null)
            {
                data = new MatchConfigData();
                data.id = dbData.Name;
                // The rule keys are copied as read and are not resolved into MatchRuleData records
                // here.
                data.matchRules = dbData.matchRulesKeyVal;
            }
            return data;
        }

        public override ZalvaNex.MatchConfig GetById(string id)
        {
            ZalvaNex.MatchConfig row = null;
            if (gameDB != null)
            {
                gameDB.MatchConfigTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<MatchConfigData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.MatchConfigTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.MatchConfigTable.GetRows()) : null;
        }

        protected override void AddExtraData(MatchConfigData data)
        {
        }
    }
}
