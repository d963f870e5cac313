/*
 * Serializable record for one achievement. The constructor sets the strings to empty and creates a
 * token info object, so none of its own fields start null.
 */
using ZalvaNex;

namespace Priravex.BSM
{
    [System.Serializable]
    public class AchievementsData
    {
        public string id;
        public string categoryId;
        public bool incremental;
        public string storeId;
        public MissionTokensData tokenInfo;

        public AchievementsData()
        {
            id = string.Empty;
            categoryId = string.Empty;
            incremental = false;
            storeId = string.Empty;
            tokenInfo = new MissionTokensData();
        }
    }
}
