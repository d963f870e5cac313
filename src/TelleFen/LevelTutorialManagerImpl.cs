/*
 * Forwards level tutorial lookups, either by id or as the whole list, to DataManager.instance. Its
 * instance property exposes the shared Singleton<LevelTutorialManagerImpl> object.
 */
using System.Collections.Generic;
using Priravex.Common;
using Priravex.BSM;

namespace TelleFen
{
    public class LevelTutorialManagerImpl : Manager
    {
        public static LevelTutorialManagerImpl instance { get { return Singleton<LevelTutorialManagerImpl>.instance; } }
        public LevelTutorialData GetLevelTutorial(string id)
        {
            return DataManager.instance.GetLevelTutorialData(id);
        }

        public List<LevelTutorialData> GetLevelTutorials()
        {
            return DataManager.instance.GetLevelTutoriaslData();
        }
    }
}
