/*
 * Maps MatchRule rows to MatchRuleData, copying the row's name, rule type and amount. GetById,
 * GetValues and GetIds read the MatchRuleTable, and each returns null when no gameDB is set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class MatchRuleDataController : DataController<MatchRuleData, ZalvaNex.MatchRule>
    {
        public override MatchRuleData Convert(ZalvaNex.MatchRule dbData)
        {
            MatchRuleData data = null;
            if (dbData != null)
            {
                data = new MatchRuleData();
                data.id = dbData.Name;
                data.type = dbData.typeVal;
                // The amount is copied as stored, with no range check.
                data.amount = dbData.amountVal;
            }
            return data;
        }

        public override ZalvaNex.MatchRule GetById(string id)
        {
            ZalvaNex.MatchRule row = null;
            if (gameDB != null)
            {
                gameDB.MatchRuleTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<MatchRuleData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.MatchRuleTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.MatchRuleTable.GetRows()) : null;
        }

        protected override void AddExtraData(MatchRuleData data)
        {
        }
    }
}
