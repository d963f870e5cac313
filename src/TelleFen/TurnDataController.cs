/*
 * Maps turn rows from the logic database to TurnData objects through the overrides that the
 * DataController base class calls. GetById looks up a row by key, and Convert copies the row's
 * name, phase keys, loop flag and default next turn key. GetValues and GetIds pass the whole turn
 * table to the base class helpers.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class TurnDataController : DataController<TurnData, ZalvaNexLogic.Turn>
    {
        public override TurnData Convert(ZalvaNexLogic.Turn dbData)
        {
            TurnData data = null;
            // A null row gives null rather than an empty TurnData.
            if (dbData != null)
            {
                data = new TurnData();
                data.id = dbData.Name;
                data.phasesIds = dbData.phasesKeyVal;
                data.loop = dbData.loopVal;
                data.defaultNextTurnId = dbData.defaultNextTurnKeyVal;
            }
            return data;
        }

        public override ZalvaNexLogic.Turn GetById(string id)
        {
            ZalvaNexLogic.Turn row = null;
            // When logicDB is null, lookups and lists return null instead of reading a table.
            if (logicDB != null)
            {
                logicDB.TurnTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<TurnData> GetValues()
        {
            return logicDB != null ? GetValues(logicDB.TurnTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return logicDB != null ? GetDBIds(logicDB.TurnTable.GetRows()) : null;
        }

        protected override void AddExtraData(TurnData data)
        {
        }
    }
}
