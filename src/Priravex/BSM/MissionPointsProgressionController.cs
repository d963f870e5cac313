using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Adds the score of each completed level to points missions, and raises reach-points missions to the best score of a level.
    /// </summary>
    public class MissionPointsProgressionController : MissionLevelAddedProgressionController
    {
        public string missionTypeId = MissionCategorySchema.KeyPoints;
        public string reachPointsTypeId = MissionCategorySchema.KeyReachPoints;

        protected override void HandleOnLevelAdded(int levels, string levelId, float score)
        {
            AddProgressionOfType(missionTypeId, score);
            ReachProgressionOfType(reachPointsTypeId, score);
        }
    }
}
