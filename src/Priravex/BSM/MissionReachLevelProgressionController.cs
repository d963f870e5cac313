using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Raises reach-level missions to the index of the player's current level.
    /// </summary>
    public class MissionReachLevelProgressionController : MissionLevelAddedProgressionController
    {
        public string missionTypeId = MissionCategorySchema.KeyReachLevel;

        protected override void HandleOnLevelAdded(int levels, string levelId, float score)
        {
            ReachProgressionOfType(missionTypeId, PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelIndex());
        }
    }
}
