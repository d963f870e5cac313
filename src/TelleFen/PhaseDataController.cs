/*
 * Converts phase rows into PhaseData records holding the phase id and its start delay, and looks
 * phase rows up by key. Unlike the other data controllers here, it reads logicDB instead of
 * gameDB. Every accessor returns null when that database is absent.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class PhaseDataController : DataController<PhaseData, ZalvaNexLogic.Phase>
    {
        public override PhaseData Convert(ZalvaNexLogic.Phase dbData)
        {
            PhaseData data = null;
            // A null row gives null, not a default PhaseData.
            if (dbData != null)
            {
                data = new PhaseData();
                data.id = dbData.Name;
                data.startDelay = dbData.startDelayVal;
            }
            return data;
        }

        public override ZalvaNexLogic.Phase GetById(string id)
        {
            ZalvaNexLogic.Phase row = null;
            if (logicDB != null)
            {
                logicDB.PhaseTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<PhaseData> GetValues()
        {
            return logicDB != null ? GetValues(logicDB.PhaseTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return logicDB != null ? GetDBIds(logicDB.PhaseTable.GetRows()) : null;
        }

        protected override void AddExtraData(PhaseData data)
        {
        }
    }
}
