/*
 * Holds the remote event switch and minimum unlock level, and builds them from rows of the remote
 * event config table. The controller's queries return null when no logic database is set, and
 * Convert returns null for a null row.
 */
using System.Collections.Generic;
using ZalvaNexLogic;

namespace TelleFen
{
    public class RemoteEventConfigData : IEnumeration
    {
        public bool enable;
        public int minLevelToUnlock;
        
        public RemoteEventConfigData()
        {

        }

        public string[] getItemIds()
        {
            // This type reports no item ids.
            return null;
        }
    }

    public class RemoteEventConfigDataController : DataController<RemoteEventConfigData, RemoteEventConfig>
    {
        public override RemoteEventConfigData Convert(RemoteEventConfig dbData)
        {
            RemoteEventConfigData result = null;
            if (dbData != null)
            {
                result = new RemoteEventConfigData();
                // Each database value maps to one field: enableVal to enable, unlockLevelVal to
                // minLevelToUnlock.
                result.enable = dbData.enableVal;
                result.minLevelToUnlock = dbData.unlockLevelVal;
            }

            return result;
        }

        public override RemoteEventConfig GetById(string id)
        {
            RemoteEventConfig result = null;

            if (logicDB != null)
            {
                // With no logic database the lookup is skipped and null is returned.
                logicDB.RemoteEventConfigTable.TryGetByKey(id, out result);
            }

            return result;
        }

        public override List<RemoteEventConfigData> GetValues()
        {
            // Rows are converted through the base GetValues overload.
            return logicDB != null ? GetValues(logicDB.RemoteEventConfigTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return logicDB != null ? GetDBIds(logicDB.RemoteEventConfigTable.GetRows()) : null;
        }

        protected override void AddExtraData(RemoteEventConfigData data)
        {
            
        }
    }
}
