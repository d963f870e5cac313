/*
 * Booster lookups for game code: by id it forwards to DataManagerImpl, by kind it returns the
 * first non-null booster of that type in DataManagerImpl's booster list, or null.
 */
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// Boosters from the Booster rows, by id or by kind.
    /// </summary>
    public class BoosterManagerImpl : Priravex.Common.Manager
    {
        public static BoosterManagerImpl instance { get { return Singleton<BoosterManagerImpl>.instance; } }

        public BoosterData GetBoosterData(string id)
        {
            return Singleton<DataManagerImpl>.instance.GetBoosterData(id);
        }

        public BoosterData GetBoosterDataByType(BoosterType type)
        {
            List<BoosterData> boosters = Singleton<DataManagerImpl>.instance.GetBoosters();
            // With two boosters of one type, only the first in list order is found; a null list
            // gives null.
            return boosters != null ? boosters.Find(b => b != null && b.type == type) : null;
        }
    }
}
